/*
 * Merges the rows of the DataTable `data` into the grid `gv.gu.dgvData` when the event handler
 * `gw` runs. Table columns missing from the grid are added first, so the row pass that follows
 * fills them too. Each table row is then keyed by an identifier, skipped if that key is blank or
 * already in the shared `recordsToBeUpdted` list, and copied into a new grid row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GeneralLib;
using HelperUtil;
using ADAccountManager.Properties;

namespace ADAccountManager
{
    /// <summary>
    /// Dialog for allowing users to modify existing accounts
    /// </summary>
    public partial class FormModifyAccounts : FormBase
    {
        private sealed partial class ay
        {
            public void gw(object sender, EventArgs e)
            {
                bool columnsAdded = false;
                // The grid is checked by the column's original name, but a new column is added
                // under its lowercased name with the original kept as header text and Tag.
                foreach (DataColumn col in data.Columns)
                {
                    if (gv.gu.dgvData.Columns.Contains(col.ColumnName))
                    {
                        continue;
                    }
                    columnsAdded = true;
                    int i = gv.gu.dgvData.Columns.Add(col.ColumnName.ToLower(), col.ColumnName);
                    DataGridViewColumn newCol = gv.gu.dgvData.Columns[i];
                    newCol.Tag = col.ColumnName;
                    // A column is read-only when its name is in AttrsNotAllowedToEdit, matched
                    // with ExtendedStringComparer(false). Read-only columns also get their own
                    // back color and tooltip.
                    newCol.ReadOnly = gv.gu.mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(col.ColumnName, new ExtendedStringComparer(false));
                    newCol.DefaultCellStyle.BackColor = newCol.ReadOnly ? FormBase.StringToColor("<<ReadOnlyColor>>") : newCol.DefaultCellStyle.BackColor;
                    newCol.ToolTipText += newCol.ReadOnly ? "<<ReadOnlyToolTip>>" : "<<EditableToolTip>>";
                    newCol.ToolTipText += gv.gu.mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(col.ColumnName, new ExtendedStringComparer(false)) ? "<<Dummy>>" : string.Empty;
                }
                // Other dialogs are refreshed only when at least one column was actually added,
                // not on every load.
                if (columnsAdded)
                {
                    gv.gu.RefreshColumnsInRespectiveDialogs();
                }
                foreach (DataRow row in data.Rows)
                {
                    string obj = string.Empty;
                    // With needConvert set, the key is the distinguished name that
                    // ADUtil.GetDNFromSamaccountname returns for the colName cell. Otherwise the
                    // ADCompareIdenitifier cell is used as is.
                    if (needConvert)
                    {
                        obj = ADUtil.GetDNFromSamaccountname(row[colName].ToString());
                    }
                    else
                    {
                        obj = row[ADCompareIdenitifier].ToString();
                    }
                    if (string.IsNullOrWhiteSpace(obj))
                    {
                        // there are some empty rows in advanced quer data sets, not sure why
                        continue;
                    }
                    else
                    {
                        gv.gu.formProgress.SetProgressText = "Processing " + (!needConvert ? row["name"] : row[ADCompareIdenitifier]);
                    }
                    // Keys persist in recordsToBeUpdted across calls, so a row is skipped if an
                    // earlier load or an earlier row of this table used the same key.
                    if (gv.gu.recordsToBeUpdted.Contains(obj, new ExtendedStringComparer(false)))
                    {
                        continue;
                    }
                    else
                    {
                        gv.gu.recordsToBeUpdted.Add(obj);
                    }
                    // Rows.Add returns the index of the new empty row, and every cell write below
                    // goes through it.
                    int num = gv.gu.dgvData.Rows.Add();
                    foreach (DataGridViewColumn column in gv.gu.dgvData.Columns)
                    {
                        if (column.Name == gv.gu.colResult.Name)
                        {
                            gv.gu.dgvData.Rows[num].Cells[column.Name].Value = "";
                        }
                        else if (column.Name == gv.gu.colDelete.Name)
                        {
                            gv.gu.dgvData.Rows[num].Cells[0].Value = Properties.Resources.Delete;
                        }
                        else if (column.Name == gv.gu.colEdit.Name)
                        {
                            gv.gu.dgvData.Rows[num].Cells[1].Value = Properties.Resources.edit;
                        }
                        else
                        {
                            string iv = string.Empty;
                            // Grid columns absent from the table, such as ones from earlier loads,
                            // get an empty string.
                            if (data.Columns.Contains(column.Name))
                            {
                                iv = row[column.Name].ToString();
                            }

                            string value = iv;
                            // When macros are not deferred, ResolveMacrosForRow sees the row as
                            // filled so far. Cells of columns later in grid order are still unset
                            // at that point.
                            if (gv.gu.mgmtSettings.UpdationSettings.ResolveMacroFinally)
                            {
                                gv.gu.dgvData.Rows[num].Cells[column.Name].Value = value;
                            }
                            else
                            {
                                gv.gu.dgvData.Rows[num].Cells[column.Name].Value = gv.gu.ResolveMacrosForRow(gv.gu.dgvData.Rows[num], column.Name, value);
                            }
                        }
                    }

                    // If the table gave no distinguished name, the row falls back to the key used
                    // for deduplication.
                    if (string.IsNullOrWhiteSpace(gv.gu.dgvData.Rows[num].Cells[gv.gu.distinguishedname.Name].FormattedValue.ToString()))
                    {
                        gv.gu.dgvData.Rows[num].Cells[gv.gu.distinguishedname.Name].Value = obj;
                    }
                    gv.gu.lblStatus.Text = "Rows Loaded : " + gv.gu.dgvData.RowCount;
                }
            }
        }

        private sealed partial class az
        {
            /// <summary>
            /// Holds only public references: an ay, an ax and a string, with no behavior of its
            /// own.
            /// </summary>
            public ay gx;
            public ax gy;
            public string obj;
        }
    }
}
