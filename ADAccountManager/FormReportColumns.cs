/*
 * Lets the user edit which directory attributes a report shows, and under which column headers,
 * for one object type and filter. The parameterless constructor shows the pickers, and choosing an
 * object type fills the report list, which in turn loads that report's columns. The other
 * constructor hides the pickers and loads one report directly. Columns come from the saved
 * settings for the current domain, or from the report's default columns when none are saved. Save
 * checks the grid, replaces this report's entry in those settings and passes the new columns to
 * okClicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib.FormUtil;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormReportColumns : UserControl
    {
        /// <summary>
        /// Called with the saved attribute-to-header dictionary after Save; when it is null, nobody
        /// is notified.
        /// </summary>
        public OKClicked okClicked;
        private ObjectType objType;
        private AvailableFilters filterType;

        public FormReportColumns()
        {
            InitializeComponent();
            // Setting the index raises SelectedIndexChanged, which fills cmbReport and, through
            // its first item, loads the columns.
            cmbObjType.SelectedIndex = 0;
        }

        public FormReportColumns(AvailableFilters filterType, ObjectType objType)
        {
            InitializeComponent();
            pnlSelect.Visible = false;
            LoadColumns(filterType, objType);
        }

        private void cmbObjType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbReport.Items.Clear();
            foreach (KeyValuePair<AvailableFilters, string> filter in CurrentSettings.GetFilterByCategory((ObjectType)cmbObjType.SelectedItem))
                cmbReport.Items.Add(new ListItemExtender(filter.Value, filter.Key));
            // An object type with no filters leaves the report list empty, and the grid keeps its
            // earlier rows.
            if (cmbReport.Items.Count > 0)
                cmbReport.SelectedIndex = 0;
        }

        private void cmbReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadColumns((AvailableFilters)((ListItemExtender)cmbReport.SelectedItem).Value, (ObjectType)cmbObjType.SelectedItem);
        }

        private void LoadColumns(AvailableFilters filterType, ObjectType objType)
        {
            // Remembered so Save knows which settings entry to overwrite.
            this.filterType = filterType;
            this.objType = objType;
            Dictionary<string, string> cols;
            // A saved column set for this filter takes precedence over the report's default
            // columns.
            if (!ReportColumnSettings.LoadFilterColumns(objType, false, CurrentSettings.CurrentDomainName).AllFeatureColumns.TryGetValue(filterType, out cols))
                cols = ADReportUtil.GetColumnLoadedDataTableForFilter(objType, filterType);
            dgvCols.Rows.Clear();
            foreach (KeyValuePair<string, string> col in cols)
                dgvCols.Rows.Add(col.Key, col.Value);
            cmbAttr.Items.Clear();
            cmbAttr.Items.AddRange(ServiceHelpUtil.LoadSchemaAttributes(objType).ToArray());
            lblResult.Text = string.Empty;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Blank input is ignored; the attribute name is used as both the attribute and its
            // initial header.
            if (cmbAttr.Text.Trim().Length == 0)
                return;
            dgvCols.Rows.Add(cmbAttr.Text.Trim(), cmbAttr.Text.Trim());
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvCols.SelectedRows)
                dgvCols.Rows.Remove(row);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Keys ignore case, so rows "mail → Email" and "Mail → E-mail" collapse to one entry
            // holding "E-mail", because the later row wins.
            Dictionary<string, string> cols = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            foreach (DataGridViewRow row in dgvCols.Rows)
            {
                string ldap = Convert.ToString(row.Cells[0].Value).Trim();
                string display = Convert.ToString(row.Cells[1].Value).Trim();
                // One incomplete row stops the whole save, and nothing is written.
                if (ldap.Length == 0 || display.Length == 0)
                {
                    lblResult.Text = "Please enter the attribute and the column name of every column.";
                    return;
                }
                cols[ldap] = display;
            }
            if (cols.Count == 0)
            {
                lblResult.Text = "Please keep at least one column.";
                return;
            }
            string message;
            // Settings are reloaded, so only this filter's columns are replaced and the column
            // sets of other filters are kept.
            ReportColumnSettings settings = ReportColumnSettings.LoadFilterColumns(objType, false, CurrentSettings.CurrentDomainName);
            settings.AccType = objType;
            settings.AllFeatureColumns[filterType] = cols;
            settings.Save(CurrentSettings.CurrentDomainName, out message);
            // The message returned by Save is shown as is.
            lblResult.Text = message;
            if (okClicked != null)
                okClicked(cols);
        }
    }
}
