/*
 * Imports rows from a user-chosen CSV file into the dgvData grid, first adding any CSV columns the
 * grid lacks. Each imported cell is stored either as raw text or with its macros already resolved,
 * depending on the ResolveMacroFinally setting. ResolveMacroForAllRows can then resolve the whole
 * grid in one pass, and CheckMacroExistence finds and selects the first cell still holding "$$".
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using CommonLibrary;
using WelleTor;
using System.DirectoryServices;
using System.Windows.Forms;
using System.Management.Automation;
using System.Security.Cryptography.X509Certificates;
using System.Data;

namespace ADAccountManager
{
    public partial class FormCreateExchObjects : FormBase
    {
        #region "Private Methods"

        private void AddRecordsByImportCSVMethod()
        {
            OpenFileDialog ofdCSVFile = new OpenFileDialog();
            ofdCSVFile.Title = string.Format("Import from CSV file", CommonLibrary.CommonVariables.ApplicationName);
            ofdCSVFile.Filter = "CSV Files|*.csv";
            if (ofdCSVFile.ShowDialog() == DialogResult.OK)
            {
                DataTable dtCSVData = CSVUtil.GetDatatableFromCSV(ofdCSVFile.FileName);

                // Columns are added before any row is filled, so every CSV field has a grid cell
                // to receive it; a grid column with the same name is reused.
                foreach (DataColumn dCol in dtCSVData.Columns)
                {
                    if (dgvData.Columns.Contains(dCol.ColumnName) == false)
                        AddColumnToGrid(dCol.ColumnName, dCol.ColumnName);
                }

                foreach (DataRow dr in dtCSVData.Rows)
                {
                    int iNewRow = dgvData.Rows.Add();
                    foreach (DataGridViewColumn dgCol in dgvData.Columns)
                    {
                        // The result column is always reset to empty, even when the CSV has a
                        // column with that name.
                        if (dgCol.Name == colResult.Name)
                        {
                            dgvData.Rows[iNewRow].Cells[dgCol.Name].Value = "";
                            continue;
                        }
                        // Grid columns missing from the CSV get empty text: for a grid with
                        // columns A, B and C and a CSV holding only A, cells B and C start blank.
                        string strText = (dtCSVData.Columns.Contains(dgCol.Name)) ? dr[dgCol.Name].ToString() : string.Empty;
                        // Immediate resolution runs against the new row, so earlier columns of
                        // that row are already filled when later ones are resolved.
                        dgvData.Rows[iNewRow].Cells[dgCol.Name].Value = mgmtSettings.CreationSettings.ResolveMacroFinally ? strText : ResolveMacrosForRow(dgvData.Rows[iNewRow], dgCol.Name, strText);
                    }
                }

                // The count covers every row in the grid, including rows that were there before
                // this import.
                lblStatus.Text = Messages.ATEMPT_TO_IMPORT + dgvData.Rows.Count;
            }
        }

        private void AddRecordOKClicked(object arg)
        {
            FormADProperties frmBulkAddInput = (FormADProperties)arg;
        }

        private bool CheckMacroExistence()
        {
            bool bValue = false;
            foreach (DataGridViewRow dgvRow in dgvData.Rows)
            {
                foreach (DataGridViewCell item in dgvRow.Cells)
                {
                    // Appending "" turns a null cell value into empty text, so empty cells never
                    // match.
                    bValue = (item.Value + "").Contains(@"$$") && (item.Value + "").Contains(@"$$");
                    if (bValue == true)
                    {
                        item.Selected = true;
                        dgvData.CurrentCell = item;
                        break;
                    }
                }
                if (bValue == true)
                    break;
            }
            return bValue;
        }

        private void ResolveMacroForAllRows()
        {
            foreach (DataGridViewRow dgvRow in dgvData.Rows)
            {
                foreach (DataGridViewCell item in dgvRow.Cells)
                {
                    // Only columns after index 2 are resolved; the first three keep their values.
                    if (item.ColumnIndex > 2)
                    {
                        item.Value = ResolveMacrosForRow(dgvRow, dgvData.Columns[item.ColumnIndex].Name, item.Value + "");
                    }
                }
            }
        }
        #endregion
    }
}
