/*
 * Event handlers for the bulk-user grid dgvData. They apply the result of the column dialogs
 * (swap, clone, change) and the basic-options dialog, and handle the toolbar's remove and save
 * buttons. Each OKClicked handler receives its dialog as an Object and casts it back to read the
 * chosen columns or attributes. The clone and change handlers then call
 * RefreshColumnsInRespectiveDialogs so the other dialogs list the updated columns. Saving copies
 * the visible grid, minus its first two columns, into a DataTable and writes it through the CSV
 * utility.
 */
using System;
using System.Net.Mail;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;
using System.Security.Cryptography;
using System.Drawing;

using Microsoft.Win32;

using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;

using System.Linq;

using System.Collections.Generic;


using System.Data;

using CommonLibrary;
using HelperUtil;
using GeneralLib;
using System.Runtime.CompilerServices;

namespace ADAccountManager
{
    public partial class FormCreateBulkUsers : FormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OKClickedSwapColumns(Object arg)
        {
            Dictionary<String, String> oCols = GetGridColumns();

            // The 'as' cast yields null for any other argument type, so the column lookups below
            // need a FormSwapColumns.
            FormSwapColumns temp = arg as FormSwapColumns;

            // The first column is parked under this placeholder name so that, once the second
            // column takes the first column's name, a lookup by name still reaches the right
            // column.
            String strColumn1 = "__SwapColumnTemp__";

            // Clones are taken before anything is renamed, so they keep both columns' original
            // properties to copy from.
            DataGridViewColumn dgvc1 = dgvData.Columns[temp.Column1].Clone() as DataGridViewColumn;
            DataGridViewColumn dgvc2 = dgvData.Columns[temp.Column2].Clone() as DataGridViewColumn;

            dgvData.Columns[temp.Column1].Name = strColumn1;

            // Only data binding, read-only flag, header, tooltip and name trade places. Display
            // position and cell style stay with the physical columns. For example, swapping A and
            // B gives B's slot A's binding and name, and the placeholder slot B's.
            dgvData.Columns[temp.Column2].DataPropertyName = dgvc1.DataPropertyName;
            dgvData.Columns[temp.Column2].ReadOnly = dgvc1.ReadOnly;
            dgvData.Columns[temp.Column2].HeaderText = dgvc1.HeaderText;
            dgvData.Columns[temp.Column2].ToolTipText = dgvc1.ToolTipText;
            dgvData.Columns[temp.Column2].Name = dgvc1.Name;

            dgvData.Columns[strColumn1].DataPropertyName = dgvc2.DataPropertyName;
            dgvData.Columns[strColumn1].ReadOnly = dgvc2.ReadOnly;
            dgvData.Columns[strColumn1].HeaderText = dgvc2.HeaderText;
            dgvData.Columns[strColumn1].ToolTipText = dgvc2.ToolTipText;
            dgvData.Columns[strColumn1].Name = dgvc2.Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OKClickedCloneColumn(Object arg)
        {
            Dictionary<String, String> oCols = GetGridColumns();

            FormCloneColumns temp = arg as FormCloneColumns;

            // Add(name, headerText) returns the new column's index. The header reads "display name
            // (attribute)", keyed by the new attribute name.
            Int32 iIndex = dgvData.Columns.Add(temp.NewAttribute, String.Format("{0} ({1})", temp.AttrDisplayName, temp.NewAttribute));

            dgvData.Columns[iIndex].DataPropertyName = temp.AttrDisplayName;
            // A column is locked when its new attribute appears in the settings' not-editable
            // list, matched with the library's ExtendedStringComparer.
            dgvData.Columns[iIndex].ReadOnly = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(temp.NewAttribute, new GeneralLib.ExtendedStringComparer(false));
            dgvData.Columns[iIndex].DefaultCellStyle.BackColor = dgvData.Columns[iIndex].ReadOnly
                                                                     ? Color.FromName("LightGray")
                                                                     : dgvData.Columns[iIndex].DefaultCellStyle.BackColor;
            // A new column's tooltip starts empty, so this builds it from the read-only note plus
            // the optional macro note.
            dgvData.Columns[iIndex].ToolTipText += dgvData.Columns[iIndex].ReadOnly
                                                       ? "This attribute is read-only."
                                                       : "This attribute can be edited.";
            dgvData.Columns[iIndex].ToolTipText += mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(temp.NewAttribute, new GeneralLib.ExtendedStringComparer(false))
                                                       ? " Macros are supported."
                                                       : String.Empty;

            foreach (DataGridViewRow dgvr in dgvData.Rows)
            {
                // Values are copied cell by cell from the source column, looked up by name, into
                // the new column of the same row.
                dgvr.Cells[iIndex].Value = dgvr.Cells[temp.CloningAttribute].Value;
            }

            // Lets the other column dialogs pick up the newly added column.
            RefreshColumnsInRespectiveDialogs();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OKClickedChangeColumn(Object arg)
        {
            Dictionary<String, String> oCols = GetGridColumns();

            FormCloneColumns temp = arg as FormCloneColumns;

            // The existing column is edited in place rather than copied. Every step below looks it
            // up by its old name.
            dgvData.Columns[temp.CloningAttribute].HeaderText = String.Format("{0} ({1})", temp.AttrDisplayName, temp.NewAttribute);
            dgvData.Columns[temp.CloningAttribute].DataPropertyName = temp.AttrDisplayName;
            dgvData.Columns[temp.CloningAttribute].ReadOnly
                                                  = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(temp.NewAttribute, new GeneralLib.ExtendedStringComparer(false));
            dgvData.Columns[temp.CloningAttribute].DefaultCellStyle.BackColor = dgvData.Columns[temp.CloningAttribute].ReadOnly
                                                                          ? Color.FromName("LightGray")
                                                                          : dgvData.Columns[temp.CloningAttribute].DefaultCellStyle.BackColor;
            // The note is appended, so any tooltip text the column already had is kept in front of
            // it.
            dgvData.Columns[temp.CloningAttribute].ToolTipText += dgvData.Columns[temp.CloningAttribute].ReadOnly
                                                            ? "This attribute is read-only."
                                                            : "This attribute can be edited.";
            dgvData.Columns[temp.CloningAttribute].ToolTipText
                                                  += mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(temp.NewAttribute, new GeneralLib.ExtendedStringComparer(false))
                                                        ? " Macros are supported."
                                                        : String.Empty;
            // Renaming is the last step because the earlier lines find the column by its old name,
            // CloningAttribute.
            dgvData.Columns[temp.CloningAttribute].Name = temp.NewAttribute;

            RefreshColumnsInRespectiveDialogs();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OKClickedBasicOptions(Object arg)
        {
            // A direct cast, so an argument of another type throws InvalidCastException instead of
            // yielding null.
            this.basicOptions = (CreateUserBasicOptions) arg;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsbRemove_Click(Object sender, EventArgs e)
        {
            // With no row selected, the handler exits without asking.
            if (dgvData.SelectedRows.Count <= 0)
            {
                return;
            }

            if (DialogResult.OK ==
                MessageBox.Show("Do you want to remove selected rows? This action cannot be undone.", CommonVariables.ApplicationName,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                foreach (DataGridViewRow dgvr in dgvData.SelectedRows)
                {
                    dgvData.Rows.Remove(dgvr);
                }

                // The status label is refreshed only when rows were actually removed.
                lblStatus.Text = String.Format("Total {0} rows", dgvData.RowCount);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsbSave_Click(Object sender, EventArgs e)
        {
            SaveFileDialog dlgExportToExcel = new SaveFileDialog();
            dlgExportToExcel.Filter = "Excel Workbook (*.xlsx)|*.xlsx";

            if (DialogResult.OK == dlgExportToExcel.ShowDialog())
            {
                DataTable dt = new DataTable();

                foreach (DataGridViewColumn dgvc in dgvData.Columns)
                {
                    // Columns at index 0 and 1 are left out of the export. The cell loop below
                    // skips the same indexes so each row's values line up with these columns.
                    if (dgvc.Index <= 1)
                    {
                        continue;
                    }
                    dt.Columns.Add(dgvc.Name);
                }

                foreach (DataGridViewRow dgvr in dgvData.Rows)
                {
                    // In a trial, the message appears when row index 2 is reached and the loop
                    // stops, so only rows 0 and 1 are exported.
                    if (FormBase.IsTrialVersion && dgvr.Index > 1)
                    {
                        MessageBox.Show(@"Your trial version has reached its usage limit. You can manage only upto 2 entries. Please activate your License to manage all users.", 
                                        CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }

                    List<String> oRowVals = new List<String>();

                    foreach (DataGridViewCell dgvc in dgvr.Cells)
                    {
                        if (dgvc.ColumnIndex <= 1)
                        {
                            continue;
                        }
                        // Convert.ToString turns a null cell value into an empty string, so every
                        // row has one entry per exported column.
                        oRowVals.Add(Convert.ToString(dgvc.Value));
                    }
                    dt.Rows.Add(oRowVals.ToArray());
                }

                // The table is written to the path picked in the dialog only after all rows, or
                // the trial-limited subset, have been gathered.
                WelleTor.CSVUtil.CreateCsvFile(dlgExportToExcel.FileName, dt);
            }
        }
    }
}
