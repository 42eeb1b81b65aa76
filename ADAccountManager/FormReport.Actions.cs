/*
 * Runs the actions of the report form on the directory objects listed in its grid. A right-click
 * on selected rows opens an action menu, and DoAction turns the selected rows into value strings
 * and sends them to a modify, properties, permissions or general action dialog. Other handlers
 * open search settings, a full-screen view and the bulk update dialog for one object type.
 * ExchangeReportGeneration runs an Exchange report with SetProgressText and SetRecord as
 * callbacks. Both callbacks go through Invoke, so they can be called from a thread other than the
 * UI thread. The methods share objType, filterType, reportArg, progress, stopped and the dgvData
 * grid.
 */
using CommonLibrary;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ADAccountManager
{
    public partial class FormReport : FormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DoAction(CommonLibrary.ADAction actionType)
        {
            // The scope is kept as a string in the Tag of the scope drop-down, and the cast throws
            // if the Tag holds another type.
            string scope = (string)this.tsddbScope.Tag;

            // With no selected rows, no dialog opens.
            if (0 >= this.dgvData.SelectedRows.Count)
                return;

            List<string> valList = new List<string>();

            foreach (DataGridViewRow row in this.dgvData.SelectedRows)
            {
                if (actionType == ADAction.GroupsExistent)
                {
                    string[] values = new string[4];
                    values[0] = row.Cells[(ObjectType.User == this.objType || ObjectType.Computer == this.objType || ObjectType.Group == this.objType) ? "sAMAccountName" : "name"].Value.ToString();
                    values[1] = row.Cells["mail"].Value.ToString();
                    values[2] = row.Cells["displayName"].Value.ToString();
                    values[3] = row.Cells["distinguishedName"].Value.ToString();
                    valList.Add(string.Format("{0};{1};{2};{3}", values));
                }
                else
                    valList.Add(row.Cells["distinguishedName"].Value.ToString());
            }

            // Only the first selected row is used as the target of Properties and Permissions. The
            // action menu enables Properties only when exactly one row is selected.
            string objectName = this.dgvData.SelectedRows[0].Cells["distinguishedName"].Value.ToString();

            switch (actionType)
            {
                case ADAction.Modify:
                    {
                        FormModifyAccounts formModifyAccounts = new FormModifyAccounts(this.objType, true, valList);
                        this.ShowChildDialog(formModifyAccounts);
                        break;
                    }
                case ADAction.Properties:
                    {
                        if (ObjectType.GroupMembership == this.objType)
                        {
                            // Rows for group membership carry a "url" column, which opens in a web
                            // form.
                            FormWeb formWeb = new FormWeb(this.dgvData.SelectedRows[0].Cells["url"].Value.ToString());
                            this.ShowChildDialog(formWeb);
                        }
                        else if (ObjectType.msDS_PasswordSettings == this.objType)
                        {
                            FormPasswordPolicyGenerator ppForm = new FormPasswordPolicyGenerator();
                            // The password policy is loaded from the DN and shown in the
                            // generator, and it is written back only if the dialog returns OK.
                            ppForm.SetToUI(HelperUtil.PasswordPolicyUtil.GetPasswordPolicyInfoFromDN(objectName, CommonLibrary.CurrentSettings.CurrentScope));
                            if (DialogResult.OK != this.ShowChildDialog(ppForm))
                                return;
                            HelperUtil.PasswordPolicyUtil.UpdatePolicy(ppForm.GetFromUI());
                        }
                        else
                        {
                            // For other types, the property template for the type and current
                            // domain is filled with the values of this object and shown as a
                            // single-object view. On OK, the edited attributes are written back
                            // using the update mode from the domain's management settings.
                            CommonLibrary.ADPropertiesTemplate propInfo = CommonLibrary.ADPropertiesTemplate.Load(this.objType, false, false, CommonLibrary.CurrentSettings.CurrentDomainName);
                            HelperUtil.ADActionUtil.LoadTemplateWithValues(objectName, scope, propInfo, CommonLibrary.CurrentSettings.CurrentScope);
                            FormProperties propForm = new FormProperties(propInfo, PropertyWindowMode.SingleObjectView);
                            if (DialogResult.OK != this.ShowChildDialog(propForm))
                                return;

                            CommonLibrary.ADMgmtSettings mgmtSettings = CommonLibrary.ADMgmtSettings.Load(CommonLibrary.CurrentSettings.CurrentDomainName);
                            HelperUtil.ADObjectCreationUtil.UpdateObject(objectName, propForm.GetAttributesAsDic(), mgmtSettings.UpdationSettings.AttrUpdationMode, CommonLibrary.CurrentSettings.CurrentScope);
                        }
                        break;
                    }
                case ADAction.Permissions:
                    {
                        FormListPermissions permForm = new FormListPermissions(this.objType, objectName, string.Empty, string.Empty);
                        // This dialog is shown with ShowDialog, not with ShowChildDialog like the
                        // others.
                        permForm.ShowDialog();
                        break;
                    }
                default:
                    {
                        // Any other action goes to FormActions with the value list built above.
                        FormActions frmAction = new FormActions(this.objType, actionType, valList);
                        this.ShowChildDialog(frmAction);
                        break;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenUpdateAccountsDialog(CommonLibrary.ObjectType objType)
        {
            FormModifyAccounts formModifyAccounts = new FormModifyAccounts(objType);
            // The title is the enum name followed by the application name, for example "User -
            // <application name>".
            formModifyAccounts.Text = string.Format("{0} - {1}", objType, CommonLibrary.CommonVariables.ApplicationName);
            this.ShowChildDialog(formModifyAccounts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsmUpdateUsers_Click(object sender, EventArgs e)
        {
            this.OpenUpdateAccountsDialog(CommonLibrary.ObjectType.User);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsmUpdateGroups_Click(object sender, EventArgs e)
        {
            this.OpenUpdateAccountsDialog(CommonLibrary.ObjectType.Group);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsmUpdateComputers_Click(object sender, EventArgs e)
        {
            this.OpenUpdateAccountsDialog(CommonLibrary.ObjectType.Computer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsmUpdateContacts_Click(object sender, EventArgs e)
        {
            this.OpenUpdateAccountsDialog(CommonLibrary.ObjectType.Contact);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsmUpdateOUs_Click(object sender, EventArgs e)
        {
            this.OpenUpdateAccountsDialog(CommonLibrary.ObjectType.OrganizationalUnit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetProgressText(string progressText)
        {
            // Invoke blocks the caller until the UI thread has set the text.
            this.Invoke(new EventHandler(delegate
                {
                    this.formProgress.SetProgressText = progressText;
                }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetRecord(List<string> vals, int resultCount)
        {
            this.Invoke(new EventHandler(delegate
            {
                // One text cell is added per value, in list order, so the values must come in the
                // same order as the grid's columns.
                DataGridViewRow r = new DataGridViewRow();
                DataGridViewTextBoxCell cell;

                foreach (string val in vals)
                {
                    cell = new DataGridViewTextBoxCell();
                    cell.Value = val;
                    r.Cells.Add(cell);
                }

                // Each call appends exactly one row.
                this.dgvData.Rows.Add(r);
            }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsbSearchSettings_Click(object sender, System.EventArgs e)
        {
            FormSearchSettings frmSearchSettings = new FormSearchSettings();
            this.ShowChildDialog(frmSearchSettings);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            FormFullScreen frmFullScreen = new FormFullScreen(this.dgvData);
            this.ShowChildDialog(frmFullScreen);
            // The grid is added back at column 0, row 2 of the layout after the full-screen dialog
            // closes. A WinForms control has only one parent, so the grid must be returned here if
            // the dialog hosted it.
            this.tableLayoutPanel1.Controls.Add(this.dgvData, 0, 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowActionsMenu()
        {
            ToolStripItem[] items;
            ToolStripItem[] updateItems;

            // Menu items are found by a name equal to the enum name, searching submenus too. A
            // missing item is skipped.
            items = this.cmsActions.Items.Find(CommonLibrary.ADAction.Properties.ToString(), true);
            updateItems = this.cmsActions.Items.Find(CommonLibrary.ADAction.Modify.ToString(), true);

            // Properties is enabled only for a single selected row and Modify only for more than
            // one, which matches the single-object and bulk dialogs in DoAction.
            bool flag = 1 == this.dgvData.SelectedRows.Count;

            if (items.Length > 0)
                items[0].Enabled = flag;

            if (updateItems.Length > 0)
                updateItems[0].Enabled = !flag;

            this.cmsActions.Show(Cursor.Position);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The menu opens only on a right-click while at least one row is selected.
            if (0 >= this.dgvData.SelectedRows.Count || MouseButtons.Right != e.Button)
                return;

            // Results of group membership searches listed as GroupMembership or ADObject get no
            // action menu.
            if ((objType == ObjectType.GroupMembership || objType == ObjectType.ADObject)
                && (filterType == AvailableFilters.SearchNestedGroupMembership || filterType == AvailableFilters.SearchGroupMembership))
                return;

            this.ShowActionsMenu();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExchangeReportGeneration(CommonLibrary.ObjectType objType, CommonLibrary.AvailableFilters filterType)
        {
            // With the progress box unchecked the callback is null, so the report gets no progress
            // updates.
            this.progress = this.cbReportProgess.Checked ? new CommonLibrary.ProgressDelegate(this.SetProgressText) : null;

            CommonLibrary.AddRecordDelegate recordDelegate = new AddRecordDelegate(this.SetRecord);
            string searchScope = string.Empty;

            searchScope = (string)this.tsddbScope.Tag;

            // The filters listed here need a report argument. If reportArg is null nothing runs,
            // and the grid is left as it is.
            switch (filterType)
            {
                case CommonLibrary.AvailableFilters.ExchangeMailboxStatistics:
                case CommonLibrary.AvailableFilters.ExchangeMailboxUsingMailboxPermissions:
                case CommonLibrary.AvailableFilters.ExchangeReceiveConnectorsWithAnonymousPermissions:
                case CommonLibrary.AvailableFilters.ExchangePublicFolderStats:
                case CommonLibrary.AvailableFilters.ExchangeMailboxStatisticsByStore:
                case CommonLibrary.AvailableFilters.ExchangeMailboxUsingAllMailboxPermissions:
                case CommonLibrary.AvailableFilters.ExchangeMailboxSizeAndMessageStatistics:
                case CommonLibrary.AvailableFilters.ExchangeMailboxFolderStatistics:
                    {
                        if (null != this.reportArg)
                        {
                            // progress and stopped are passed by reference, so the report works on
                            // the fields themselves and sees any change made to stopped during the
                            // run.
                            HelperUtil.ExchangeReportUtil.ExecuteReport(objType, filterType, this.reportArg, searchScope, CurrentSettings.CurrentScope, ref this.progress, recordDelegate, ref this.stopped);
                        }
                        break;
                    }
                default:
                    {
                        // Other filters take the overload without an argument when there is none.
                        if (null == this.reportArg)
                            HelperUtil.ExchangeReportUtil.ExecuteReport(objType, filterType, searchScope, CurrentSettings.CurrentScope, ref this.progress, recordDelegate, ref this.stopped);
                        else
                            HelperUtil.ExchangeReportUtil.ExecuteReport(objType, filterType, this.reportArg, searchScope, CurrentSettings.CurrentScope, ref this.progress, recordDelegate, ref this.stopped);
                        break;
                    }
            }
        }
    }
}
