/*
 * Fills angle-bracket placeholders in text with cell values from a grid row, and handles the
 * form's action, add-objects and options buttons. The add-objects handler fills dgvData and the
 * data dictionary. The action handler then either passes data's keys to a report form or runs
 * bgwAction behind a modal progress dialog. The options handler builds its dropdown menus once,
 * and their OK callbacks write options back into this form. adAction and objectType, set elsewhere
 * on the form, decide which path each handler takes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;
using System.DirectoryServices;
using CommonLibrary;
using GeneralLib;
using HelperUtil;

namespace ADAccountManager
{
    /// <summary>
    /// Class to handle move, reset, mail, delete actions.
    /// </summary>
    public partial class FormActions : FormBase
    {
        /// <summary>
        /// Replaces &lt;Macro&gt; sections of the given text with the
        /// macro value from the ad result table.
        /// Returns the given text string with macros filled in.
        /// </summary>
        private string ResolveMacrosForRow(DataGridViewRow row, string ldapColName, string macroVal)
        {
            string column, colVal, ret;
            List<int> defaultMarkerLocs, closeMarkerLocs;
            MatchCollection matches;

            ret = macroVal;
            // Text without both bracket characters cannot hold a placeholder, so it is returned
            // unchanged.
            if (!macroVal.Contains(@"<") || !macroVal.Contains(@">"))
                return ret;

            defaultMarkerLocs = new List<int>();
            // Finds where the column name starts inside each "<name:" or "<name>" token. Each
            // match index is the first character after the '<'.
            matches = Regex.Matches(macroVal, @"(?<=<)" + ldapColName + @"((?=:)(?=:)|(?=:)|(?=>))");

            //get starting indexes of macros and close markers
            foreach (Match match in matches)
            {
                defaultMarkerLocs.Add(match.Index);
            }
            closeMarkerLocs = new List<int>();
            // Matches the ':' and default text up to '>', and only after a colon. So "<cn>" gives
            // one start but no colon match, and the count check below returns the text unchanged.
            matches = Regex.Matches(macroVal, @"(?<=" + ldapColName + @"):[^:>]*(?=>)");
            foreach (Match match in matches)
            {
                closeMarkerLocs.Add(match.Index);
            }

            if (defaultMarkerLocs.Count <= 0)
                return ret;

            // Starts and colons are paired by position, so unequal counts mean the tokens cannot
            // be matched up safely.
            if (closeMarkerLocs.Count != defaultMarkerLocs.Count)
                return ret;

            //get strings
            int i = 0;
            foreach (int start in defaultMarkerLocs)
            {
                // Takes the whole token including both brackets. For "Hi <cn:Bob>!", start is 4,
                // the colon is at 6 and '>' at 10, so Substring(3, 8) gives "<cn:Bob>".
                string ldapColumnToProcess = macroVal.Substring(start - 1, macroVal.IndexOf('>', closeMarkerLocs[i]) + 2 - start);
                colVal = string.Empty;
                // Text between the start and the colon, "cn" in the example, which is looked up as
                // a grid column name.
                column = macroVal.Substring(start, closeMarkerLocs[i] - start);
                if (row.DataGridView.Columns.Contains(column))
                    colVal = Convert.ToString(row.Cells[column].Value);
                // An absent column or an empty cell falls back to the text after the colon, "Bob"
                // in the example.
                if (string.IsNullOrEmpty(colVal))
                    colVal = macroVal.Substring(closeMarkerLocs[i] + 1, macroVal.IndexOf('>', closeMarkerLocs[i]) - closeMarkerLocs[i] - 1);

                //replace expression with actual value
                ret = ret.Replace(ldapColumnToProcess, colVal);
                i++;
            }

            // Only a result that is wholly empty is replaced by the configured default value.
            if (!string.IsNullOrEmpty(ret))
                return ret;

            // With no settings object, or with the option turned off, the empty string is
            // returned.
            if (null == mgmtSettings || false == mgmtSettings.CreationSettings.UseDefOnEmptyMacro)
                return ret;

            ret = mgmtSettings.CreationSettings.DefMacroVal;
            return ret;
        }

        #region Event Handlers

        #region Action buttons' event handlers
        /// <summary>
        /// Button action handler
        /// </summary>
        private void btnAction_Click(object sender, EventArgs e)
        {
            if (!this.ValidateInputs())
                return;

            // These actions are carried out by a report form built from the selected object keys,
            // not by the background worker.
            if (adAction == ADAction.Modify || adAction == ADAction.Properties || adAction == ADAction.Permissions)
            {
                new FormReport(objectType, data.Keys.ToList()).DoAction(adAction);
                return;
            }

            this.bgwAction.RunWorkerAsync();
            this.gbMail.Enabled = false;
            this.gbMove.Enabled = false;
            this.gbReset.Enabled = false;
            this.btnAction.Enabled = false;
            // The result column is hidden when creating new objects and shown for every other
            // action.
            dgvData.Columns[colResult.Index].Visible = !(adAction == ADAction.New);
            pnlTopLeft.Enabled = false;

            // ShowDialog blocks until the progress form closes. Only an OK result while the worker
            // is still busy leads to cancellation.
            if (formProgress.ShowDialog(this) != DialogResult.OK)
                return;

            if (!this.bgwAction.IsBusy)
                return;

            this.bgwAction.CancelAsync();
            this.btnAction.Enabled = true;
            // After a cancel the button stays enabled but is relabelled, and the controls disabled
            // above stay disabled.
            this.btnAction.Text = @"Close";
        }

        /// <summary>
        /// Add an object btnAddObjects event handler
        /// </summary>
        private void btnAddObjs_Click(object sender, EventArgs e)
        {
            // Creates the dictionary on first use, so later duplicate checks have something to
            // read.
            if (null == data)
            {
                data = new Dictionary<string, string>();
            }
            if (ADAction.Restore == adAction)
            {
                FormDeletedObjectPicker formDeletedObjectPicker = new FormDeletedObjectPicker(objectType);
                if (DialogResult.OK != formDeletedObjectPicker.ShowDialog())
                    return;

                foreach (string str in formDeletedObjectPicker.SelectedRecords)
                {
                    // Each deleted-object record is split on ", " into grid cells. An empty first
                    // cell is inserted for the target action column.
                    List<string> keyValuePair = str.Split(new string[] { ", " }, StringSplitOptions.None).ToList();
                    keyValuePair.Insert(0, string.Empty);                                 //target action
                    // Appends one more cell holding the first field again, cut before ", $" when
                    // that sequence occurs.
                    keyValuePair.Add((keyValuePair[1].Contains(", $")) ? keyValuePair[1].Split(new string[] { ", $" }, StringSplitOptions.None)[0] : keyValuePair[1]);
                    dgvData.Rows.Add(keyValuePair.ToArray());
                }
            }
            else
            {
                ObjectType[] items;
                if (objectType == ObjectType.Computer)
                {
                    items = new ObjectType[] { ObjectType.Computer };
                }
                else
                {
                    // Distinct drops the repeat when objectType is already User,
                    // OrganizationalUnit or Container.
                    items = new ObjectType[] { objectType, ObjectType.User, ObjectType.OrganizationalUnit, ObjectType.Container }.Distinct().ToArray();
                }
                FormObjectPicker formObjectPicker = new FormObjectPicker(items, true);
                if (DialogResult.OK != formObjectPicker.ShowDialog(this))
                    return;

                foreach (string str in formObjectPicker.SelectedObjects)
                {
                    // Skips objects already in data, so a path is never listed twice.
                    if (data.ContainsKey(str))
                        continue;

                    dgvData.Rows.Add(new object[] { str, string.Empty });
                    data[str] = string.Empty;
                }
            }
        }
        #endregion

        #endregion

        private void btnBasicOptions_Click(object sender, EventArgs e)
        {
        }

        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            // The dropdown hosts are built only on the first click. After that tsmiCols already
            // has items and the same controls are reused.
            if (!this.tsmiCols.HasDropDownItems)
            {
                FormCreateUserBasic formCreateUserBasic = new FormCreateUserBasic();
                formCreateUserBasic.okClicked = new OKClicked(this.OKClickedBasicOptions);
                ToolStripControlHost ctrlHost = new ToolStripControlHost(formCreateUserBasic);
                this.tsmiBasicOptions.DropDownItems.Add(ctrlHost);
                ToolStripControlHost ctrlHost1;
                FormAddRemoveColADObjUpdate formAddRemoveColADObjUpdate = new FormAddRemoveColADObjUpdate(new Dictionary<string, string> { }, objectType, false);
                ctrlHost1 = new ToolStripControlHost(formAddRemoveColADObjUpdate);
                // Keeps the column dialog's refresh method so the form can ask it to reload its
                // columns later.
                this.refreshAddRemoveDlg = new RefreshTableColumns(formAddRemoveColADObjUpdate.RefreshColumns);
                formAddRemoveColADObjUpdate.okClicked = new OKClicked(this.OKClickedAddRemoveCols);
                this.tsmiCols.DropDownItems.Add(ctrlHost1);
            }
            this.cmsModifyOptions.Show(Control.MousePosition);
        }

        private void OKClickedBasicOptions(object arg)
        {
            // The cast throws InvalidCastException if the callback passes any other type.
            this.basicOptions = (CreateUserBasicOptions)arg;
        }
    }
}
