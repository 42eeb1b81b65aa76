/*
 * Lets the user pick a container by browsing a tree of distinguished names. The root is the
 * current scope's DN, and children load lazily. Each node keeps its full DN in its Tag. On OK, the
 * chosen DN goes to the okClicked callback and the dialog result is set.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormScopePicker : FormBase
    {
        /// <summary>
        /// If set, this callback receives the chosen DN when OK is clicked.
        /// </summary>
        public OKClicked okClicked;
        /// <summary>
        /// Stays empty until a node is selected, and OK does nothing while it is empty.
        /// </summary>
        private string selectedScope = string.Empty;

        public FormScopePicker()
        {
            InitializeComponent();
        }

        public string SelectedScope
        {
            get { return selectedScope; }
        }

        private void FormScopePicker_Load(object sender, EventArgs e)
        {
            // Falls back to FormBase.CurrentDomainScope when no current scope is set.
            string root = CurrentSettings.CurrentScope == null ? FormBase.CurrentDomainScope : CurrentSettings.CurrentScope.Scope;
            TreeNode node = tvScopes.Nodes.Add(root);
            node.Tag = root;
            LoadChildNodes(node);
            node.Expand();
            tvScopes.SelectedNode = node;
        }

        /// <summary>
        /// Replaces the node's children with one node for each OU or container DN under it. Each
        /// child gets a blank placeholder so it shows an expand arrow before its own children are
        /// loaded.
        /// </summary>
        private void LoadChildNodes(TreeNode node)
        {
            node.Nodes.Clear();
            foreach (string dn in ObjectPickerUtil.GetOUAndContainerObjPropertiesFromDN((string)node.Tag, CurrentSettings.CurrentScope))
            {
                // The label is the text between the first '=' and the next ','. For example,
                // "OU=Sales,DC=corp,DC=local" becomes "Sales".
                TreeNode child = node.Nodes.Add(dn.Substring(dn.IndexOf('=') + 1).Split(',')[0]);
                child.Tag = dn;
                child.Nodes.Add(string.Empty);
            }
        }

        private void tvScopes_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // A single child with a null Tag is the placeholder, so the real children load only on
            // the first expand.
            if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
                LoadChildNodes(e.Node);
        }

        private void tvScopes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            selectedScope = (string)e.Node.Tag;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(selectedScope))
                return;
            // When the picker is hosted inside a drop-down, the drop-down is hidden before the
            // callback runs.
            if (this.Parent is ToolStripDropDown)
                ((ToolStripDropDown)this.Parent).Hide();
            if (okClicked != null)
                okClicked(SelectedScope);
            DialogResult = DialogResult.OK;
        }
    }
}
