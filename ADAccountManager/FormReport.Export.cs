/*
 * Handles the report grid's toolbar and cell events, and turns the grid's contents into a
 * DataTable for saving and printing. GetDataFromGrid copies the visible text columns, and the rows
 * allowed by the saved export option, into a table; in trial mode it keeps only two rows. The Save
 * As and Print handlers each load the export settings for the current domain, fill the export
 * parameter with that table and the report details, and pass it to the WelleTor exporters. The
 * other handlers select or clear rows, change column sizing, refresh, pick a scope and show the
 * selection count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;


using CommonLibrary;
using WelleTor;
using System.Linq;
namespace ADAccountManager
{
    public partial class FormReport : FormBase
    {
        #region M E T H O D S
        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Properties opens on double-click only for non-computer objects, and only when the
            // filter is neither Disabled nor Enabled.
            if (objType != ObjectType.Computer)
            {
                if (filterType != AvailableFilters.Disabled && filterType != AvailableFilters.Enabled)
                {
                    DoAction(ADAction.Properties);
                }
            }
        }

        private void tsbSelectAll_Click(object sender, EventArgs e)
        {
            dgvData.SelectAll();
        }

        private void tsbUnselectAll_Click(object sender, EventArgs e)
        {
            dgvData.ClearSelection();
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FormFullScreen ffs = new FormFullScreen(dgvData);
            ffs.ShowDialog();
        }

        private void dgvData_SelectionChanged(object sender, EventArgs e)
        {
            // The selected-row count is formatted into Message2 and shown on the main form, so it
            // updates on every selection change.
            Message2 = string.Format(UIMessages.Message2, dgvData.SelectedRows.Count);
            FormMain.DisplayMessage2(Message2);
        }

        private void UCMainReportPanel_Load(object sender, EventArgs e)
        {
            // These three styles together give double-buffered painting to reduce flicker.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // The as cast leaves MainForm null if the top-level control is not a FormBase.
            MainForm = this.TopLevelControl as FormBase;
        }

        private DataTable GetDataFromGrid()
        {

            DataTable dt = new DataTable();
            //Create Columns
            foreach (DataGridViewColumn dgvc in dgvData.Columns)
            {
                // Each column name is the header text, and each column defaults to string type;
                // two visible text columns with the same header would make Add throw.
                if (dgvc is DataGridViewTextBoxColumn && dgvc.Visible)
                {
                    dt.Columns.Add(dgvc.HeaderText);
                }
            }
            MailContentSettings credential = MailContentSettings.Load(false, CurrentSettings.CurrentDomainName);
            //Create Rows
            foreach (DataGridViewRow dgvr in dgvData.Rows)
            {
                // The check runs before each row is considered, so at most two rows are added.
                // With five valid rows, rows one and two are added, and the third pass shows the
                // message and stops. With only two rows in the grid, no message appears.
                if (FormBase.IsTrialVersion && dt.Rows.Count >= 2)//Reduce to minimum if trial version
                {
                    MessageBox.Show(UIMessages.GenerateOnlyTwoRowsForTrialVersion, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }
      
                bool isValid = false;
                // Any export option other than OnlySelected or OnlyVisible exports every row,
                // including hidden ones.
                switch (credential.ExportOption)
                {
                    case ExportOptions.OnlySelected:
                        isValid = dgvr.Selected;
                        break;
                    case ExportOptions.OnlyVisible:
                        isValid = dgvr.Visible;
                        break;
                    default:
                        isValid = true;
                        break;
                }
                if (isValid)
                {
                    List<string> newrow = new List<string>();
                    foreach (DataGridViewCell dgvc in dgvr.Cells)
                    {
                        // This uses the same visible-text filter as the columns, so the values
                        // line up by position with the table's columns in Rows.Add.
                        if (dgvc is DataGridViewTextBoxCell && dgvc.Visible)
                            newrow.Add(Convert.ToString(dgvc.Value));
                    }
                    dt.Rows.Add(newrow.ToArray());
                }
            }
            return dt;
        }

        private void tsddbSaveAs_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            tsddbSaveAs.HideDropDown();
            MailContentSettings credential = MailContentSettings.Load(false, CurrentSettings.CurrentDomainName);
            WelleTor.ExportParameter ep = credential.ExportParameter;
            // The clicked item's text is parsed case-insensitively into a FileType; text that
            // matches no member makes Enum.Parse throw.
            FileType fileType = (FileType)Enum.Parse(typeof(FileType), e.ClickedItem.ToString(), true);
            ep.FileType = fileType;
            ep.tableDataSource = GetDataFromGrid();
            SaveFileDialog sfd = new SaveFileDialog();
            // The status text is saved here and restored at the end, whether the user saves or
            // cancels.
            string previousResult = tslReportResult.Text;
            tslReportResult.Text = UIMessages.ExportingReport;
            // Any file type not listed here leaves the dialog filter empty.
            switch (fileType)
            {
                case FileType.CSV:
                    sfd.Filter = UIMessages.CVSFiles;
                    break;
                case FileType.Excel:
                case FileType.PDF:
                case FileType.HTML:
                    sfd.Filter = fileType == FileType.HTML ? UIMessages.HTMLFiles : fileType == FileType.PDF ? UIMessages.PdfFiles:UIMessages.ExcelFiles;
                    break;
                case FileType.Word:
                    sfd.Filter = UIMessages.WordFiles;
                    break;
            }
            // The export is built and run only when the user confirms a file name.
            if (DialogResult.OK == sfd.ShowDialog())
            {
                string message = string.Empty;
                ep.FileName = sfd.FileName;
                ep.ReportTitle = lblSelectedReport.Text;
                ep.Description = CurrentSettings.GetReportDescription(this.filterType, this.objType, this.reportArg);
                ep.ReportScope = CurrentSettings.CurrentDomainName;
                WelleTor.ExportLib ew = new WelleTor.ExportLib(ep);
                if (ew.Export(out message))
                {
                    MessageBox.Show(UIMessages.ExportedSuccessfully, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // On failure, the exporter's own message is shown to the user instead of the
                    // success text.
                    MessageBox.Show(message, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            tslReportResult.Text = previousResult;
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            this.refreshClicked = true;
            GenerateReport();
        }

        private void tsddbTabView_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The first item (index 0) makes columns fill the grid width; any other item sizes
            // them to the displayed cells.
            int result = ((ToolStripDropDownButton)sender).DropDownItems.IndexOf(e.ClickedItem);
            dgvData.AutoSizeColumnsMode = result == 0 ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        private void tsddbPrint_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            tsddbPrint.HideDropDown();
            MailContentSettings credential = MailContentSettings.Load(false, CurrentSettings.CurrentDomainName);
            WelleTor.ExportParameter ep = credential.ExportParameter;
            ep.ReportTitle = lblSelectedReport.Text;
            ep.ReportScope = CurrentSettings.CurrentDomainName;
            ep.tableDataSource = GetDataFromGrid();

            // Printing sets only the title, the scope and the data on the loaded parameter; the
            // file type and description keep whatever the settings hold.
            WelleTor.ASNExporter ae = new WelleTor.ASNExporter(ep); 
            // The first drop-down item prints directly; any other item opens a print preview.
            if (0 == tsddbPrint.DropDownItems.IndexOf(e.ClickedItem))
            {
                ae.Print();
            }
            else
            {
                ae.PrintPreview();
            }
        }

        private void lblHelpTitle_Paint(object sender, PaintEventArgs e)
        {
            PaintHeaderLabel(sender, e);
        }


        private void btnScope_Click(object sender, EventArgs e)
        {
            FormScopePicker scopedev = new FormScopePicker();

            // On OK, the chosen scope is stored in the button's Tag and its string value is shown
            // as the button text in one chained assignment.
            if (System.Windows.Forms.DialogResult.OK == scopedev.ShowDialog(this.TopLevelControl))
                tsddbScope.Text = (string)(tsddbScope.Tag = scopedev.SelectedScope);
        }



        private void btnGenerate_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
