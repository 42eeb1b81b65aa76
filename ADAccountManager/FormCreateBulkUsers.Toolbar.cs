/*
 * Handles the toolbar and grid events of the bulk account-creation form: opening settings,
 * attribute-config and macro dialogs, editing or deleting grid rows, resetting the grid, and
 * starting or resuming a creation run. A run starts in tsbCreate_Click. It validates the grid,
 * resolves macros on a separate click when they are found, then starts bgwCreate behind a modal
 * FormProgress. tsbContinue_Click restarts the same worker after a stop. ShowHideControls swaps
 * the editing buttons with the Continue button, and fields such as checkForMacroResolve,
 * processedCount and formProgress carry state between clicks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using CommonLibrary;
using GeneralLib;

namespace ADAccountManager
{
    public partial class FormCreateBulkUsers : FormBase
    {        
        private void tsddbRelatedConfig_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The switch uses the clicked item's position in the drop-down, so reordering the menu
            // items changes which dialog opens.
            int itemIndex = tsddbRelatedConfig.DropDownItems.IndexOf(e.ClickedItem);
            switch (itemIndex)
            {
                case 0:
                    FormADMgmtSettings settingsForm = new FormADMgmtSettings();
                    if (DialogResult.OK == settingsForm.ShowDialog())
                    {
                        // Settings are reloaded for the current domain only on OK, so mgmtSettings
                        // keeps its old values when the dialog is cancelled.
                        mgmtSettings = ADMgmtSettings.Load(CommonLibrary.CurrentSettings.CurrentDomainName);
                    }
                    break;

                case 1:
                case 2:
                    // Items 1 and 2 open the same attribute-config form, and the flag is true only
                    // for item 1.
                    FormAttrConfig tabConfigForm = new FormAttrConfig(objType, itemIndex == 1);
                    ShowChildDialog(tabConfigForm);
                    break;

                case 3:
                    FormMacros macros = new FormMacros(false, false);
                    if (DialogResult.OK == macros.ShowDialog())
                    {
                        // refresh the dropdown menu
                        InitializeMacrosMenu();
                    }
                    break;
            }
        }
        private void tsbCreate_Click(object sender, EventArgs e)
        {
            bool valCancelled;
            string result;

            valCancelled = !ValidationBeforeCreate();
            if (valCancelled) return;

            // While checkForMacroResolve is set, this click only resolves macros in every row,
            // after confirmation, and clears the flag. No accounts are created until a later
            // click.
            if (checkForMacroResolve)
            {
                valCancelled = (DialogResult.OK != MessageBox.Show(Strings.LoadMsg(UtilityGenerics.MsgStrId.SaveChangesConfirmationMsg), CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question));
                if (valCancelled)
                    return;

                ResolveMacroForAllRows();
                checkForMacroResolve = false;
                return;
            }

            // Found macros are resolved in the same way as above and end the click. When none are
            // found, the result set here is tested below.
            if (CheckMacroExistence(out result))
            {
                valCancelled = (DialogResult.OK != MessageBox.Show(Strings.LoadMsg(UtilityGenerics.MsgStrId.ContinueFormDataResetMsg), CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question));
                if (valCancelled)
                    return;

                ResolveMacroForAllRows();
                checkForMacroResolve = false;
                return;
            }

            // For users with a non-empty result, OK on the first prompt opens the password options
            // instead of creating. Otherwise a second confirmation must be accepted before
            // creation starts.
            if (objType == ObjectType.User && !string.IsNullOrEmpty(result))
            {
                if (DialogResult.OK == MessageBox.Show(Strings.LoadMsg(UtilityGenerics.MsgStrId.SetPasswordOptionsMsg), CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    tsbPwdOptions.PerformClick();
                    return;
                }

                valCancelled = (DialogResult.OK != MessageBox.Show(Strings.LoadMsg(UtilityGenerics.MsgStrId.ConfirmAccountCreationMsg), CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question));
                if (valCancelled)
                    return;
            }

            colResult.Visible = true;
            ShowHideControls(false);

            formProgress = new FormProgress(Strings.LoadMsg(UtilityGenerics.MsgStrId.FormProgressMsg), true);
            // The worker starts before the modal progress dialog is shown.
            bgwCreate.RunWorkerAsync();

            // Any result other than OK leaves the editing controls hidden, with Continue shown and
            // enabled by ShowHideControls(false). Only OK cancels the worker.
            if (DialogResult.OK != formProgress.ShowDialog()) return;

            bgwCreate.CancelAsync();
            formProgress.Close();
            // allow continuing from where it stopped
            tsbContinue.Enabled = true;
        }
        private void ShowHideControls(bool show)
        {
            tsbSelectScope.Visible = show;
            tstbScope.Visible = show;
            tsbRemove.Visible = show;
            tsddbColumns.Visible = show;
            tsddbModes.Visible = show;
            tsddbRelatedConfig.Visible = show;
            tsbCreate.Visible = show;
            tsbPwdOptions.Visible = show;
            // Continue is shown and enabled exactly when the editing buttons are hidden, and
            // hidden and disabled when they are shown.
            tsbContinue.Visible = tsbContinue.Enabled = !show;
        }
        private void tsbContinue_Click(object sender, EventArgs e)
        {
            bool valCancelled;
            // Disabled while the resumed run is in progress, and re-enabled below only when the
            // progress dialog returns OK.
            tsbContinue.Enabled = false;
            formProgress = new FormProgress(Strings.LoadMsg(UtilityGenerics.MsgStrId.FormProgressMsg), true);
            bgwCreate.RunWorkerAsync();

            // On OK the worker is cancelled and the editing buttons return. Create stays hidden
            // and Continue stays available, so the run can only be resumed.
            valCancelled = (DialogResult.OK != ShowChildDialog(formProgress));
            if (valCancelled)
                return;

            bgwCreate.CancelAsync();
            formProgress.Close();
            ShowHideControls(true);
            tsbCreate.Visible = false;
            tsbContinue.Visible = tsbContinue.Enabled = true;
        }
        private void tsmImportCSV_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripDropDownItem senderMenuItem = sender as ToolStripDropDownItem;
            // Each time the drop-down opens, its text is coloured with the theme's selected-button
            // back colour.
            senderMenuItem.DropDown.ForeColor = themeManager.MenuButtonSelectedBackColor;
        }
        private void tsddbColumns_DropDownOpening(object sender, EventArgs e)
        {
            // Column options are built on the first opening instead of when the form loads.
            if (false == colOptionsLoaded)
                InitializeColumnOptions();
        }
        private void tsddbModes_DropDownOpening(object sender, EventArgs e)
        {
            if (false == modeOptionsLoaded)
                InitializeModes();
        }
        private void LoadTemplateWithRowValues(ADPropertiesTemplate temp, int rowIndex)
        {
            Dictionary<string, string> propValues = new Dictionary<string, string>();
            // Values are keyed by lower-cased column name, and null cells become empty strings.
            // Two columns whose names differ only in case share one key, and the later column
            // wins.
            foreach (DataGridViewCell cell in dgvData.Rows[rowIndex].Cells)
            {
                propValues[cell.OwningColumn.Name.ToLower()] = cell.Value == null ? string.Empty : cell.Value.ToString();
            }

            // Parameters match columns case-insensitively: a column "Mail" fills a parameter whose
            // LdapName is "mail". Parameters with no matching column get an empty string, which
            // replaces the template's loaded value.
            foreach (ADPropertiesTabConfig tab in temp.AdPropertyTabs)
                foreach (ADPropertyParameters param in tab.AdPropertyParams)
                    param.Value = propValues.ContainsKey(param.LdapName.ToLower()) ? propValues[param.LdapName.ToLower()] : string.Empty;
        }
        private void dgvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ADPropertiesTemplate temp;
            FormProperties propForm;
            // Header clicks (row index -1) and the new-row placeholder are ignored.
            if (e.RowIndex < 0 || dgvData.Rows[e.RowIndex].IsNewRow) return;

            if (e.ColumnIndex == 0) //delete
            {
                if (DialogResult.Yes != MessageBox.Show(Strings.LoadMsg(UtilityGenerics.MsgStrId.RowRemovalConfirmation), CommonVariables.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return; //user doesnt want to remove the row
                dgvData.Rows.RemoveAt(e.RowIndex);
                lblStatus.Text = string.Concat(Strings.LoadMsg(UtilityGenerics.MsgStrId.NumberOfEntries), dgvData.RowCount);
            }
            else if (e.ColumnIndex == 1)//edit
            {
                // A fresh template is loaded on each edit, so no values from earlier edits carry
                // over before the row values are copied in.
                temp = ADPropertiesTemplate.Load(objType, false, false, CommonLibrary.CurrentSettings.CurrentDomainName); // to load default values
                LoadTemplateWithRowValues(temp, e.RowIndex);

                propForm = new FormProperties(temp, PropertyWindowMode.SingleObjectView);
                
                if (DialogResult.OK != ShowChildDialog(propForm))
                    return;

                // Only after OK are the edited attributes added back as grid columns, together
                // with the form's overwrite choice.
                AddAdvancedPropColumns(propForm.GetAttributesAsTemplate(), propForm.OverWriteExistingColumns, true); // to add advanced properties values if any
            }
        }
        private void tsbReset_Click(object sender, EventArgs e)
        {
            bool valCancelled;

            valCancelled = (DialogResult.OK != MessageBox.Show(Strings.LoadMsg(UtilityGenerics.MsgStrId.AdvSettingsClearedMsg), CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning));
            if (valCancelled)
                return;

            dgvData.Rows.Clear();

            // Counts down so the remaining indexes stay valid while columns are removed. With 7
            // columns, indexes 6, 5, 4 and 3 go and the first three stay.
            for (int i = dgvData.ColumnCount - 1; i > 2; i--)
                dgvData.Columns.RemoveAt(i);

            RefreshColumnsInRespectiveDialogs();
            dgvData.Columns.Add("", "");

            // The processed count returns to zero, so the next run starts from the first row's
            // count.
            processedCount = 0;
            tstbScope.Text = string.Empty;
            ShowHideControls(true);
            lblStatus.Text = string.Empty;

            // Restores the editing layout, the reverse of tsbCreate_Click: delete and edit are
            // shown and the result column is hidden.
            colDelete.Visible = true;
            colEdit.Visible = true;
            colResult.Visible = false;
        }
    }
}
