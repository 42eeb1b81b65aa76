/*
 * Checks the argument editor hosted in the report toolbars for the chosen report filter and, if
 * its input is valid, stores the built argument in the shared reportArg field. The remaining
 * handlers build the scope and column pickers as drop-down content the first time each drop-down
 * opens. They also open permission viewers from grid button cells and restore the grid layout.
 * When columns are accepted, the column picker's OK callback sets refreshClicked and then
 * regenerates the report.
 */
using CommonLibrary;
using IADMScheduler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ADAccountManager
{
    public partial class FormReport : FormBase
    {
        /// <summary>
        /// Returns true when the report can run. On success reportArg holds the argument for
        /// filterType. On failure reportArg keeps its previous value and the editor's error text is
        /// shown in the status label.
        /// </summary>
        private bool ValidateReportInputs()
        {
            string err = string.Empty;
            bool res = false;
            // Each group of filters reads its editor from a fixed slot: either the first item of
            // tsddbReportArgDesc's drop-down or item 4 of bnReportArgs. The control placed in that
            // slot must match the type cast here, or the cast yields null and the next call
            // throws.
            switch (filterType)
            {
                case AvailableFilters.UsersForceChangePasswordNextLogon:
                case AvailableFilters.UsersCannotChangePassword:
                case AvailableFilters.UsersByBadPasswordCount:
                    FormAdvancedLogon logon = (tsddbReportArgDesc.DropDownItems[0] as ToolStripControlHost).Control as FormAdvancedLogon;
                    // ValidateInputs reports the problem through err, which is written to the
                    // status label after the switch whether or not validation passed.
                    res = logon.ValidateInputs(out err);
                    if (res)
                        reportArg = logon.GetAdvancedLogonFilter();
                    break;
                // This filter needs no user input, so it always passes with a fixed argument of 0.
                case AvailableFilters.UsersInGroupFromLevel:
                    res = true;
                    reportArg = 0;
                    break;
                case AvailableFilters.UsersThatLogOnTo:
                case AvailableFilters.UsersMemberOfGroupX:
                case AvailableFilters.UsersPasswordLastSetTo:
                case AvailableFilters.UsersByBadPasswordAttempt:
                case AvailableFilters.UsersWithAttributeValue:
                case AvailableFilters.ComputersMemberOfGroupX:
                case AvailableFilters.ComputersWithAttributeValue:
                case AvailableFilters.ComputersWithOperatingSystem:
                case AvailableFilters.GroupsMemberOfGroupX:
                case AvailableFilters.GroupsWithMembersMoreThan:
                case AvailableFilters.GroupsWithAttributeValue:
                case AvailableFilters.ContactsMemberOfGroupX:
                case AvailableFilters.ContactsWithAttributeValue:
                case AvailableFilters.OusWithChildCount:
                case AvailableFilters.TrusteeWithAccessibilityTo:
                case AvailableFilters.IdenticalAcls:
                case AvailableFilters.GpoLinkedToOu:
                case AvailableFilters.GpoWithSettingValue:
                case AvailableFilters.SubnetsInSite:
                case AvailableFilters.ServersWithServiceRunning:
                case AvailableFilters.DomainControllersInSite:
                case AvailableFilters.PasswordGonnaExpire:
                case AvailableFilters.AccountGonnaExpire:
                case AvailableFilters.PasswordSetInLastXDays:
                case AvailableFilters.PasswordNotSetInLastXDays:
                case AvailableFilters.UsersByBadPasswordInXDays:
                case AvailableFilters.CreatedInLastXDays:
                case AvailableFilters.NotCreatedInLastXDays:
                case AvailableFilters.ModifiedInLastXDays:
                case AvailableFilters.NotModifiedInLastXDays:
                case AvailableFilters.NotLoggedOnInXDays:
                case AvailableFilters.LoggedOnInLastXDays:
                case AvailableFilters.UsersByLogonCount:
                case AvailableFilters.ExRecipientLimit:
                case AvailableFilters.ExSendMsgSize:
                case AvailableFilters.ExReceiveSize:
                case AvailableFilters.ByManager:
                case AvailableFilters.ExForwardingParticular:
                case AvailableFilters.ExAcceptParticular:
                case AvailableFilters.ExRejectParticular:
                case AvailableFilters.ExParticularSendOnBehalf:
                case AvailableFilters.ByMember:
                case AvailableFilters.HaveMember:
                case AvailableFilters.PSOParticularApplied:
                    // Most numeric, date-range-free and single-value filters share one generic
                    // editor at toolbar item 4, and its ReportArg property is taken as the
                    // argument.
                    FormArgForAction formArgForAction = (bnReportArgs.Items[4] as ToolStripControlHost).Control as FormArgForAction;
                    res = formArgForAction.ValidateInputs(out err);
                    if (res)
                        reportArg = formArgForAction.ReportArg;
                    break;
                case AvailableFilters.OusDeleted:
                case AvailableFilters.DeletedFromContainerByDuration:
                    // Deleted-object reports read their container and duration choices from the
                    // editor in the description drop-down.
                    FormArgDeletedObjs deletedObjs = (tsddbReportArgDesc.DropDownItems[0] as ToolStripControlHost).Control as FormArgDeletedObjs;
                    res = deletedObjs.ValidateInputs(out err);
                    if (res)
                        reportArg = deletedObjs.GetArgument();
                    break;
                case AvailableFilters.ServersWithShares:
                case AvailableFilters.FolderUsableByAccounts:
                    // Share and folder reports use the server share permission editor, which
                    // builds its own argument object.
                    UCObjServerSharePermissions uCObjServerSharePermissions = (tsddbReportArgDesc.DropDownItems[0] as ToolStripControlHost).Control as UCObjServerSharePermissions;
                    res = uCObjServerSharePermissions.ValidateInputs(out err);
                    if (res)
                        reportArg = uCObjServerSharePermissions.GetArgument();
                    break;
                case AvailableFilters.OusSize:
                case AvailableFilters.OusBySubOuCount:
                case AvailableFilters.ContainersSize:
                case AvailableFilters.GroupsNestingLevel:
                case AvailableFilters.SitesWithServersCount:
                case AvailableFilters.DomainsSize:
                case AvailableFilters.ContainersBySize:
                    // Size, count and nesting-level reports all share the same editor type. Its
                    // schedule output argument is what the report receives.
                    FormOUBySize arg = (bnReportArgs.Items[4] as ToolStripControlHost).Control as FormOUBySize;
                    res = arg.ValidateInputs(out err);
                    if (res)
                        reportArg = arg.GetScheduleOutputArgument();
                    break;
                case AvailableFilters.OuAccessiblePermission:
                case AvailableFilters.ObjectsUsableByAccounts:
                    UcArgADAccessiblePermission ucArgADAccessiblePermission = (tsddbReportArgDesc.DropDownItems[0] as ToolStripControlHost).Control as UcArgADAccessiblePermission;
                    res = ucArgADAccessiblePermission.ValidateInputs(out err);
                    if (res)
                    {
                        // GetArgument must return an object array, because a null here makes
                        // Concat throw. The current scope text is appended as the last element.
                        // For example, {a, b} becomes {a, b, scopeText} as a new array.
                        object[] objArgs = ucArgADAccessiblePermission.GetArgument() as object[];
                        objArgs = objArgs.Concat(new object[] { tsddbScope.Text }).ToArray();
                        reportArg = objArgs;
                    }
                    break;
                case AvailableFilters.SitesAboveXondersubnets:
                case AvailableFilters.ListBySpecificAttrWithSpecificValue:
                    // Filters that match a specific attribute value, or sites by subnet count,
                    // take their argument from this editor's Argument property.
                    FormArgSpecific specificArgument = (bnReportArgs.Items[4] as ToolStripControlHost).Control as FormArgSpecific;
                    res = specificArgument.ValidateInputs(out err);
                    if (res)
                        reportArg = specificArgument.Argument;
                    break;
                case AvailableFilters.UsersPasswordExpire:
                case AvailableFilters.UsersPasswordLastSetWhen:
                case AvailableFilters.UsersAccountExpires:
                case AvailableFilters.UsersByLastLogonTime:
                case AvailableFilters.UsersByLockoutTime:
                case AvailableFilters.ComputersDisabledSince:
                case AvailableFilters.ComputersLogonDaysAgo:
                case AvailableFilters.PasswordSetInDuration:
                case AvailableFilters.PasswordNotSetInDuration:
                case AvailableFilters.UsersByBadPasswordDuration:
                case AvailableFilters.LogonReportByTimestamp:
                case AvailableFilters.NotLogonReportByTimestamp:
                case AvailableFilters.CreatedInDuration:
                case AvailableFilters.NotCreatedInDuration:
                case AvailableFilters.ModifiedInDuration:
                case AvailableFilters.NotModifiedInDuration:
                case AvailableFilters.DeletedInDuration:
                    // Filters based on a time span or point in time read the formatted value from
                    // the duration editor at toolbar item 4.
                    FormArgDuration duration = (bnReportArgs.Items[4] as ToolStripControlHost).Control as FormArgDuration;
                    res = duration.ValidateInputs(out err);
                    if (res)
                        reportArg = duration.GetFormatedValue();
                    break;
                // Filters without an argument editor clear reportArg so a value left by an earlier
                // filter is not reused. Because err is still empty here, the status label is
                // cleared.
                default:
                    reportArg = null;
                    res = true;
                    break;
            }
            tslReportResult.Text = err;
            // Red is set even when the text is empty, so any later message in this label appears
            // red unless something else resets the colour.
            tslReportResult.ForeColor = Color.Red;
            return res;
        }

        private void tsbScope_Click(object sender, EventArgs e) { }

        /// <summary>
        /// The scope picker is created only on the first opening and reused afterwards. TopLevel
        /// must be false before the form can be hosted as a child control inside the drop-down.
        /// </summary>
        private void tsddbScope_DropDownOpening(object sender, EventArgs e)
        {
            tsddbScope.DropDown.BackColor = FormBase.themeManager.LabelHeaderBackColor;
            if (tsddbScope.DropDownItems.Count == 0)
            {
                FormScopePicker fsp = new FormScopePicker();
                fsp.FormBorderStyle = FormBorderStyle.None;
                fsp.TopLevel = false;
                // The picker calls ScopeSelected when the user confirms a scope.
                fsp.okClicked = new OKClicked(ScopeSelected);
                ToolStripControlHost ch = new ToolStripControlHost(fsp);
                tsddbScope.DropDownItems.Add(ch);
            }
        }

        /// <summary>
        /// The chosen scope is shown as the button text and also kept in Tag. The permission report
        /// cases read the Text value.
        /// </summary>
        void ScopeSelected(object arg) { tsddbScope.Tag = tsddbScope.Text = arg.ToString(); }

        private void tsddbReportArgDesc_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripDropDownButton b = sender as ToolStripDropDownButton;
            // Restyles whichever drop-down button raised the event, so this handler can be shared
            // by several buttons.
            b.DropDown.BackColor = FormBase.themeManager.LabelHeaderBackColor;
        }

        void ColumnsChanged(object arg)
        {
            // Setting refreshClicked before GenerateReport lets report generation treat this as a
            // refresh caused by the column change.
            refreshClicked = true;
            GenerateReport();
        }

        private void tsddbColumns_DropDownOpening(object sender, EventArgs e)
        {
            if (tsddbColumns.DropDownItems.Count == 0)
            {
                // The column editor is built for the filterType and objType current at the first
                // opening. Later changes to either do not rebuild it while the drop-down already
                // has an item.
                ucCols = new FormReportColumns(filterType, objType);
                ucCols.okClicked = new OKClicked(ColumnsChanged);
                ToolStripControlHost ch = new ToolStripControlHost(ucCols);
                tsddbColumns.DropDownItems.Add(ch);
            }
            // Theme styles are reapplied on every opening so the hosted editor follows the current
            // theme.
            SetControlStyles(ucCols);

            tsddbColumns.DropDown.BackColor = FormBase.themeManager.LabelHeaderBackColor;
        }

        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only button columns react. Groups open a permission list keyed by the row's
            // distinguishedName cell.
            if (objType == ObjectType.Group)
            {
                if (dgvData.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                {
                    FormListPermissions form = new FormListPermissions(objType, dgvData.Rows[e.RowIndex].Cells["distinguishedName"].Value.ToString(), string.Empty, string.Empty);
                    form.Show();
                }
            }
            else if (objType == ObjectType.DNSZone && dgvData.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                FormListPermissions form = null;
                // For DNS zones, a button column whose header contains "Permissions" passes cells
                // 1 and 2 as the second and fourth arguments. Any other button column passes cell
                // 0 as the third argument instead of cell 1 as the second.
                if (dgvData.Columns[e.ColumnIndex].HeaderText.Contains("Permissions"))
                {
                    form = new FormListPermissions(objType, dgvData.Rows[e.RowIndex].Cells[1].Value.ToString(), string.Empty, dgvData.Rows[e.RowIndex].Cells[2].Value.ToString());
                }
                else
                {
                    form = new FormListPermissions(objType, string.Empty, dgvData.Rows[e.RowIndex].Cells[0].Value.ToString(), dgvData.Rows[e.RowIndex].Cells[2].Value.ToString());
                }
                form.Show();
            }
        }

        /// <summary>
        /// Predicate that matches only the Reports entry of a filter-to-name pair, for use with
        /// LINQ filtering or searching.
        /// </summary>
        private static bool IsReportsFilter(KeyValuePair<AvailableFilters, string> x) { return x.Key == AvailableFilters.Reports; }

        private void RestoreGridLayout(object sender, EventArgs e)
        {
            // Row 5 is collapsed to zero height while rows 3 and 4 get fixed values, so the grid
            // area takes back the layout space.
            tableLayoutPanel1.RowStyles[3].Height = 25;
            tableLayoutPanel1.RowStyles[4].Height = 100;
            tableLayoutPanel1.RowStyles[5].Height = 0;
            // The grid and its filter options toolbar are shown again together with the row sizes.
            dgvData.Visible = true;
            bnFilterOptions.Visible = true;
        }
    }
}
