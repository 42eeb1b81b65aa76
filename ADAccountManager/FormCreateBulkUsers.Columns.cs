#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using CommonLibrary;
using HelperUtil;

using ADAccountManager.Properties;

#endregion

namespace ADAccountManager
{
    /// <summary>
    /// Form class to create users from an Excel spreadsheet
    /// </summary>
    public partial class FormCreateBulkUsers : FormBase
    {
        /// <summary>
        /// Resolve the macros used for each row
        /// </summary>
        /// <param name="row">Row of grid</param>
        /// <param name="ldapColName">Ldap column</param>
        /// <param name="macroVal">Macro value</param>
        /// <returns>Any resolved macros for each row</returns>
        private string ResolveMacrosForRow(DataGridViewRow row, string ldapColName, string macroVal)
        {
            string retVal = macroVal, replaceWith, ic, colName;
            IList<int> fci, ici;

            // Tokens like <col> become this row's value in that column, and <&> becomes a value
            // from GetUniqueMacroValue. Tokens naming no column are replaced with an empty string.
            if (macroVal.Contains("<") && macroVal.Contains(">"))
            {
                fci = new List<int>();
                // fci collects the position of every '<'.
                MatchCollection fcollection = Regex.Matches(macroVal, "<");
                foreach (Match m in fcollection)
                {
                    fci.Add(m.Index);
                }

                ici = new List<int>();
                // ici collects the position of the character before each '>', unless that
                // character is '<' or '>', so "<>" never closes a token.
                MatchCollection icollection = Regex.Matches(macroVal, "[^<>]>");
                foreach (Match m in icollection)
                {
                    ici.Add(m.Index);
                }

                // Tokens are paired by order. If there are no tokens or the counts differ (for
                // example a stray '<'), the value is returned unchanged.
                if (fci.Count > 0 && fci.Count == ici.Count)
                {
                    int i = 0;
                    foreach (int start in fci)
                    {
                        // Length is the closing index + 2 − start. In "a<cn>b", '<' is at 1 and
                        // the match "n>" is at 3, giving 3+2−1 = 4, which is "<cn>".
                        ic = macroVal.Substring(start, ici[i] + 2 - start);
                        replaceWith = String.Empty;
                        colName = ic.TrimStart('<').TrimEnd('>');

                        if (row.DataGridView.Columns.Contains(colName.ToLower()))
                        {
                            object cellVal = row.Cells[colName].Value;
                            replaceWith = (cellVal ?? String.Empty).ToString();
                        }
                        // & is a special character
                        else if (colName.Equals("&", StringComparison.InvariantCultureIgnoreCase))
                        {
                            replaceWith = GetUniqueMacroValue();
                            // Each <&> token adds at least 50 ms to the call.
                            Thread.Sleep(50);
                        }

                        // Replace substitutes every occurrence of the token at once, so repeated
                        // <&> tokens in one value all get the same generated value.
                        retVal = retVal.Replace(ic, replaceWith);
                        i++;
                    }

                    // The default is applied only when the whole resolved result is empty.
                    if (mgmtSettings != null && mgmtSettings.CreationSettings.UseDefOnEmptyMacro)
                    {
                        if (String.IsNullOrEmpty(retVal))
                        {
                            retVal = mgmtSettings.CreationSettings.DefMacroVal;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Handles the logic for what to do when the user clicks OK on the Add/Remove
        /// columns dialog
        /// </summary>
        /// <param name="arg">Object that is the dialog</param>
        private void OKClickedAddRemoveCols(object arg)
        {
            FormAddRemoveColADObjUpdate dlg = (FormAddRemoveColADObjUpdate)arg;

            ADObjectUpdateAttributePars pars;
            int indexVal;

            // Adding and removing are handled separately; the add path returns before any removal.
            if (dlg.IsAddSelected)
            {
                pars = dlg.NewColumnsPars;

                // add the column if it is not there yet
                if (!dgvData.Columns.Contains(pars.LdapName.ToLower()))
                {
                    AddColumnToGrid(pars.LdapName, pars.DisplayName);
                    RefreshColumnsInRespectiveDialogs();
                }

                // fill in the values and, if the indexes are allowed, number them too
                indexVal = pars.StartingIndex;
                // Every row is overwritten. With StartingIndex 1 and Step 1, the rows are numbered
                // 1, 2, 3 and so on.
                foreach (DataGridViewRow dgvr in dgvData.Rows)
                {
                    dgvr.Cells[pars.LdapName].Value = 
                        String.Format(Resources.ADObjMgmt_MultipleEditValueTemplate,
                            pars.PrefixIndexing ? indexVal.ToString() : String.Empty,
                            pars.Value,
                            pars.SuffixIndexing ? indexVal.ToString() : String.Empty);

                    indexVal += pars.Step;
                }

                return;
            }

            // handle the removed columns
            foreach (string rcol in dlg.RemovedColumns)
            {
                dgvData.Columns.Remove(rcol);
            }

            if (dlg.RemovedColumns.Count > 0)
            {
                RefreshColumnsInRespectiveDialogs();
            }

            foreach (KeyValuePair<string, string> kvp in dlg.UpdatedColumns)
            {
                dgvData.Columns[kvp.Key].HeaderText = kvp.Value;
            }
            // Cleared so the same removals are not applied again if the dialog is reused.
            dlg.RemovedColumns.Clear();
        }

        /// <summary>
        /// Collects the user editable columns for the Add/Remove columns dialog
        /// </summary>
        private void AddRemoveColumns()
        {
            Dictionary<string, string> colDict = new Dictionary<string, string>();
            foreach (DataGridViewColumn column in dgvData.Columns)
            {
                // Column 0 and the "homedir path" column are left out.
                if (column.Index <= 0
                    || String.Equals(column.Name, "homedir path", StringComparison.InvariantCultureIgnoreCase))
                {
                    continue;
                }

                colDict[column.Name] = column.HeaderText;
            }
        }

        /// <summary>
        /// Opens up the macro context menu when user selects an editing control that is a cell
        /// and not the header
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">EventArgs that has event data</param>
        private void dgvData_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            WindowUtils.SetMacroMenu(e.Control, cmsMacros);
        }

        /// <summary>
        /// Handles the Click event of the cmsMacros control.
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">EventArgs that has event data</param>
        private void cmsMacros_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // cmsMacros.Tag must hold the TextBox being edited. Any selected text is replaced by
            // the macro.
            TextBox curbox = cmsMacros.Tag as TextBox;
            int sel = curbox.SelectionStart;
            if (curbox.SelectionLength > 0)
            {
                curbox.Text = curbox.Text.Remove(sel, curbox.SelectionLength);
            }

            curbox.Text = curbox.Text.Insert(sel, e.ClickedItem.Tag.ToString());
        }

        /// <summary>
        /// Handles the Click event of the tsddbTabView control.
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">EventArgs that has event data</param>
        private void tsddbTabView_Click(object sender, EventArgs e)
        {
            tsddbTabView.Checked = !tsddbTabView.Checked;
            dgvData.AutoSizeColumnsMode = tsddbTabView.Checked 
                ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.AllCells;
        }

        /// <summary>
        /// Handler for Select scope button click
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">EventArgs that has event data</param>
        private void tsbSelectScope_Click(object sender, EventArgs e)
        {
            FormScopePicker dlg = new FormScopePicker();
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                tstbScope.Text = dlg.SelectedScope;
            }
        }
        
        /// <summary>
        /// Returns the non user editable columns
        /// </summary>
        /// <returns>Currently displayed default columns</returns>
        private Dictionary<string, string> GetGridColumns()
        {
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            // Returns only columns whose index is above 2, or above 3 for contacts.
            int defCount = objType == ObjectType.Contact ? 3 : 2;
            foreach (DataGridViewColumn col in dgvData.Columns)
            {
                if (col.Index > defCount)
                {
                    retVal[col.Name] = col.HeaderText;
                }
            }

            return retVal;
        }
    }
}
