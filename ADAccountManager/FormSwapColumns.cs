/*
 * Lets the user pick two different columns from a dictionary that maps each key to its display
 * text. Both combo boxes list the same ListItemExtender items, so Column1 and Column2 return keys.
 * A valid OK hides a hosting ToolStripDropDown and then passes this control to okClicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GeneralLib.FormUtil;

namespace ADAccountManager
{
    public partial class FormSwapColumns : UserControl
    {
        /// <summary>
        /// Invoked only after validation succeeds; it may be left null.
        /// </summary>
        public OKClicked okClicked;

        public FormSwapColumns(Dictionary<string, string> columns)
        {
            InitializeComponent();
            RefreshColumns(columns);
        }

        /// <summary>
        /// Read only once a selection exists; btnOK_Click ensures this before it calls okClicked.
        /// </summary>
        public string Column1
        {
            get { return (cmbColumn1.SelectedItem as ListItemExtender).Value.ToString(); }
        }

        public string Column2
        {
            get { return (cmbColumn2.SelectedItem as ListItemExtender).Value.ToString(); }
        }

        /// <summary>
        /// Both lists are rebuilt in the same order, so equal indexes mean the same column, which
        /// btnOK_Click relies on. Clearing also drops any earlier selection.
        /// </summary>
        public void RefreshColumns(Dictionary<string, string> columns)
        {
            cmbColumn1.Items.Clear();
            cmbColumn2.Items.Clear();
            foreach (KeyValuePair<string, string> column in columns)
            {
                cmbColumn1.Items.Add(new ListItemExtender(column.Value, column.Key));
                cmbColumn2.Items.Add(new ListItemExtender(column.Value, column.Key));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ep.Clear();
            // For example, index 2 in both boxes is rejected, as is either box left empty at -1.
            if (cmbColumn1.SelectedIndex == -1 || cmbColumn2.SelectedIndex == -1 || cmbColumn1.SelectedIndex == cmbColumn2.SelectedIndex)
            {
                ep.SetError(cmbColumn2, "Select two different columns");
                return;
            }
            if (this.Parent is ToolStripDropDown)
                ((ToolStripDropDown)this.Parent).Hide();
            if (okClicked != null)
                okClicked(this);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.Parent is ToolStripDropDown)
                ((ToolStripDropDown)this.Parent).Hide();
        }
    }
}
