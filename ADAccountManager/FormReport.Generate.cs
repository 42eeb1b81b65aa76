/*
 * Builds an Active Directory report grid and filters its rows on the report form. GenerateReport
 * rebuilds the grid's columns and a matching column-picker drop-down from the column map for the
 * current object and filter type. It then runs the bgvFilter background worker behind a modal
 * progress dialog. The search handlers later show or hide the rows already loaded, matching on the
 * header text the picker shares with the columns. Unlicensed use gets a trial dialog instead of a
 * report.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.DirectoryServices;

using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormReport : FormBase
    {
        #region Methods
        private void GenerateReport()
        {
            // Cleared on each run; it is set back to true only when the progress dialog closes
            // with OK.
            stopped = false;

            if (IsLicensed)
            {
                // Rows and columns are cleared so that a new object or filter type never leaves
                // old columns behind.
                dgvData.Rows.Clear();
                dgvData.Columns.Clear();

                // Each key is used as the column name and each value as its display text.
                Dictionary<string, string> cols = ADReportUtil.GetColumnLoadedDataTableForFilter(objType, filterType);

                // This resource-key text is the picker's "all columns" entry, which
                // tsbSearch_Click tests for by string.
                tsbddSearchCols.Text = "FormReport.tscbSearch.Text";
                tsbddSearchCols.DropDownItems.Clear();
                tsbddSearchCols.DropDownItems.Add("FormReport.tscbSearch.Text");

                foreach (var col in cols)
                {
                    // Outside mailboxes the header reads "Value (Key)", so value "Display Name"
                    // with key "displayName" gives "Display Name (displayName)". The picker item
                    // on the next line uses the same format, because the search matches the picker
                    // text against the header text.
                    if (objType != ObjectType.Exch_MailBox)
                        dgvData.Columns[dgvData.Columns.Add(col.Key, string.Format("{0} ({1})", col.Value, col.Key))].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    else
                        dgvData.Columns[dgvData.Columns.Add(col.Key, col.Value)].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                    tsbddSearchCols.DropDownItems.Add(objType != ObjectType.Exch_MailBox ? string.Format("{0} ({1})", col.Value, col.Key) : col.Value);
                }

                if (objType != ObjectType.GroupPolicyContainer && objType != ObjectType.Exch_MailBox)
                {
                    if (dgvData.Columns.Contains("DomainNameFlat"))
                    {
                        // When the filter type has no entry in the saved column settings, the
                        // column keeps its default visibility.
                        if (ReportColumnSettings.LoadFilterColumns(objType, false, CurrentSettings.CurrentDomainName).AllFeatureColumns.ContainsKey(filterType))
                            dgvData.Columns["DomainNameFlat"].Visible = ReportColumnSettings.LoadFilterColumns(objType, false, CurrentSettings.CurrentDomainName).AllFeatureColumns[filterType].ContainsKey("DomainNameFlat");
                    }
                }
                else
                {
                    DataGridViewButtonColumn dgvbcAction;
                    // Mailbox reports get an Action button column ahead of the Manage column;
                    // group policy containers get only Manage.
                    if (objType == ObjectType.Exch_MailBox)
                    {
                        dgvbcAction = new DataGridViewButtonColumn();
                        dgvbcAction.Resizable = DataGridViewTriState.False;
                        dgvbcAction.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        dgvbcAction.Width = 130;
                        dgvbcAction.Name = "dgvbcAction";
                        dgvbcAction.HeaderText = string.Empty;
                        dgvbcAction.UseColumnTextForButtonValue = true;
                        dgvbcAction.Text = "Action";
                        dgvData.Columns.Add(dgvbcAction);
                    }

                    DataGridViewButtonColumn dgvbcManage = new DataGridViewButtonColumn();
                    dgvbcManage.Resizable = DataGridViewTriState.False;
                    dgvbcManage.Name = "dgvbcManage";
                    dgvbcManage.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgvbcManage.Width = 100;
                    dgvbcManage.HeaderText = string.Empty;
                    dgvbcManage.UseColumnTextForButtonValue = true;
                    dgvbcManage.Text = "Manage";
                    dgvData.Columns.Add(dgvbcManage);
                }

                // A worker that is already running is not restarted, and no second progress dialog
                // is shown.
                if (!bgvFilter.IsBusy)
                {
                    bgvFilter.RunWorkerAsync();

                    formProgress = new FormProgress("FormProgress.Text.Retrieving", false);
                    // ShowDialog blocks until the dialog closes, so the code below runs only after
                    // it is dismissed.
                    if (formProgress.ShowDialog() == DialogResult.OK)
                    {
                        progress = new ProgressDelegate(SetProgressText);
                        stopped = true;
                    }
                }
            }
            else
            {
                FormTrialInfo f = new FormTrialInfo(((FormMain)this.MainForm).licStatus, ((FormMain)this.MainForm).licMessage);
                DialogResult result = f.ShowDialog();
                // Cancel ends here; Yes opens the purchase page with the shell's default handler,
                // and No opens UcWebService.
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                switch (result)
                {
                    case DialogResult.Yes:
                        {
                            Process.Start("https://store.example/buy");
                        } break;
                    case DialogResult.No:
                        {
                            UcWebService u = new UcWebService(2);
                            u.ShowDialog();
                        } break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region Events
        private void tsbGenerate_Click(object sender, EventArgs e)
        {
            // The report is only generated once ValidateReportInputs accepts the inputs.
            if (ValidateReportInputs())
                GenerateReport();
        }

        private void tsddbManage_DropDownOpening(object sender, EventArgs e)
        {

        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // Settings are loaded before the keyword test, so this also runs when the method
            // returns at once on an empty keyword.
            MailContentSettings setting = MailContentSettings.Load(false, CurrentSettings.CurrentDomainName);

            if (string.IsNullOrEmpty(tstbKeyword.Text))
                return;

            foreach (DataGridViewRow row in dgvData.Rows)
            {
                // Reset for each row, so a row is shown only if one of its own cells matches.
                // Skipped cells leave it unchanged, and an unknown filter text keeps it false,
                // hiding every row.
                bool check = false;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Unless the picker shows the "all columns" text, only the cell whose header
                    // equals the picker text is tested.
                    if (!string.Equals(tsbddSearchCols.Text, "FormReport.tscbSearch.Text", StringComparison.InvariantCultureIgnoreCase) && tsbddSearchCols.Text != cell.OwningColumn.HeaderText)
                        continue;

                    if (cell.Value == null)
                        continue;

                    StringComparison comparison = setting.CaseSensitiveSearch ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase;

                    switch (tsbddSearchFilters.Text)
                    {
                        case "FormReport.tstbSearchDisplayName.Text":
                            // Case-sensitive mode uses Contains; otherwise both sides are
                            // lower-cased before the test.
                            check = setting.CaseSensitiveSearch ? cell.Value.ToString().Contains(tstbKeyword.Text) : cell.Value.ToString().ToLower().Contains(tstbKeyword.Text.ToLower());
                            break;
                        case "FormReport.tstbSearchDN.Text":
                            check = cell.Value.ToString().EndsWith(tstbKeyword.Text, comparison);
                            break;
                        case "FormReport.tstbSearchName.Text":
                            check = cell.Value.ToString().StartsWith(tstbKeyword.Text, comparison);
                            break;
                        case "FormReport.tstbSearchOU.Text":
                            check = string.Equals(cell.Value.ToString(), tstbKeyword.Text, comparison);
                            break;
                        case "FormReport.tstbSearchSAMAccountName.Text":
                            // The result is negated, so a row is shown when any tested cell does
                            // not contain the keyword.
                            check = setting.CaseSensitiveSearch ? !cell.Value.ToString().Contains(tstbKeyword.Text) : !cell.Value.ToString().ToLower().Contains(tstbKeyword.Text.ToLower());
                            break;
                        case "FormReport.tstbSearchSID.Text":
                            // Also negated: a single tested cell that differs from the keyword is
                            // enough to show the row.
                            check = !string.Equals(cell.Value.ToString(), tstbKeyword.Text, comparison);
                            break;
                    }

                    // The first matching cell decides the row; later cells are not tested.
                    if (check)
                        break;
                }

                row.Visible = check;
            }
        }

        private void tsbddSearchFilters_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            tsbddSearchFilters.Text = e.ClickedItem.Text;
        }

        private void tsbClearSearch_Click(object sender, EventArgs e)
        {
            // Clearing the keyword also makes tsbSearch_Click return early until a new keyword is
            // typed.
            tstbKeyword.Text = string.Empty;
            foreach (DataGridViewRow row in dgvData.Rows)
            {
                row.Visible = true;
            }
        }

        private void tsbddSearchCols_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Storing the picked item's text here is what tsbSearch_Click compares against the
            // column headers.
            tsbddSearchCols.Text = e.ClickedItem.Text;
        }

        private void dgvData_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion
    }
}
