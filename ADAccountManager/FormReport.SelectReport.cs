/*
 * Handles a click on a report link: it stores the chosen report filter, works out which object
 * type the link belongs to, resets the report area and then builds the argument-input control that
 * this report needs. The handler reads and updates form state shared with the rest of FormReport,
 * namely filterType, objType, reportArg and ucCols. Argument controls are hosted in one of two
 * ways. Some are embedded inline in the bnReportArgs strip at index 4. Others sit inside the
 * tsddbReportArgDesc drop-down and report back through an okClicked callback.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormReport : FormBase
    {
        /// <summary>
        /// The sender must be a LinkLabel whose Tag holds an AvailableFilters value, because the
        /// Tag is unboxed directly into filterType.
        /// </summary>
        private void lnk_Click(object sender, EventArgs e)
        {
            LinkLabel lnk = sender as LinkLabel;

            tsbGenerate.Enabled = true;
            filterType = (AvailableFilters)lnk.Tag;
            // Concatenating with "" turns a null Text into an empty label instead of null.
            lblSelectedReport.Text = "" + lnk.Text;
            tslReportResult.Text = string.Empty;

            FormArgForAction frmArgAction;
            FormArgDuration frmArgDuration;
            FormArgSpecific frmArgSpecific;
            FormAdvancedLogon frmAdvLogon;
            FormOUBySize frmSize;
            FormArgDeletedObjs frmArgDeletedObjs;
            UCObjServerSharePermissions ucSharePermForUserOrGroup;
            UcArgADAccessiblePermission ucADPermUserOrGroup;
            // User is the fallback type and stays in effect when the link has no parent control.
            ObjectType tmpType = ObjectType.User;

            // The link is expected to sit in a control inside a ToolStripDropDownMenu. The menu is
            // closed, and the Tag of the ToolStripDropDownButton that owns it supplies the
            // ObjectType, so the same filter can serve different object types depending on the
            // menu it was picked from.
            if (lnk.Parent != null)
            {
                ToolStripDropDownMenu tmpMenu = lnk.Parent.Parent as ToolStripDropDownMenu;
                tmpMenu.Close();
                tmpType = (ObjectType)(tmpMenu.OwnerItem as ToolStripDropDownButton).Tag;
            }

            // Rows 3 and 4 collapse to zero height and row 5 gets 100, while the data grid and
            // filter navigator are hidden. This keeps the previous report's results off screen.
            // Clearing reportArg stops an argument built for an earlier report from being reused.
            tableLayoutPanel1.RowStyles[3].Height = 0.0F;
            tableLayoutPanel1.RowStyles[4].Height = 0.0F;
            tableLayoutPanel1.RowStyles[5].Height = 100F;
            dgvData.Visible = false;
            bnFilterOptions.Visible = false;
            reportArg = null;

            // The actions are reloaded only when the object type actually changes, and the shared
            // objType field is assigned before the reload call. When the type is unchanged, only
            // the table info label is cleared.
            if (tmpType != objType)
            {
                objType = tmpType;
                LoadActionsForObjectType();
            }
            else
                lblReportTableInfo.Text = "";

            // The toolbar drop-down and the context menu are both filtered for the same
            // filterType, so the two stay consistent.
            ShowHideActionsByFilter(filterType, tsddbManage.DropDownItems);
            ShowHideActionsByFilter(filterType, cmsActions.Items);

            // Items 0 and 1 are hidden for both Workstation and UNIXMachine, while items 2 and 3
            // are hidden only for Workstation. For example, with UNIXMachine items 0 and 1 are
            // hidden but items 2 and 3 stay visible.
            bool isvisible = (objType != ObjectType.Workstation && objType != ObjectType.UNIXMachine);
            bnReportArgs.Items[1].Visible = isvisible;
            bnReportArgs.Items[0].Visible = isvisible;

            bool visible = objType != ObjectType.Workstation;
            bnReportArgs.Items[3].Visible = visible;
            bnReportArgs.Items[2].Visible = visible;

            // The filter text is looked up for every report, but in the switch below only the
            // duration branch uses this variable.
            string filter = CurrentSettings.GetFilterByCategory(objType)[filterType];

            // A count above 8 is treated as meaning an earlier selection inserted an argument host
            // at index 4, and that host is removed. Since each inline branch inserts exactly one
            // host at index 4, repeated clicks go 8 to 9 items and back, never growing further.
            if (bnReportArgs.Items.Count > 8)
                bnReportArgs.Items.RemoveAt(4);

            // The drop-down argument host starts hidden and the column choices are emptied, so
            // only the branch chosen below can make it visible again.
            ToolStripControlHost hostItem = null;
            tsddbReportArgDesc.Visible = false;
            tsddbColumns.DropDownItems.Clear();

            // Inline branches turn a Form into a borderless child with TopLevel false, which
            // WinForms requires before a Form can be hosted inside another control. Drop-down
            // branches instead place the control in tsddbReportArgDesc and wire okClicked to a
            // setter for the report argument.
            switch (filterType)
            {
                case AvailableFilters.SpecificUsers:
                case AvailableFilters.UsersWithDetailedInformation:
                case AvailableFilters.DetailedRecursiveGroupMembership:
                case AvailableFilters.UserGroupCrossDomainMembership:
                case AvailableFilters.PermissionsOnOUForUsersGroup:
                case AvailableFilters.PermissionOnFolderRecursive:
                case AvailableFilters.UsersAndGroupsRecursiveMembership:
                case AvailableFilters.DistributionGroupMembership:
                case AvailableFilters.SharePermsOnWindows:
                case AvailableFilters.NtfsPermsOnWindows:
                case AvailableFilters.NtfsPermsOnNtfs:
                case AvailableFilters.FilesByFileTypeOnWindows:
                case AvailableFilters.FilesByFileTypeOnNTFS:
                case AvailableFilters.FilesByPatternOnWindows:
                case AvailableFilters.FilesByPatternOnNTFS:
                case AvailableFilters.ListOfHardlinkInGivenDir:
                case AvailableFilters.ShortFileNamesOn83Path:
                case AvailableFilters.Check8dot3ShortFilesNameOnWindows:
                case AvailableFilters.ConvertFilePermissionsToText:
                case AvailableFilters.HomeFolderAccessByAccounts:
                case AvailableFilters.OuUsersWithDescription:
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
                    // This form receives both the filter and object type, and its start position
                    // is set to Manual, unlike the other inline forms.
                    frmArgAction = new FormArgForAction(filterType, objType);
                    frmArgAction.FormBorderStyle = FormBorderStyle.None;
                    frmArgAction.TopLevel = false;
                    frmArgAction.StartPosition = FormStartPosition.Manual;
                    hostItem = new ToolStripControlHost(frmArgAction);
                    bnReportArgs.Items.Insert(4, hostItem);
                    frmArgAction.Show();
                    break;
                case AvailableFilters.ExpiredAccount:
                case AvailableFilters.CreationDeletionDate:
                case AvailableFilters.PasswordLastChanged:
                case AvailableFilters.LastLogon:
                case AvailableFilters.StaleUserStaleMachines:
                case AvailableFilters.ModifiedAccessedCreatedDateTimeOnWindows:
                case AvailableFilters.MailboxesPercentageQuotaUsed:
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
                    // The duration form is built from the looked-up filter text, and any open
                    // argument drop-down is closed first so it does not overlap the inline
                    // control.
                    frmArgDuration = new FormArgDuration(filter);
                    frmArgDuration.FormBorderStyle = FormBorderStyle.None;
                    frmArgDuration.TopLevel = false;
                    hostItem = new ToolStripControlHost(frmArgDuration);
                    bnReportArgs.Items.Insert(4, hostItem);
                    tsddbReportArgDesc.DropDown.Close();
                    frmArgDuration.Show();
                    break;
                case AvailableFilters.CustomLDAPQuery:
                case AvailableFilters.ListBySpecificAttrWithSpecificValue:
                    // This repeats the same lookup already stored in filter, passing that text
                    // together with the object type.
                    frmArgSpecific = new FormArgSpecific(CurrentSettings.GetFilterByCategory(objType)[filterType], objType);
                    frmArgSpecific.FormBorderStyle = FormBorderStyle.None;
                    frmArgSpecific.TopLevel = false;
                    hostItem = new ToolStripControlHost(frmArgSpecific);
                    bnReportArgs.Items.Insert(4, hostItem);
                    frmArgSpecific.Show();
                    break;
                // SetControlStyles runs both before and after the control is placed in the
                // drop-down. The drop-down is anchored at Point.Empty, and OK is routed to
                // SetADePermissionUserGoroupReportArgs.
                case AvailableFilters.ListADPermForUserOrGroup:
                case AvailableFilters.ObjectsUsableByAccounts:
                    tsddbReportArgDesc.Text = "";
                    ucADPermUserOrGroup = new UcArgADAccessiblePermission();
                    ucADPermUserOrGroup.Font = DefaultFont;
                    ucADPermUserOrGroup.okClicked = new OKClicked(SetADePermissionUserGoroupReportArgs);
                    SetControlStyles(ucADPermUserOrGroup);
                    tsddbReportArgDesc.DropDownItems.Clear();
                    hostItem = new ToolStripControlHost(ucADPermUserOrGroup);
                    tsddbReportArgDesc.DropDownItems.Add(hostItem);
                    tsddbReportArgDesc.Visible = true;
                    SetControlStyles(ucADPermUserOrGroup);
                    tsddbReportArgDesc.DropDown.Location = Point.Empty;
                    break;
                // Here the host is created before the font and styles are applied. The drop-down
                // background is taken from the shared theme manager.
                case AvailableFilters.ListSharePermForUserGroup:
                case AvailableFilters.FolderUsableByAccounts:
                    tsddbReportArgDesc.Text = "";
                    ucSharePermForUserOrGroup = new UCObjServerSharePermissions();
                    ToolStripControlHost sharePermHost = new ToolStripControlHost(ucSharePermForUserOrGroup);
                    ucSharePermForUserOrGroup.Font = DefaultFont;
                    SetControlStyles(ucSharePermForUserOrGroup);
                    tsddbReportArgDesc.DropDownItems.Clear();
                    tsddbReportArgDesc.DropDownItems.Add(sharePermHost);
                    tsddbReportArgDesc.Visible = true;
                    tsddbReportArgDesc.DropDown.BackColor = FormBase.themeManager.LabelHeaderBackColor;
                    tsddbReportArgDesc.DropDown.Location = Point.Empty;
                    ucSharePermForUserOrGroup.okClicked = new OKClicked(SetSharePermissionUserGoroupReportArgs);
                    break;
                // The logon-related reports share FormAdvancedLogon, which gets the filter and
                // object type, and OK is routed to SetLogonReportArgs.
                case AvailableFilters.LoginFailureExpiredPwdLockedOut:
                case AvailableFilters.MailboxesLastLogonLastLogoffTimeDate:
                case AvailableFilters.UsersByBadPasswordCount:
                    frmAdvLogon = new FormAdvancedLogon(filterType, objType);
                    frmAdvLogon.Font = DefaultFont;
                    frmAdvLogon.okClicked = new OKClicked(SetLogonReportArgs);
                    SetControlStyles(frmAdvLogon);
                    tsddbReportArgDesc.DropDownItems.Clear();
                    hostItem = new ToolStripControlHost(frmAdvLogon);
                    tsddbReportArgDesc.DropDownItems.Add(hostItem);
                    tsddbReportArgDesc.Visible = true;
                    SetControlStyles(frmAdvLogon);
                    tsddbReportArgDesc.DropDown.Location = Point.Empty;
                    break;
                // All size-based reports share FormOUBySize, embedded inline at index 4 like the
                // other inline forms.
                case AvailableFilters.TopFiveLargeADOUs:
                case AvailableFilters.MailBoxSize:
                case AvailableFilters.LargeLogs:
                case AvailableFilters.ExchangeLogsCrossingThreshold:
                case AvailableFilters.FoldersBySizeOnWindows:
                case AvailableFilters.FoldersBySizeOnNTFS:
                case AvailableFilters.ContainersBySize:
                    frmSize = new FormOUBySize(filterType, objType);
                    frmSize.FormBorderStyle = FormBorderStyle.None;
                    frmSize.TopLevel = false;
                    hostItem = new ToolStripControlHost(frmSize);
                    bnReportArgs.Items.Insert(4, hostItem);
                    frmSize.Show();
                    break;
                // Besides being wired as the OK callback, SetDeletedObjsReportArg is invoked once
                // right away with the new control, before any OK click.
                case AvailableFilters.DeletedObjForSpecificDate:
                case AvailableFilters.DeletedFromContainerByDuration:
                    frmArgDeletedObjs = new FormArgDeletedObjs();
                    ToolStripControlHost deletedObjsHost = new ToolStripControlHost(frmArgDeletedObjs);
                    frmArgDeletedObjs.Font = DefaultFont;
                    SetControlStyles(frmArgDeletedObjs);
                    tsddbReportArgDesc.DropDownItems.Clear();
                    tsddbReportArgDesc.DropDownItems.Add(deletedObjsHost);
                    tsddbReportArgDesc.Visible = true;
                    tsddbReportArgDesc.DropDown.BackColor = FormBase.themeManager.LabelHeaderBackColor;
                    tsddbReportArgDesc.DropDown.Location = Point.Empty;
                    frmArgDeletedObjs.okClicked = new OKClicked(SetDeletedObjsReportArg);
                    SetDeletedObjsReportArg(frmArgDeletedObjs);
                    break;
                // Reports with no arguments get no input control, and reportArg stays null.
                default:
                    reportArg = null;
                    break;
            }

            // Clearing ucCols and the two main-form status messages removes leftovers from the
            // previous report before the next generation run.
            ucCols = null;
            Refresh();
            FormMain.DisplayMessage1("");
            FormMain.DisplayMessage2("");
        }
    }
}
