/*
 * Part of the modify-accounts form that loads directory records into the grid and edits their
 * attributes. A background worker's DoWork picks a source by mode index (a list of names, members
 * of groups, members of a container, or an imported table) and hands each record to the UI thread
 * through Invoke to build rows. Names already added are kept in recordsToBeUpdted so later sources
 * skip them. The continue button starts a different worker and waits on a modal progress dialog. A
 * context menu on the grid can show an object's current attributes, edit advanced properties of
 * the clicked row through a template filled from its cells, or copy attributes from existing
 * objects into new columns.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;
using System.ComponentModel;
using System.Collections.Generic;
using HelperUtil;
using GeneralLib;
using System.Data;
using System.Linq;
using System.DirectoryServices;

namespace ADAccountManager
{
    public partial class FormModifyAccounts : FormBase
    {
        /// <summary>
        /// Switches between the editing toolbar and the lone continue button; column selection is
        /// disabled rather than hidden.
        /// </summary>
        private void ShowHideControls(bool show)
        {            
            tsddbModes.Visible = tsddbRelatedConfig.Visible = 
                tsbUpdate.Visible = tsbRemove.Visible = show;
            tsddbColumns.Enabled = show;
            tsbContinue.Visible = !show;
        }

        private void tsbContinue_Click(object sender, EventArgs e)
        {
            // The button is disabled before the busy check, so if the worker is already running it
            // returns with the button still disabled.
            this.tsbContinue.Enabled = false;
            if (this.bgwUpdate.IsBusy)
                return;

            this.bgwUpdate.RunWorkerAsync();
            // The dialog is owned by this form only when callChildDialog is set; any result other
            // than OK returns early, leaving the button disabled and the status text unchanged.
            if (DialogResult.OK != ((callChildDialog) ? formProgress.ShowDialog(this) : formProgress.ShowDialog()))
                return;

            formProgress.Close();
            this.tsbContinue.Enabled = true;
            this.lblStatus.Text = string.Format(LocalResources.SUCCESSFULLY_MODIFIED_OBJ_FORMAT, this.processedCount);
        }

        private void bgwAddRecords_DoWork(object sender, DoWorkEventArgs e)
        {
            // Argument layout: [0] mode index, [1] the source (list of names, container DN or
            // DataTable), [2] a bool passed to CreateRecordWithAttributes along with the whole
            // array; the import branch does not read [2].
            object[] args = e.Argument as object[];
            int modeIndex = (int)args[0];

            switch (modeIndex)
            {
                // Mode 0 adds each listed record directly, without checking or filling
                // recordsToBeUpdted.
                case 0:
                    foreach (string record in args[1] as List<string>)
                    {
                        // Invoke blocks this worker thread until the row is created on the UI
                        // thread, so rows are added one at a time in source order.
                        this.Invoke(new EventHandler((s, ea) =>
                            {
                                CreateRecordWithAttributes(record, (bool)args[2], args);
                            }));
                    }
                    break;
                case 1:
                    foreach (string group in args[1] as List<string>)
                    {
                        // Member lookup runs on the worker thread, filtered by objType; nested
                        // members follow the LoadNestedGroupMembers setting.
                        foreach (string memberDN in ADUtil.GetGroupMembers(group,
                            mgmtSettings.UpdationSettings.LoadNestedGroupMembers, objType))
                        {
                            if (recordsToBeUpdted.Contains(memberDN, new ExtendedStringComparer(false)))
                                continue;

                            // The name is recorded before the row is built, so a member listed
                            // under two groups is added once.
                            recordsToBeUpdted.Add(memberDN);

                            this.Invoke(new EventHandler((s, ea) =>
                                {
                                    CreateRecordWithAttributes(memberDN, 
                                    (bool)args[2], args);
                                }));
                        }
                    }
                    break;
                case 2:
                    string groupContainerDN = args[1].ToString();
                    foreach (string record in ADUtil.GetContainerMembers(groupContainerDN,
                        mgmtSettings.UpdationSettings.LoadNestedContainerMembers, objType))
                    {
                        if (recordsToBeUpdted.Contains(record, new ExtendedStringComparer(false)))
                            continue;

                        recordsToBeUpdted.Add(record);

                        this.Invoke(new EventHandler((s, ea) =>
                            {
                                CreateRecordWithAttributes(record, (bool)args[2], args);
                            }));
                    }
                    break;
                // This case compares against the Operations.Import value rather than a literal
                // index.
                case (int)Operations.Import:
                    DataTable data = args[1] as DataTable;
                    // A table whose name matches neither import name shows a message on the UI
                    // thread and adds nothing, though ResetControlStates still runs below.
                    if (!StrUtil.EqualsIgnorecase(data.TableName, LocalResources.IMPORT_TABLE_NAME) &&
                        !StrUtil.EqualsIgnorecase(data.TableName, LocalResources.IMPORT_TABLE_NAME_ALT))
                    {
                        this.Invoke(new EventHandler((s, ea) =>
                            {
                                MessageBox.Show(this, LocalResources.INVALID_IMPORT_TABLE_MSG, CommonVariables.ApplicationName);
                            }));
                        break;
                    }

                    // Conversion is needed unless the table has the native name, and only when it
                    // has a converted-key column or lacks the key column. For example, a
                    // non-native table holding only the CSV name column gives needConvert true and
                    // colName Messages.CSV_NAME_COLUMN, while a native-named table always uses
                    // COLUMN_KEY.
                    bool needConvert = !StrUtil.EqualsIgnorecase(data.TableName, LocalResources.IMPORT_TABLE_NAME_NATIVE) && (data.Columns.Contains(LocalResources.COLUMN_CONVERTED_KEY) || !data.Columns.Contains(LocalResources.COLUMN_KEY));
                    string colName = needConvert ? (data.Columns.Contains(LocalResources.COLUMN_CONVERTED_KEY) ? LocalResources.COLUMN_CONVERTED_KEY : Messages.CSV_NAME_COLUMN) : LocalResources.COLUMN_KEY;

                    this.Invoke(new EventHandler((s, ea) =>
                        {
                            // Rows are created first, then each key value is recorded in
                            // recordsToBeUpdted within the same UI-thread call.
                            CreateRecordsFromTable(data, needConvert, colName);
                            foreach (DataRow row in data.Rows)
                            {
                                if (needConvert)
                                {
                                    // Only converted tables skip empty key cells; unconverted key
                                    // values are recorded as they are.
                                    if (row[colName] == null || row[colName].ToString() == string.Empty)
                                        continue;
                                }

                                if (recordsToBeUpdted.Contains(row[colName].ToString(), new ExtendedStringComparer(false)))
                                    continue;

                                recordsToBeUpdted.Add(row[colName].ToString());
                            }
                        }));
                    break;
            }

            // Runs after every mode, including a rejected import table.
            this.Invoke(new EventHandler(this.ResetControlStates));
        }

        private void cmsOptions_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The action depends on the item's position in cmsOptions (0 view, 1 advanced
            // properties, 2 clone), so reordering the menu changes behaviour.
            int templateIndex = cmsOptions.Items.IndexOf(e.ClickedItem);
            // Relies on lastClickedIndex having been set by an earlier click on the grid.
            string name = this.dgvData.Rows[lastClickedIndex].Cells[LocalResources.COLUMN_FILE].Value.ToString();
            ADPropertiesTemplate template = ADPropertiesTemplate.Load(objType, false, false, CurrentSettings.CurrentDomainName);
            FormProperties formViewVersion = null, formProperties = null;

            switch (templateIndex)
            {
                case 0:
                    #region View Current Object Attributes
                    // Fills the template from the object's current values in the directory and
                    // shows it in single-object view mode.
                    ADActionUtil.LoadTemplateWithValues(name, CurrentDomainScope, template, CurrentSettings.CurrentScope);
                    formViewVersion = new FormProperties(template, PropertyWindowMode.SingleObjectView);
                    formViewVersion.ShowDialog(this.ParentForm);
                    #endregion
                    break;
                case 1:
                    #region Load Advanced Properties To Current Selected Record
                    // Seeds the template from the grid row's cells instead of the directory.
                    LoadTemplateWithRowValues(template, lastClickedIndex);
                    formProperties = new FormProperties(template, PropertyWindowMode.Create);
                    formProperties.Text = string.Format(LocalResources.PROPERTIES_TITLE_FORMAT, template.AccType);
                    if (DialogResult.OK != formProperties.ShowDialog())
                        break;

                    // Passes true for the flag that CloneExistingObjects calls applyOnSelected.
                    AddAdvancedPropColumns(formProperties.GetAttributesAsTemplate(), formProperties.OverWriteExistingColumns, true);
                    #endregion
                    break;
                case 2:
                    #region Clone Existing Objects Dialog
                    CloneExistingObjects(true);                    
                    #endregion
                    break;
            }
        }

        private void CloneExistingObjects(bool applyOnSelected)
        {
            // The dialog is built once with the objType current at that time and then reused, so
            // its selections carry over between openings.
            if (null == formCopy)
                formCopy = new FormCopyObjAttributes(objType);

            if (DialogResult.OK != formCopy.ShowDialog())
                return;

            AddAdvancedPropColumns(formCopy.AttributesToBeCopied, formCopy.OverwriteExisting, applyOnSelected);
        }

        private void LoadTemplateWithRowValues(ADPropertiesTemplate temp, int index)
        {
            // Keys are lowercased column names and each LdapName is lowercased before lookup, so a
            // column named "Mail" fills the parameter "mail"; null cells become empty strings, and
            // parameters with no matching column are cleared.
            Dictionary<string, string> rowValues = new Dictionary<string, string>();

            foreach (DataGridViewCell cell in dgvData.Rows[index].Cells)
                rowValues[cell.OwningColumn.Name.ToLower()] = cell.Value == null ? string.Empty : cell.Value.ToString();

            foreach (ADPropertiesTabConfig tab in temp.AdPropertyTabs)
            {
                foreach (ADPropertyParameters param in tab.AdPropertyParams)
                {
                    param.Value = rowValues.ContainsKey(param.LdapName.ToLower()) ?
                        rowValues[param.LdapName.ToLower()] : string.Empty;
                }
            }
        }
    }
}
