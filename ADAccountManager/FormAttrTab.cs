/*
 * A dialog for editing tab names, where each grid row holds a visible new name and a hidden
 * original name. OK replaces Tabs only when every name is valid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ADAccountManager
{
    public partial class FormAttrTab : FormBase
    {
        public Dictionary<string, string> Tabs = new Dictionary<string, string>();

        public FormAttrTab(Dictionary<string, string> tabs)
        {
            InitializeComponent();
            foreach (KeyValuePair<string, string> tab in tabs)
                dgvTabs.Rows.Add(tab.Key, tab.Value);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> tabs = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            foreach (DataGridViewRow row in dgvTabs.Rows)
            {
                if (row.IsNewRow)
                    continue;
                string name = Convert.ToString(row.Cells[0].Value).Trim();
                if (name.Length == 0 || tabs.ContainsKey(name))
                {
                    lblResult.Text = name.Length == 0 ? "Please enter a name for every tab." : string.Format("The tab {0} is listed twice.", name);
                    return;
                }
                // New rows have no original name, so they map to themselves, while a renamed row
                // maps its new name to the old one. Duplicates are detected ignoring case, so
                // "General" and "general" clash.
                tabs[name] = Convert.ToString(row.Cells[1].Value ?? name);
            }
            Tabs = tabs;
            DialogResult = DialogResult.OK;
        }
    }
}
