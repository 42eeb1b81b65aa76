/*
 * Edits the list of domain scopes, each with its domain, DN, credentials and domain controllers,
 * and tests connections. All edits change domainSettings in memory. Add and Check go through
 * CheckScope, which sets the scope's status. Save writes the settings and, when a FormMain is the
 * parent, passes each domain on to it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormScopes : FormBase
    {
        /// <summary>
        /// Loaded once when the form loads, and written out only by Save.
        /// </summary>
        private DomainSettings domainSettings;

        public FormScopes()
        {
            InitializeComponent();
        }

        private void FormScopes_Load(object sender, EventArgs e)
        {
            domainSettings = DomainSettings.Load();
            LoadScopes();
        }

        /// <summary>
        /// Rebuilds the list from domainSettings.Scopes. Each item's Tag is the scope object
        /// itself, so Check and Remove act on the stored entries.
        /// </summary>
        private void LoadScopes()
        {
            lvScopes.Items.Clear();
            foreach (ScopeManagement scope in domainSettings.Scopes)
            {
                ListViewItem item = new ListViewItem(new string[] { scope.DomainName, scope.Scope, scope.Username,
                    string.Join(",", scope.DomainControllers.ToArray()), scope.Status });
                item.Tag = scope;
                lvScopes.Items.Add(item);
            }
        }

        private void SetMessage(string message, bool error)
        {
            lblMessage.ForeColor = error ? Color.Red : SystemColors.ControlText;
            lblMessage.Text = message;
        }

        /// <summary>
        /// Sets Status, and on success ConnectedDC, directly on the given scope, shows the outcome,
        /// and returns whether the connection succeeded.
        /// </summary>
        private bool CheckScope(ScopeManagement scope)
        {
            string message, connectedDC;

            if (ServiceHelpUtil.CheckScopeStatus(scope, out message, out connectedDC))
            {
                scope.Status = "Connected";
                scope.ConnectedDC = connectedDC;
                SetMessage(string.Format("Connected to '{0}' through '{1}'.", scope.DomainName, connectedDC), false);
                return true;
            }

            scope.Status = "Not connected";
            SetMessage(message, true);
            return false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ScopeManagement scope = new ScopeManagement();
            scope.DomainName = txtDomainName.Text.Trim();
            scope.Scope = txtScope.Text.Trim();
            scope.Username = txtUsername.Text.Trim();
            scope.Password = txtPassword.Text;
            // Splits on commas or semicolons, drops empty parts and trims each. For example, "dc1;
            // dc2,,dc3" gives dc1, dc2 and dc3.
            scope.DomainControllers = txtDomainControllers.Text.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(dc => dc.Trim()).ToList();

            if (scope.DomainName.Length == 0 || scope.Scope.Length == 0)
            {
                SetMessage("Please provide the domain name and the scope.", true);
                return;
            }

            // A scope that fails the connection check is not added.
            if (!CheckScope(scope))
                return;

            // Replaces any entry with the same domain name, compared without regard to case, so
            // Add also works as an update.
            domainSettings.Scopes.RemoveAll(s => string.Equals(s.DomainName, scope.DomainName, StringComparison.InvariantCultureIgnoreCase));
            domainSettings.Scopes.Add(scope);
            LoadScopes();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvScopes.SelectedItems)
                CheckScope((ScopeManagement)item.Tag);
            // Reloads so the Status column shows the values CheckScope just set.
            LoadScopes();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvScopes.SelectedItems)
                domainSettings.Scopes.Remove((ScopeManagement)item.Tag);
            LoadScopes();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // When the parent is not a FormMain, the settings are saved but no domain is passed
            // on.
            FormMain formMain = this.ParentForm as FormMain;

            // Creates the settings folder before saving.
            Directory.CreateDirectory(Path.GetDirectoryName(CommonVariables.GetDomainSettingsFilePath));
            if (!domainSettings.Save())
            {
                SetMessage("Unable to save the domain settings.", true);
                return;
            }

            if (formMain != null)
            {
                // Each domain is handed to FormMain in turn, and then the whole settings object.
                foreach (ScopeManagement scope in domainSettings.Scopes)
                    formMain.DoCopyExistingSettingsToDomainFolder(scope.DomainName);
                formMain.UpdateDomains(domainSettings);
            }
            SetMessage("Domain settings saved.", false);
        }

        private void lvScopes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvScopes.SelectedItems.Count == 0)
                return;

            // Copies the first selected scope into the input fields, so that editing them and
            // clicking Add replaces that scope by its domain name.
            ScopeManagement scope = (ScopeManagement)lvScopes.SelectedItems[0].Tag;
            txtDomainName.Text = scope.DomainName;
            txtScope.Text = scope.Scope;
            txtUsername.Text = scope.Username;
            txtPassword.Text = scope.Password;
            txtDomainControllers.Text = string.Join(",", scope.DomainControllers.ToArray());
        }
    }
}
