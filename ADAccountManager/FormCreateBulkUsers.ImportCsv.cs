/*
 * Imports a user-chosen CSV into the bulk-creation grid: missing columns are added, then one grid
 * row is filled per CSV row and the status label shows the row count. Macros in imported values
 * are resolved at once, or left raw when ResolveMacroFinally is set, for ResolveMacroForAllRows to
 * resolve later. CheckMacroExistence scans the grid before creation for conflicting macros and
 * empty user passwords.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CommonLibrary;
using ADAccountManager.Properties;

namespace ADAccountManager
{
    public partial class FormCreateBulkUsers : FormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddRecordsByImportCSVMethod()
        {
            OpenFileDialog openFileDialog  = new OpenFileDialog();
            openFileDialog.Title = "Import CSV File - " + CommonVariables.ApplicationName;
            openFileDialog.Filter = "CSV Files (*.csv)|*.csv";

            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                // Only the first selected file is read.
                var dataTable = WelleTor.CSVUtil.GetDatatableFromCSV(openFileDialog.FileNames[0]);

                foreach ( var item in dataTable.Columns)
                {
                    DataColumn col = (DataColumn)item;
                    // Grid columns are matched by name, so a CSV column the grid already has is
                    // reused rather than duplicated.
                    if (!dgvData.Columns.Contains(col.ColumnName))
                        AddColumnToGrid(col.ToString(), col.ColumnName);
                }

                foreach (DataRow dr in dataTable.Rows)
                {
                    int rowIdx = dgvData.Rows.Add();

                    foreach (DataGridViewColumn col in dgvData.Columns)
                    {
                        if (col.Name != colResult.Name)
                        {
                            string value = string.Empty;

                            // Grid columns the CSV lacks get an empty string in every imported
                            // row.
                            if (dataTable.Columns.Contains(col.Name))
                                value = dr[col.Name].ToString();

                            // Cells are filled in grid column order, so resolution runs while
                            // cells in later columns of the new row are still empty.
                            dgvData.Rows[rowIdx].Cells[col.Name].Value =
                                mgmtSettings.CreationSettings.ResolveMacroFinally ?
                                value :
                                ResolveMacrosForRow(dgvData.Rows[rowIdx], col.Name, value);
                        }
                        else
                        {
                            // The result column is cleared for each imported row.
                            dgvData.Rows[rowIdx].Cells[col.Name].Value = "";
                        }
                    }
                }

                lblStatus.Text = string.Format(Resources.RecordsCount, dgvData.Rows.Count);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddRecordOKClicked(object arg)
        {
            var dlg = (FormADProperties)arg;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckMacroExistence(out string pwdMsg)
        {
            bool result = false;
            pwdMsg = String.Empty;
            foreach (DataGridViewRow row in dgvData.Rows)
            {
                foreach (DataGridViewCell item in row.Cells)
                {
                    // True only when one cell holds both the random and blank-password macro
                    // texts; the first such cell becomes current and both loops stop.
                    result = (item.Value ?? String.Empty).ToString().Contains(Resources.Random) &&
                             (item.Value ?? String.Empty).ToString().Contains(Resources.BlankPassword);
                    if (result)
                    {
                        item.Selected = true;
                        dgvData.CurrentCell = item;
                        break;
                    }
                }
                if (result)
                    break;
                else if (objType == ObjectType.User && string.IsNullOrEmpty((row.Cells[Resources.AccountPassword].Value ?? String.Empty).ToString()))
                {
                    row.Cells[Resources.AccountPassword].Selected = true;
                    dgvData.CurrentCell = row.Cells[Resources.AccountPassword];
                    pwdMsg = Resources.CreateActiveDirectoryUserNoPasswordError;
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResolveMacroForAllRows()
        {
            foreach (DataGridViewRow row in dgvData.Rows)
            {
                foreach (DataGridViewCell item in row.Cells)
                {
                    // Cells in the first three columns, by index, are never resolved.
                    if (item.ColumnIndex > 2)
                    {
                        item.Value = ResolveMacrosForRow(row, item.OwningColumn.Name, (item.Value ?? String.Empty).ToString());
                    }
                }
            }
        }
    }
}
