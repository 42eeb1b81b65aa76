/*
 * Shows a toolbar with three drop-down buttons (Create, Modify, Manage) and embeds a borderless
 * form in the content panel based on the menu item clicked. InitializeUC must run after
 * InitializeComponent, because the designer leaves the drop-downs empty. It fills each one with
 * object-type items, then gives each Manage item a submenu of actions. Every constructor then
 * simulates a click to show a first page. The click handlers share one routine: reset all button
 * fonts to regular, bold the active button, dispose the old content, embed the new form and set
 * the header label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    #pragma warning disable 1591

    public partial class UCMainMgmtPanel : UserControl
    {
        public UCMainMgmtPanel()
        {
            InitializeComponent();
            InitializeUC();
            // Clicks the first object type added to Create, in ObjectType declaration order among
            // the allowed types, so the Create page for that type is shown.
            tsddbCreate.DropDownItems[0].PerformClick();
        }

        /// <summary>
        /// mgmtIndex follows the toolbar order set in the designer: 0 is Create, 1 is Modify, 2 is
        /// Manage. Find matches the item Name that InitializeUC set to objType.ToString(). If no
        /// item has that name, indexing [0] throws.
        /// </summary>
        public UCMainMgmtPanel(int mgmtIndex, ObjectType objType)
        {
            InitializeComponent();
            InitializeUC();
            ((bnManageOptions.Items[mgmtIndex] as ToolStripDropDownButton)
            .DropDownItems.Find(objType.ToString(), false)[0]).PerformClick();
        }

        /// <summary>
        /// Only Manage items (index 2) get action submenus, named "{type}_{action}", for example
        /// "User_" followed by the action. With another index the inner Find returns nothing and
        /// [0] throws.
        /// </summary>
        public UCMainMgmtPanel(int mgmtIndex, ObjectType objType, ADAction adAction)
        {
            InitializeComponent();
            InitializeUC();
            // The "as" casts yield null rather than throwing if an item is not of the expected
            // type, so a wrong index fails at the next member access.
            ToolStripMenuItem menuItemMgmtOption =
                (bnManageOptions.Items[mgmtIndex] as ToolStripDropDownButton)
                    .DropDownItems.Find(objType.ToString(), false)[0] as ToolStripMenuItem;
            menuItemMgmtOption.DropDownItems.Find(string.Format("{0}_{1}", objType, adAction), false)[0].PerformClick();
        }

        /// <summary>
        /// Clicks the first object-type item under the button at this index. For example, 1 opens
        /// the Modify page for the first listed type.
        /// </summary>
        public void ShowMgmtPage(int index)
        {
            (bnManageOptions.Items[index] as ToolStripDropDownButton).DropDownItems[0].PerformClick();
        }

        private void InitializeUC()
        {
            ToolStripMenuItem objTypeMenuItem;

            bnManageOptions.Renderer = new ASNRenderer();

            foreach (Control control in pnlTop.Controls)
            {
                if (control is RadioButton)
                {
                    (control as RadioButton).FlatAppearance.BorderColor = Color.LightGray;
                    (control as RadioButton).FlatAppearance.BorderSize = 1;
                    (control as RadioButton).FlatAppearance.CheckedBackColor = Color.Azure;
                    (control as RadioButton).FlatAppearance.MouseDownBackColor = Color.DarkGray;
                    (control as RadioButton).FlatAppearance.MouseOverBackColor = Color.Gray;
                }
            }

            // Each drop-down button gets the same ten object types, in enum order. Text comes from
            // the display-name map, Tag carries the enum value for the click handlers, and Name
            // allows lookup by Find.
            foreach (ToolStripDropDownButton dropDownButton in bnManageOptions.Items.OfType<ToolStripDropDownButton>())
            {
                foreach (ObjectType objType in Enum.GetValues(typeof (ObjectType)))
                {
                    if (objType == ObjectType.User || objType == ObjectType.Group || objType == ObjectType.Contact
                        || objType == ObjectType.InetOrgPerson || objType == ObjectType.OrganizationalUnit
                        || objType == ObjectType.Computer || objType == ObjectType.msDS_PasswordSettings
                        || objType == ObjectType.Exch_MailBox || objType == ObjectType.Exch_DistGroup || objType == ObjectType.Exch_Contact)
                    {
                        objTypeMenuItem = new ToolStripMenuItem(CurrentSettings.ObjectTypesDisplayNames[objType]);
                        objTypeMenuItem.Tag = objType;
                        objTypeMenuItem.Name = objType.ToString();
                        dropDownButton.DropDownItems.Add(objTypeMenuItem);
                    }
                }
            }

            // Reads back the ObjectType stored in Tag above, so every item here must have been
            // created by the previous loop.
            foreach (ToolStripMenuItem objManageMenuItem in tsddbManage.DropDownItems)
            {
                ObjectType objType = (ObjectType)objManageMenuItem.Tag;
                foreach (var item in CurrentSettings.GetActionsByCategory(objType))
                {
                    // Search actions and password-policy management are left out of the Manage
                    // submenus.
                    if (item.Key == ADAction.SearchAD || item.Key == ADAction.SearchCUSTOM || item.Key == ADAction.ManagePasswordPolicy)
                        continue;

                    ToolStripMenuItem objActionMenuItem = new ToolStripMenuItem(item.Value);
                    objActionMenuItem.Tag = item.Key;
                    // GetObject returns null when no resource has the composed name, and the item
                    // is then shown without an image.
                    objActionMenuItem.Image = (Image) Properties.Resources.ResourceManager.GetObject(
                        string.Format("SearchOperation_{0}_{1}", item.Key, objType));
                    // This name format is what the three-argument constructor searches for.
                    objActionMenuItem.Name = string.Format("{0}_{1}", objType, item.Key);
                    objManageMenuItem.DropDownItems.Add(objActionMenuItem);
                }
                // The handler is attached to the object-type item, not to tsddbManage, so in the
                // handler the sender is the type and ClickedItem is the action.
                objManageMenuItem.DropDownItemClicked += itemAction_DropDownItemClicked;
            }
        }

        /// <summary>
        /// Both enum values come from Tags: the type from the sender and the action from the
        /// clicked item.
        /// </summary>
        private void itemAction_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripDropDownButton buttonItem in bnManageOptions.Items.OfType<ToolStripDropDownButton>())
            {
                buttonItem.Font = new System.Drawing.Font(buttonItem.Font, System.Drawing.FontStyle.Regular);
            }
            tsddbManage.Font = new System.Drawing.Font(tsddbManage.Font, System.Drawing.FontStyle.Bold);
            // Disposing a child removes it from pnlContent.Controls, so the count drops each pass
            // and index 0 always points at the next remaining child.
            ObjectType objType = (ObjectType)((sender as ToolStripMenuItem).Tag);
            while (pnlContent.Controls.Count > 0) pnlContent.Controls[0].Dispose();
            FormActions objFormActions = new FormActions(objType, (ADAction)(e.ClickedItem.Tag), new List<string>());
            // A Form has to have TopLevel false before it can be added as a child control of a
            // panel.
            objFormActions.TopLevel = false;
            objFormActions.Dock = DockStyle.Fill;
            objFormActions.FormBorderStyle = FormBorderStyle.None;
            pnlContent.Controls.Add(objFormActions);
            objFormActions.Show();
            // Strips trailing dots from the menu text, so "Reset Password..." becomes "Reset
            // Password".
            lblTitle.Text = e.ClickedItem.Text.TrimEnd(new char[] { '.' });
        }

        private void lblTitle_Paint(object sender, PaintEventArgs e)
        {
            // Header painting is delegated to a shared FormBase routine.
            FormBase.PaintHeaderLabel(sender, e);
        }

        private void tsddbCreate_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripDropDownButton buttonItem in bnManageOptions.Items.OfType<ToolStripDropDownButton>())
            {
                buttonItem.Font = new System.Drawing.Font(buttonItem.Font, System.Drawing.FontStyle.Regular);
            }
            (sender as ToolStripDropDownButton).Font = new System.Drawing.Font((sender as ToolStripDropDownButton).Font, System.Drawing.FontStyle.Bold);
            ObjectType objType = (ObjectType)e.ClickedItem.Tag;

            // Password settings open as a modal dialog, and the current embedded page is not
            // disposed in this branch.
            if (objType == ObjectType.msDS_PasswordSettings)
            {
                FormPasswordPolicyGenerator objFormPasswordPolicyGenerator = new FormPasswordPolicyGenerator();
                objFormPasswordPolicyGenerator.NewTitle = "Password Policy Generator";
                objFormPasswordPolicyGenerator.SetToUI(new PasswordPolicyInfo());
                objFormPasswordPolicyGenerator.ShowEditableControls();
                objFormPasswordPolicyGenerator.ShowDialog();
            }
            else
            {
                while (pnlContent.Controls.Count > 0) pnlContent.Controls[0].Dispose();
                // Types whose enum name starts with "Exch_" get the Exchange creation form; all
                // other types get the bulk creation form.
                FormBase objFormCreateBulkUsers = objType.ToString().StartsWith("Exch_") ? new FormCreateExchObjects(objType) : new FormCreateBulkUsers(objType);
                objFormCreateBulkUsers.TopLevel = false;
                objFormCreateBulkUsers.Dock = DockStyle.Fill;
                objFormCreateBulkUsers.FormBorderStyle = FormBorderStyle.None;
                pnlContent.Controls.Add(objFormCreateBulkUsers);
                objFormCreateBulkUsers.Show();
                // For example, User gives "ADAM Users : Create a User".
                lblTitle.Text = string.Format("ADAM {0}s : Create a {0}", objType);
            }
        }

        private void tsddbModify_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripDropDownButton buttonItem in bnManageOptions.Items.OfType<ToolStripDropDownButton>())
            {
                buttonItem.Font = new System.Drawing.Font(buttonItem.Font, System.Drawing.FontStyle.Regular);
            }
            (sender as ToolStripDropDownButton).Font = new System.Drawing.Font((sender as ToolStripDropDownButton).Font, System.Drawing.FontStyle.Bold);
            while (pnlContent.Controls.Count > 0) pnlContent.Controls[0].Dispose();
            // The old content is already disposed at this point, so both branches start with an
            // empty panel.
            ObjectType objType = (ObjectType)e.ClickedItem.Tag;

            if (objType == ObjectType.msDS_PasswordSettings)
            {
                FormMainPasswordPolicy objFormPasswordPolicyGenerator = new FormMainPasswordPolicy();
                objFormPasswordPolicyGenerator.TopLevel = false;
                objFormPasswordPolicyGenerator.Dock = DockStyle.Fill;
                objFormPasswordPolicyGenerator.FormBorderStyle = FormBorderStyle.None;
                pnlContent.Controls.Add(objFormPasswordPolicyGenerator);
                objFormPasswordPolicyGenerator.Show();
                // With this branch's type the title reads "ADAM msDS_PasswordSettings : Password
                // Policy Management".
                lblTitle.Text = string.Format("ADAM {0} : Password Policy Management", objType);
            }
            else
            {
                FormModifyAccounts objFormModifyAccounts = new FormModifyAccounts(objType);
                objFormModifyAccounts.TopLevel = false;
                objFormModifyAccounts.Dock = DockStyle.Fill;
                objFormModifyAccounts.FormBorderStyle = FormBorderStyle.None;
                pnlContent.Controls.Add(objFormModifyAccounts);
                objFormModifyAccounts.Show();
                // For example, Group gives "ADAM Groups : Modify Existing Group".
                lblTitle.Text = string.Format("ADAM {0}s : Modify Existing {0}", objType);
            }
        }
    }

    #pragma warning restore 1591
}
