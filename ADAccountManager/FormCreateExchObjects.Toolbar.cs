/*
 * Toolbar handlers for a grid-based bulk creation form. They retarget a grid column to another
 * attribute, remove rows, export the grid to a file, and open option and configuration dialogs.
 * The create flow runs a background worker behind a modal progress dialog. The handlers share the
 * form's grid (dgvData), mgmtSettings, basicOptions, objType, formProgress and the
 * checkForMacroResolve flag, which makes Create a two-click action when macros are still
 * unresolved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CommonLibrary;
using GeneralLib;
using HelperUtil;

namespace ADAccountManager
{
    /// <summary>
    /// Option to create bulk mail/cal/DL
    /// </summary>
    public partial class FormCreateExchObjects : FormBase
    {
        #region "Set/Edit" mode

        /// <summary>
        /// Change one column of the grid
        /// </summary>
        private void OKClickedChangeColumn(Object arg)
        {
            // arg must be a FormCloneColumns; the column to change is found by its
            // CloningAttribute name.
            FormCloneColumns frmcolumns = arg as FormCloneColumns;

            Dictionary<string, string> dictAttrLDAPName = GetGridColumns();

            DataGridViewColumn column = dgvData.Columns[frmcolumns.CloningAttribute];
            // For example, display name "Title" and attribute "title" give the header "Title
            // (title)"; renaming the column means later lookups by name must use the new
            // attribute.
            column.HeaderText = string.Format("{0} ({1})", frmcolumns.AttrDisplayName, frmcolumns.NewAttribute);
            column.Name = frmcolumns.NewAttribute;

            // The column becomes read-only when the new attribute is in the not-allowed list of
            // the current management settings.
            column.ReadOnly = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(frmcolumns.NewAttribute,
                                new ExtendedStringComparer(false));

            column.DefaultCellStyle.BackColor = column.ReadOnly ? Color.FromName("LightGray") : column.DefaultCellStyle.BackColor;
            // The suffix is appended to the existing tooltip text instead of replacing it.
            column.ToolTipText = column.ToolTipText + (column.ReadOnly ? " (read-only)" : " (editable)");

            column.ToolTipText = column.ToolTipText + (mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(frmcolumns.NewAttribute,
                                new ExtendedStringComparer(false)) ? " (macro allowed)" : string.Empty);

            // Tag also carries the attribute name, so code reading Tag sees the new attribute.
            column.Tag = frmcolumns.NewAttribute;

            // Other open dialogs are refreshed so they list the renamed column.
            RefreshColumnsInRespectiveDialogs();
        }

        /// <summary>
        /// Change only the basic options
        /// </summary>
        private void OKClickedBasicOptions(Object arg)
        {
            basicOptions = (HelperUtil.CreateUserBasicOptions)arg;
        }

        /// <summary>
        /// Remove selected rows
        /// </summary>
        private void tsbRemove_Click(object sender, EventArgs e)
        {
            // With no selected rows, no confirmation is shown and nothing changes.
            if (dgvData.SelectedRows.Count <= 0)
                return;

            Boolean rs = true;

            rs = (DialogResult.OK == MessageBox.Show(Messages.SureConfirmation, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question));
            if (rs == false)
                return;

            foreach (DataGridViewRow selRow in dgvData.SelectedRows)
            {
                dgvData.Rows.Remove(selRow);
            }

            // The status label shows the row count left after removal.
            lblStatus.Text = Constants.DataCount + dgvData.RowCount;
        }

        /// <summary>
        /// Open a config dialog to the type of dialog
        /// </summary>
        private void tsbPwdOptions_Click(object sender, EventArgs e)
        {
            // Only mailboxes have a case here; for any other object type the button does nothing.
            switch (this.objType)
            {
                case ObjectType.Exch_MailBox:
                    // Only for Mailbox, users can set basic options (password options)
                    FormCreateUserBasic frmBasic = new FormCreateUserBasic();
                    // The result of the modal form is cast to CreateUserBasicOptions and replaces
                    // the stored options.
                    this.basicOptions = (HelperUtil.CreateUserBasicOptions)OpenModelFormAndShowResult(frmBasic);
                    break;
            }
        }

        /// <summary>
        /// Save the current grid to a Excel file.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = Constants.ExcelFormat;

            if (DialogResult.OK != saveFileDialog.ShowDialog())
            {
                return;
            }

            // export grid
            DataTable dt = new DataTable();
            // Columns 0 and 1 are skipped here and their cells are skipped below, so each row's
            // value array lines up with the DataTable columns.
            foreach (DataGridViewColumn col in dgvData.Columns)
            {
                // the first two columns are not exported
                if (col.Index <= 1)
                {
                    continue;
                }

                dt.Columns.Add(col.HeaderText);
            }

            foreach (DataGridViewRow row in dgvData.Rows)
            {
                // In trial mode, rows 0 and 1 are exported. At row 2 a message is shown and the
                // loop stops, but the file is still written with those two rows.
                if (IsTrialVersion && row.Index >= 2) // only 2 rows is allowed for trial version
                {
                    MessageBox.Show(Messages.OnlyTwoRowsSupported, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }

                List<string> cellValues = new List<string>();
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.ColumnIndex <= 1)
                    {
                        continue;
                    }

                    // Null cells become empty strings.
                    cellValues.Add(cell.Value != null ? cell.Value.ToString() : string.Empty);
                }

                dt.Rows.Add(cellValues.ToArray());
            }

            #region Export to Excel file

            // The table is written through CreateCsvFile to the path picked in the save dialog.
            WelleTor.CSVUtil.CreateCsvFile(saveFileDialog.FileName, dt);
            #endregion
        }

        /// <summary>
        /// Open config dialogs accordingly
        /// </summary>
        private void tsddbRelatedConfig_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The action is chosen by the clicked item's position in the drop-down, so reordering
            // the items changes which dialog opens.
            int x = tsddbRelatedConfig.DropDownItems.IndexOf(e.ClickedItem);

            switch (x)
            {
                case 0:
                    // management settings
                    FormADMgmtSettings formSettings = new FormADMgmtSettings();
                    if (DialogResult.OK == formSettings.ShowDialog())
                    {
                        // Settings are reloaded for the current domain only when the dialog
                        // returns OK.
                        mgmtSettings = ADMgmtSettings.Load(CurrentSettings.CurrentDomainName);
                    }
                    break;
                case 1:
                case 2:
                    // attribute configuration
                    FormAttrConfig frmAttrConfig = new FormAttrConfig(this.objType, x == 1);
                    OpenModelFormAndShowResult(frmAttrConfig);
                    break;
                case 3:
                    // custom macro
                    FormMacros formMacros = new FormMacros(false, false);
                    if (DialogResult.OK == formMacros.ShowDialog())
                    {
                        // The macros menu is rebuilt only if the macro dialog returns OK.
                        InitializeMacrosMenu();
                    }
                    break;
                case 4:
                    // Attributes copier
                    FormConfigCopyAttrs formAttribCopier = new FormConfigCopyAttrs(this.objType);
                    formAttribCopier.ShowDialog();
                    break;
            }
        }
        #endregion

        #region "Create" mode

        /// <summary>
        /// Open execution forms to create rows
        /// </summary>
        private void tsbCreate_Click(object sender, EventArgs e)
        {
            bool valid = ValidationBeforeCreate();

            if (!valid)
            {
                return;
            }

            // resolve all macros with real values
            if (checkForMacroResolve)
            {
                // While the flag is set, the click only offers to resolve macros and then returns
                // without creating anything. After resolving, the flag is cleared and the next
                // click goes on to creation.
                valid = (DialogResult.OK == MessageBox.Show(Messages.DoYouWantToResolveMacro, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question));
                if (valid)
                {
                    ResolveMacroForAllRows();
                    checkForMacroResolve = false;
                }
                return;
            }

            // check macro existence
            valid = CheckMacroExistence();
            // If macros are still found, the user is asked whether to resolve them. Either way the
            // method returns, so creation needs another click.
            if (valid)
            {
                valid = (DialogResult.OK == MessageBox.Show(Messages.DoYouWantToBypassMacroGenration, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question));
                if (valid)
                {
                    ResolveMacroForAllRows();
                    checkForMacroResolve = false;
                }
                return;
            }

            // show info to the user in grid column "Result"
            colResult.Visible = true;

            // Editing controls are hidden while the batch runs, and Continue is enabled.
            ShowHideControls(false);

            formProgress = new FormProgress("DoingBatchProcessing", true);
            // The worker is started before the modal dialog opens, so the background work runs
            // while the dialog blocks this handler.
            bgwCreate.RunWorkerAsync();

            valid = (DialogResult.OK == formProgress.ShowDialog());

            // Any result other than OK returns here, skipping the cancel request and disposal
            // below.
            if (!valid)
            {
                return;
            }

            // The cancellation request takes effect only if the worker supports and checks
            // cancellation.
            bgwCreate.CancelAsync();
            formProgress.Dispose();
            tsbContinue.Enabled = true;
        }
        #endregion

        #region "Control events"
        /// <summary>
        /// Show/hide controls
        /// </summary>
        private void ShowHideControls(bool show)
        {
            // false hides the scope, mode, column, create, remove, config and password-option
            // controls, and true shows them again.
            tstbScope.Visible = show;
            tsddbModes.Visible = show;
            tsbSelectScope.Visible = show;
            tsddbColumns.Visible = show;
            tsbCreate.Visible = show;
            tsbRemove.Visible = show;
            tsddbRelatedConfig.Visible = show;
            tsbPwdOptions.Visible = show;

            // Continue is always enabled in the opposite state of the other controls.
            tsbContinue.Enabled = !show;
        }
        #endregion
    }
}
