/*
 * Runs an AD or Exchange report on a background worker and shows the outcome on the form. The
 * DoWork handler reads the scope filter from the scope button's Tag and reshapes the layout on the
 * UI thread. It then hands a record callback and an optional progress callback to an ADReportUtil
 * method, or to ExchangeReportGeneration, chosen from the shared fields objType and filterType.
 * The completion handler shows either the error in red or the row count, then closes the progress
 * form. The shared fields stopped, reportArg and progress tie the two handlers together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelleTor;
using CommonLibrary;
using GeneralLib;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormReport : FormBase
    {
        /// <summary>
        /// Runs on the worker thread, so it must not touch controls directly; any exception it
        /// throws surfaces as e.Error in bgvFilter_RunWorkerCompleted.
        /// </summary>
        void bgvFilter_DoWork(object sender, DoWorkEventArgs e)
        {
            // The cast throws if the Tag holds a non-string, and that failure reaches the
            // completion handler as the error text.
            string filter = (string)tsddbScope.Tag;

            // Layout changes are wrapped in a delegate because controls may only be changed on the
            // thread that created them.
            Action action = delegate
            {
                // Shows rows 3 and 4 (filter options bar and grid) and collapses row 5 to zero
                // height.
                tableLayoutPanel1.RowStyles[3].Height = 25f;
                tableLayoutPanel1.RowStyles[4].Height = 100f;
                tableLayoutPanel1.RowStyles[5].Height = 0f;
                dgvData.Visible = true;
                bnFilterOptions.Visible = true;
            };
            // Invoke blocks until the UI thread has applied the layout, so the grid is visible
            // before the first record arrives.
            Invoke(action);

            // Each report method calls SetRecord once per result to add a row to the grid.
            AddRecordDelegate setRecord = new AddRecordDelegate(SetRecord);
            // Progress reporting is off when the checkbox is clear; the field is passed by ref, so
            // the report methods may replace or null it.
            progress = cbReportProgess.Checked ? new ProgressDelegate(SetProgressText) : null;

            // Exchange object types skip the filter switch entirely, whatever filterType holds.
            if (objType == ObjectType.Exch_MailBox || objType == ObjectType.Exch_MailUser || objType == ObjectType.Exch_Contact
                || objType == ObjectType.Exch_DistGroup || objType == ObjectType.publicFolder)
            {
                ExchangeReportGeneration(objType, filterType);
                return;
            }

            switch (filterType)
            {
                case AvailableFilters.UsersInGroup:
                case AvailableFilters.ComputersInGroup:
                case AvailableFilters.GroupMembers:
                case AvailableFilters.NestedGroupMembers:
                case AvailableFilters.UsersInOU:
                case AvailableFilters.ComputersInOU:
                case AvailableFilters.CustomUserReport:
                case AvailableFilters.CustomGroupReport:
                case AvailableFilters.GroupsInOU:
                case AvailableFilters.ContactsInOU:
                case AvailableFilters.UserGroupMembership:
                case AvailableFilters.ComputerGroupMembership:
                case AvailableFilters.GroupMembership:
                case AvailableFilters.UsersManagedBy:
                case AvailableFilters.GroupsManagedBy:
                case AvailableFilters.ComputersManagedBy:
                case AvailableFilters.DirectReports:
                case AvailableFilters.UsersByDepartment:
                case AvailableFilters.UsersByCompany:
                case AvailableFilters.UsersByTitle:
                case AvailableFilters.UsersByOffice:
                case AvailableFilters.UsersByCity:
                case AvailableFilters.UsersByCountry:
                case AvailableFilters.UsersCreatedInDays:
                case AvailableFilters.UsersModifiedInDays:
                case AvailableFilters.UsersNotLoggedOnInDays:
                case AvailableFilters.ComputersNotLoggedOnInDays:
                case AvailableFilters.PasswordExpiresInDays:
                case AvailableFilters.ObjectsWithPermission:
                case AvailableFilters.PasswordGonnaExpire:
                case AvailableFilters.AccountGonnaExpire:
                case AvailableFilters.PasswordSetInLastXDays:
                case AvailableFilters.PasswordNotSetInLastXDays:
                case AvailableFilters.PasswordSetInDuration:
                case AvailableFilters.PasswordNotSetInDuration:
                case AvailableFilters.UsersByBadPasswordCount:
                case AvailableFilters.UsersByBadPasswordInXDays:
                case AvailableFilters.UsersByBadPasswordDuration:
                case AvailableFilters.LoggedOnInLastXDays:
                case AvailableFilters.NotLoggedOnInXDays:
                case AvailableFilters.LogonReportByTimestamp:
                case AvailableFilters.NotLogonReportByTimestamp:
                case AvailableFilters.UsersByLogonCount:
                case AvailableFilters.CreatedInLastXDays:
                case AvailableFilters.NotCreatedInLastXDays:
                case AvailableFilters.ModifiedInLastXDays:
                case AvailableFilters.NotModifiedInLastXDays:
                case AvailableFilters.CreatedInDuration:
                case AvailableFilters.NotCreatedInDuration:
                case AvailableFilters.ModifiedInDuration:
                case AvailableFilters.NotModifiedInDuration:
                case AvailableFilters.DeletedInDuration:
                case AvailableFilters.DeletedFromContainerByDuration:
                case AvailableFilters.ByManager:
                case AvailableFilters.ByMember:
                case AvailableFilters.HaveMember:
                case AvailableFilters.PSOParticularApplied:
                case AvailableFilters.ListBySpecificAttrWithSpecificValue:
                case AvailableFilters.ContainersBySize:
                    // These filters need an argument; with reportArg null nothing runs, and the
                    // completion handler reports whatever rows the grid holds.
                    if (reportArg != null)
                        ADReportUtil.ExecuteReport(objType, filterType, filter, CurrentSettings.CurrentScope, reportArg, ref progress, setRecord, ref stopped);
                    break;
                case AvailableFilters.ADObjectsWithPermissions:
                case AvailableFilters.ObjectsUsableByAccounts:
                    // Runs even when reportArg is null, and always passes ObjectType.Ntfs instead
                    // of objType.
                    ADReportUtil.GetObjectsPermission(reportArg, ObjectType.Ntfs, CurrentSettings.CurrentScope, ref progress, setRecord, ref stopped);
                    break;
                case AvailableFilters.SharedPermissions:
                case AvailableFilters.FolderUsableByAccounts:
                    if (reportArg != null)
                        ADReportUtil.GetComputerSharesPermissions(reportArg, objType, CurrentSettings.CurrentScope, ref progress, setRecord, ref stopped);
                    break;
                case AvailableFilters.NonInheritablePermissions:
                case AvailableFilters.NonInheritalbeObjects:
                    // Both cases pass NonInheritablePermissions and the scope filter string rather
                    // than reportArg.
                    ADReportUtil.GetNonInheritableObjects(filter, objType, AvailableFilters.NonInheritablePermissions, CurrentSettings.CurrentScope, ref progress, setRecord, ref stopped); 
                    break;
                case AvailableFilters.NonInheritedPermissions:
                case AvailableFilters.NonInheritableFolders:
                    ADReportUtil.GetNonInheritedComputerShares(reportArg, objType, CurrentSettings.CurrentScope, ref progress, setRecord, ref stopped); 
                    break;
                case AvailableFilters.FileShares:
                case AvailableFilters.Share:
                    ADReportUtil.GetComputerShares(reportArg, CurrentSettings.CurrentScope, objType, ref progress, setRecord, ref stopped);
                    break;
                default:
                    // Clears any argument left from an earlier report, so a later filter in the
                    // list above will not reuse it.
                    reportArg = null;
                    ADReportUtil.ExecuteReport(objType, filterType, filter, CurrentSettings.CurrentScope, ref progress, setRecord, ref stopped);
                    break;
            }
        }

        /// <summary>
        /// When the run was stopped, the label keeps its current text but is still forwarded to the
        /// main form.
        /// </summary>
        private void UpdateReportStatus(ObjectType objType, AvailableFilters filterType, bool interrupted)
        {
            tslReportResult.ForeColor = SystemColors.ControlText;
            if (!interrupted)
            {
                // For example, 0 rows gives "No records found." and 12 rows gives "12 records
                // found."; Message1 is set only on this path.
                string message = dgvData.RowCount == 0 ? "No records found." : string.Format("{0} records found.", dgvData.RowCount);
                tslReportResult.Text = message;
                this.Message1 = message;
            }
            FormMain.DisplayMessage1(tslReportResult.Text);
        }

        /// <summary>
        /// Raised after DoWork returns or throws; the error path skips UpdateReportStatus, so
        /// Message1 is left unchanged.
        /// </summary>
        void bgvFilter_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                tslReportResult.ForeColor = Color.Red;
                tslReportResult.Text = e.Error.Message;
                FormMain.DisplayMessage1(tslReportResult.Text);
            }
            else
                UpdateReportStatus(objType, filterType, stopped); 
            // The progress form is closed on both the error and the success path.
            formProgress.Close();
            dgvData.ClearSelection();
            // Resets the refresh flag so a later refresh click is handled as a new request.
            refreshClicked = false;
        }
    }
}
