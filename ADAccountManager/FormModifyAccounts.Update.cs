/*
 * Writes the edited rows of the account grid back to the directory after resolving placeholders in
 * their cells. ResolveMacrosForRow replaces each <attribute> placeholder in a cell with a value
 * from the same row or from the account in the directory, and ResolveMacroForAllRows applies it to
 * every attribute cell. bgwUpdate_DoWork runs on the background worker. For each row it builds a
 * dictionary from the filled attribute cells and passes it, with the row's distinguished name, to
 * ADObjectCreationUtil.UpdateObject, marshalling each grid and progress change to the UI thread.
 * processedCount is shared state that sets where a run starts, so a cancelled run resumes at the
 * next unprocessed row.
 */
#region Imports. . .
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Linq;
using System.Windows.Forms;

using HelperUtil;
using CommonLibrary;
using System.Text.RegularExpressions;


#endregion

namespace ADAccountManager
{
    public partial class FormModifyAccounts : FormBase
    {
        #region Events
        #region bgwUpdate_DoWork.
        private void bgwUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Settings are loaded once per run for the current domain, and their AttrUpdationMode
            // applies to every row's update.
            CommonLibrary.ADMgmtSettings updateSettings = CommonLibrary.ADMgmtSettings.Load(CommonLibrary.CurrentSettings.CurrentDomainName);

            // Controls may only be touched on the UI thread, so every grid, label and progress
            // change inside this worker method goes through Invoke.
            Invoke(new MethodInvoker(() =>
            {
                formProgress.SetProgressMax = dgvData.RowCount;
            }));

            // Starting at processedCount instead of 0 lets a run that was cancelled earlier
            // continue without updating the same rows again.
            for (int rowIndex = processedCount; rowIndex < dgvData.RowCount; rowIndex++)
            {
                // In the trial version a run stops once the index reaches 2, so a run starting at
                // 0 updates only rows 0 and 1.
                if (FormBase.IsTrialVersion && rowIndex >= 2)
                {
                    Invoke(new EventHandler(OnTrialLimitReached));
                    break;
                }

                if (bgwUpdate.CancellationPending)
                    break;

                DataGridViewRow row = dgvData.Rows[rowIndex];

                Dictionary<string, object> LDAP_AttDict = new Dictionary<string, object>();
                foreach (DataGridViewCell dc in row.Cells)
                {
                    // Columns 0 to 3 are not sent as attributes, and column 3 supplies the
                    // distinguished name below. Empty cells are not sent at all.
                    if (dc.ColumnIndex > 3 && !string.IsNullOrEmpty(dc.Value + ""))
                        LDAP_AttDict[dc.OwningColumn.Name + ""] = dc.Value;
                }

                var result = ADObjectCreationUtil.UpdateObject(row.Cells[3].Value.ToString(), LDAP_AttDict, updateSettings.UpdationSettings.AttrUpdationMode, CommonLibrary.CurrentSettings.CurrentScope);

                // processedCount only advances here, after a row's update has returned, so a
                // cancel never skips an unfinished row.
                Invoke(new MethodInvoker(() =>
                {
                    dgvData.FirstDisplayedScrollingRowIndex = row.Index;
                    row.Cells[colResult.Name].Value = result;
                    processedCount += 1;
                    formProgress.UpdateProgress();
                }));
            }

            // On cancel the progress form stays open and the edit and delete columns stay visible,
            // because this branch returns before the completion block.
            if (bgwUpdate.CancellationPending)
            {
                Invoke(new MethodInvoker(() =>
                {
                    lblStatus.Text = string.Format("", processedCount);
                }));
                return;
            }

            Invoke(new MethodInvoker(() =>
            {
                formProgress.Close();
                lblStatus.Text = "";
                colDelete.Visible = false;
                colEdit.Visible = false;
            }));
        }
        #endregion

        #region ResolveMacroForAllRows.
        private void ResolveMacroForAllRows()
        {
            // Cells are resolved left to right and each cell is overwritten in place. A macro that
            // names a column to its left therefore reads that column's already resolved value,
            // while one naming a column to its right reads the raw text.
            foreach (DataGridViewRow row in dgvData.Rows)
            {
                foreach (DataGridViewCell dc in row.Cells)
                {
                    if (dc.ColumnIndex > 3)
                        dc.Value = ResolveMacrosForRow(row, dc.OwningColumn.Name + "", dc.Value + "");
                }
            }
        }
        #endregion

        #region ResolveMacrosForRow.
        private string ResolveMacrosForRow(DataGridViewRow row, string ldapColName, string macroVal)
        {
            string replacedTemplate = macroVal;

            if (!macroVal.Contains("") || !macroVal.Contains(""))
                return replacedTemplate;

            // Each match marks where a macro's opening '<' stands.
            string regExStr = @"\<([^\<\>]+)\>";
            List<int> indexOpen = new List<int>();
            List<int> indexClose = new List<int>();
            foreach (Match mt in Regex.Matches(macroVal, regExStr))
            {
                indexOpen.Add(mt.Index);
            }

            // This match starts one character before each '>'. For "<cn>x" the open index is 0 and
            // the close index is 2.
            regExStr = @"[^\<\>]\>";
            foreach (Match mt in Regex.Matches(macroVal, regExStr))
            {
                indexClose.Add(mt.Index);
            }


            // Openings and closings are paired in order, so a stray '>' makes the counts differ
            // and the text is returned unchanged.
            if (indexOpen.Count > 0 && indexOpen.Count == indexClose.Count)
            {
                int macroIndex = 0;
                foreach (int idx in indexOpen)
                {
                    // Length is the close index + 2 − the open index. For "<cn>x" that is 2 + 2 −
                    // 0 = 4, which gives "<cn>".
                    string selectedMacroLdap = macroVal.Substring(idx, (indexClose[macroIndex] + 2) - idx);

                    string ldapValue = string.Empty;

                    string ldapAttrName = selectedMacroLdap.TrimStart('<').TrimEnd('>');

                    MacroResolveMode macroMode = mgmtSettings.UpdationSettings.MacroMode;

                    // The table modes read the row's column first, and the AD modes read the
                    // directory account first. The Optional variants fall back to the other source
                    // when the first one yields nothing.
                    switch (macroMode)
                    {
                        case MacroResolveMode.TableAlways:
                        case MacroResolveMode.TableOptional:
                            if (row.DataGridView.Columns.Contains(ldapAttrName))
                                ldapValue = row.Cells[ldapAttrName].Value + "";
                            // When the column gives no value, take it from the account itself
                            if (string.IsNullOrEmpty(ldapValue) && macroMode == MacroResolveMode.TableOptional)
                                ldapValue = ADObjectCreationUtil.GetAttributeValue(row.Cells[distinguishedname.Name].Value.ToString(), ldapAttrName);
                            break;
                        case MacroResolveMode.ADAlways:
                            ldapValue = ADObjectCreationUtil.GetAttributeValue(row.Cells[distinguishedname.Name].Value.ToString(), ldapAttrName);
                            break;
                        case MacroResolveMode.ADOptional:
                            ldapValue = ADObjectCreationUtil.GetAttributeValue(row.Cells[distinguishedname.Name].Value.ToString(), ldapAttrName);
                            if (string.IsNullOrEmpty(ldapValue) && row.DataGridView.Columns.Contains(ldapAttrName))
                                ldapValue = row.Cells[ldapAttrName].Value + "";
                            break;
                        default:
                            break;
                    }

                    // Replace swaps every occurrence of the same macro text, so a repeated
                    // placeholder is resolved by its first pass.
                    replacedTemplate = replacedTemplate.Replace(selectedMacroLdap, ldapValue);

                    macroIndex++;
                }
            }
            else
            {
                return replacedTemplate;
            }

            // The default applies only when the whole resolved text is empty, not when a single
            // macro resolves to nothing inside other text.
            if (string.IsNullOrEmpty(replacedTemplate) && mgmtSettings != null && mgmtSettings.UpdationSettings.UseDefOnEmptyMacro)
            {
                replacedTemplate = mgmtSettings.UpdationSettings.DefMacroVal;
            }

            return replacedTemplate;
        }
        #endregion
        #endregion

        #region ValidationBeforeUpdate.
        private bool ValidationBeforeUpdate()
        {
            bool flgValidationStatus = true;

            // An empty grid shows an error and returns false. Otherwise the method returns true.
            if (dgvData.Rows.Count == 0)
            {
                MessageBox.Show("No data to update. First filter your data, by using Preview", CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return flgValidationStatus;
        }
        #endregion
    }
}
