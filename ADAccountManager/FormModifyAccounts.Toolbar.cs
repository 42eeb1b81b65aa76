/*
 * Drives the toolbar of the account-modification grid. It fills the grid from picked objects,
 * picked groups, a picked scope or a CSV import, and opens the settings, attribute and macro
 * dialogs. It also removes, resets, exports and applies the grid's rows. Adding and updating run
 * on background workers while a modal progress form is shown, so each worker is started before
 * ShowDialog blocks the UI thread. The handlers share formProgress, mgmtSettings, processedCount,
 * recordsToBeUpdted and the grid's columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using CommonLibrary;
using IADMScheduler;

namespace ADAccountManager
{
    public partial class FormModifyAccounts : FormBase
    {
        #region Controls Events

        private void tsddbModes_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The case is chosen by the clicked item's position in the drop-down, so the menu
            // order must stay Object List, Directory Scope, Scope, CSV; the position is also kept
            // in Tag.
            int mode = this.tsddbModes.DropDownItems.IndexOf(e.ClickedItem);
            this.tsddbModes.Tag = mode;
            // Created before the switch because modes 0 to 2 show it after starting the worker;
            // the CSV mode never shows it.
            formProgress = new FormProgress(Messages.INITIALIZING_USER_LIST, false);
            ObjectType[] objTypes;
            FormObjectPicker frmAdObjPick;
            DialogResult dr;
            switch (mode)
            {
                case 0://Object List                                    
                    objTypes = new ObjectType[1];
                    objTypes[0] = objType;
                    frmAdObjPick = new FormObjectPicker(objTypes, true);

                    if (callChildDialog)
                        dr = ShowChildDialog(frmAdObjPick);
                    else
                        dr = frmAdObjPick.ShowDialog();

                    if (dr == DialogResult.OK)
                    {
                        // The worker gets the mode, the picked objects and a flag that is true
                        // only in this mode.
                        this.bgwAddRecords.RunWorkerAsync(new object[] { mode, frmAdObjPick.SelectedObjects, true });
                        // ShowDialog blocks until the progress form closes, which is why the
                        // worker has to be started on the line above.
                        formProgress.ShowDialog();
                    }
                    break;
                case 1://Directory Scope
                    // For organizational units this mode does nothing.
                    if (this.objType != ObjectType.OrganizationalUnit)
                    {
                        // Here the picker is limited to groups whatever objType is; the trailing
                        // flag is false.
                        objTypes = new ObjectType[1] { ObjectType.Group };

                        frmAdObjPick = new FormObjectPicker(objTypes, true);

                        if (callChildDialog)
                            dr = ShowChildDialog(frmAdObjPick);
                        else
                            dr = frmAdObjPick.ShowDialog();

                        if (dr == DialogResult.OK)
                        {
                            this.bgwAddRecords.RunWorkerAsync(new object[] { mode, frmAdObjPick.SelectedObjects, false });
                            formProgress.ShowDialog();
                        }
                    }
                    break;
                case 2://Scope

                    FormScopePicker frmScopePicker = new FormScopePicker();
                    if (callChildDialog)
                        dr = ShowChildDialog(frmScopePicker);
                    else
                        dr = frmScopePicker.ShowDialog();


                    if (dr == DialogResult.OK)
                    {
                        System.ComponentModel.BackgroundWorker bgw = this.bgwAddRecords;
                        // Same argument layout as the other modes, but the second element is the
                        // picked scope rather than a list of objects.
                        object[] args = { mode, frmScopePicker.SelectedScope, false };
                        bgw.RunWorkerAsync(args);
                        formProgress.ShowDialog();
                    }
                    break;
                case 3://CSV
                    ImportCSV();                    
                    break;
                default:
                    break;
            }
        }

        private void tsbAddRecords_Click(object sender, EventArgs e)
        {
            int index = Convert.ToInt32(this.tsddbModes.Tag.ToString());
        }

        private void tsddbRelatedConfig_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Same position-based dispatch as the modes drop-down: Settings, Attributes, Macros.
            int mode = this.tsddbRelatedConfig.DropDownItems.IndexOf(e.ClickedItem);
            switch (mode)
            {
                case 0://Settings
                    FormADMgmtSettings frmSettings = new FormADMgmtSettings();
                    DialogResult dr = frmSettings.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        // Settings are reloaded for the current domain only on OK, so later
                        // updates use what was saved.
                        this.mgmtSettings = ADMgmtSettings.Load(CurrentSettings.CurrentDomainName);
                    }
                    break;
                case 1://Attributes
                    FormAttrConfig frmAttrConfig = new FormAttrConfig(objType, false);
                    frmAttrConfig.ShowDialog();
                    break;
                case 2://Macros
                    FormMacros frmMacros = new FormMacros(false, false);
                    // The macros menu is rebuilt only when the macro dialog returns OK.
                    if (DialogResult.OK == frmMacros.ShowDialog())
                        InitializeMacrosMenu();
                    break;
                default:
                    break;
            }
        }

        private void tsbRemove_Click(object sender, EventArgs e)
        {
            // With no selection the user is not asked anything.
            if (this.dgvData.SelectedRows.Count <= 0)
                return;

            if (DialogResult.OK != MessageBox.Show(Messages.REMOVE_ALL_MODIFIED_RECORDS_QUERY, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                return;

            foreach (DataGridViewRow row in this.dgvData.SelectedRows)
            {
                this.dgvData.Rows.Remove(row);
            }
            // The status shows the rows left after removal.
            this.lblStatus.Text = Messages.TOTAL_RECORDS + this.dgvData.RowCount;
        }

        private void tsbReset_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == MessageBox.Show(Messages.RESET_RECORDS_QUERY, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
            {
                this.dgvData.Rows.Clear();
                // Columns from the last one down to index 4 are removed, keeping the first four;
                // with 7 columns, indexes 6, 5 and 4 go and 4 remain.
                int count = this.dgvData.Columns.Count - 1;
                while (count > 3)
                {
                    this.dgvData.Columns.RemoveAt(count);
                    count--;
                }
                // Restores the state an update changes: the processed count, the editing controls,
                // the edit and delete columns, the hidden result column and the pending-update
                // list.
                processedCount = 0;
                this.lblStatus.Text = string.Empty;
                ShowHideControls(true);
                colDelete.Visible = true;
                colEdit.Visible = true;
                colResult.Visible = false;
                recordsToBeUpdted.Clear();
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = Messages.CSV_FILE_FILTER;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = new DataTable();
                foreach (DataGridViewColumn col in this.dgvData.Columns)
                {
                    // Grid columns 0 and 1 are left out of the export; the same test is applied to
                    // cells below so values line up with these headers.
                    if (col.Index > 1)
                        dt.Columns.Add(col.HeaderText);
                }

                foreach (DataGridViewRow row in this.dgvData.Rows)
                {
                    // In the trial version only rows 0 and 1 are exported. At row 2 a message is
                    // shown and the loop stops, but the file is still written with those two rows.
                    bool b = IsTrialVersion && row.Index >= 2;
                    if (b)
                    {
                        MessageBox.Show(Messages.TRIAL_VERSION_EXCESS_OBJECTS, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }

                    List<string> data = new List<string>();
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.ColumnIndex > 1)
                        {
                            data.Add(Convert.ToString(cell.Value));
                        }
                    }
                    dt.Rows.Add(data.ToArray());
                }
                // The file is written even if the grid had no rows, giving just the header
                // columns.
                WelleTor.CSVUtil.CreateCsvFile(sfd.FileName, dt);
            }
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            // An update runs only after validation. Whether macros exist decides between a
            // two-step confirmation (resolve, then update) and a single update prompt.
            bool result = this.ValidationBeforeUpdate();
            if (result)
            {
                result = this.CheckMacroExistence();
                if (result)
                {
                    string resolveMacroFinallyMsg;
                    // The wording tells the user whether macros will be resolved now or at the
                    // end, following the ResolveMacroFinally setting.
                    if (this.mgmtSettings.UpdationSettings.ResolveMacroFinally)
                        resolveMacroFinallyMsg = Messages.RESOLVE_MACRO_FINALLY_MANUAL;
                    else
                        resolveMacroFinallyMsg = Messages.RESOLVE_MACRO_FINALLY_AUTO;

                    result = DialogResult.OK == MessageBox.Show(resolveMacroFinallyMsg, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (!result)
                        return;

                    // Macros are resolved in every row before the second prompt, so cancelling
                    // that prompt leaves the rows already resolved.
                    ResolveMacroForAllRows();

                    result = DialogResult.OK == MessageBox.Show(Messages.MACROS_RESOLVED_UPDATE_QUERY, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                }
                else
                {
                    result = DialogResult.OK == MessageBox.Show(Messages.UPDATE_RECORDS_QUERY, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                }

                if (result)
                {
                    // Shows per-row results and hides the editing controls; these stay hidden
                    // until reset.
                    this.colResult.Visible = true;
                    ShowHideControls(false);

                    formProgress = new FormProgress(Messages.PERFORMING_CHANGES, true);
                    // Started before the modal progress form, as in the add modes. On OK the form
                    // is disposed and Continue is offered.
                    this.bgwUpdate.RunWorkerAsync();
                    if (formProgress.ShowDialog() == DialogResult.OK)
                    {
                        formProgress.Dispose();
                        this.tsbContinue.Visible = true;
                    }
                }
            }
        }

        #endregion
    }
}
