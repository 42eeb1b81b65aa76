/*
 * Runs the chosen bulk Active Directory action over every row of the data grid on a background
 * worker, and also handles the target box's right-click menu and row removal. The worker reads
 * control states and mail settings, calls one ADActionUtil or ExchangeActionUtil method per row,
 * and passes each grid or progress-form update back to the UI thread through Invoke. The
 * processedIndex field is shared between runs: rows below it are skipped and it grows by one after
 * each handled row, so a run that starts with it unchanged continues after the last finished row.
 * The target box holds a semicolon-separated list that the menu handlers split and rejoin.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;
using ADAccountManager.Properties;

namespace ADAccountManager
{
    public partial class FormActions : FormBase
    {
        private void bgwAction_DoWork(object sender, DoWorkEventArgs e)
        {
            // Picks the first mail template configured for the current action; when none matches,
            // mailContent is null, notification is off and subject and content fall back to empty
            // strings.
            MailContentPars mailContent = this.mailContentSettings.MailContents.Find(delegate(MailContentPars x)
            {
                return x.AdAction == this.adAction;
            });
            // Notification needs a template and then either its Always option or the checkbox; for
            // example, a template that is not set to Always with the box unchecked gives false.
            bool notify = mailContent != null && (mailContent.NotifyOption == NotificationOptions.Always || this.cbNotifiy.Checked);

            // Built once before the loop and handed unchanged to every per-row call that takes
            // notification arguments, so all rows share the same flag, attribute, macro value,
            // subject and body.
            object[] notifyArgs = new object[5];
            notifyArgs[0] = notify;
            notifyArgs[1] = this.mailContentSettings.UserNotifyLdapAttr;
            notifyArgs[2] = this.mailContentSettings.UseDefMacroValue ? this.mailContentSettings.DefMacroValue : string.Empty;
            notifyArgs[3] = mailContent != null ? mailContent.Subject : string.Empty;
            notifyArgs[4] = mailContent != null ? mailContent.Content : string.Empty;

            // Controls belong to the UI thread, so the progress maximum is set through Invoke,
            // which waits until the UI has run the delegate.
            this.Invoke(new EventHandler(delegate(object a, EventArgs b)
            {
                SetProgressMaximum(this.formProgress, this.dgvData.Rows.Count);
            }));

            // Collects the groups that already have a grid column, across all rows, for the
            // GroupsExistent action.
            List<string> knownGroups = new List<string>();

            foreach (DataGridViewRow row in this.dgvData.Rows)
            {
                // In the trial build, rows 0 and 1 are processed; on reaching row index 2 the
                // limit message is shown and the loop stops.
                if (FormBase.IsTrialVersion && row.Index >= 2)
                {
                    MessageBox.Show(Resources.TrialVersionLimitation, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                }
                // Cancellation is checked only between rows, so a row that has started always
                // finishes and gets its result shown.
                if (this.bgwAction.CancellationPending)
                {
                    break;
                }
                // Skips rows already handled by an earlier run, using the shared processedIndex.
                if (row.Index < this.processedIndex)
                {
                    continue;
                }

                string message = string.Empty;
                bool retVal = false;

                switch (this.adAction)
                {
                    case ADAction.Move:
                        retVal = ADActionUtil.Move(row.Cells[0].Value.ToString(), this.tbTarget.Text, CurrentSettings.CurrentScope, out message);
                        break;

                    case ADAction.Unlock:
                        retVal = ADActionUtil.Unlock(row.Cells[0].Value.ToString(), CurrentSettings.CurrentScope, notifyArgs, out message);
                        break;

                    case ADAction.Delete:
                        retVal = ADActionUtil.DeleteAccounts(row.Cells[0].Value.ToString(), this.cbDeleteProtected.Checked, this.mailContentSettings.DeleteSetting.AllowToDeleteContainers, CurrentSettings.CurrentScope, out message);
                        break;

                    case ADAction.Reset:
                        {
                            // Password source order: a generated one when Dynamic is chosen,
                            // otherwise the row's own password cell when per-row passwords are
                            // chosen, otherwise the shared text box; Convert.ToString turns a null
                            // cell into an empty string.
                            string password = this.rbDynamic.Checked
                                ? GenerateRandomPassword().ToString()
                                : (this.rbIndivualPwd.Checked ? Convert.ToString(row.Cells[PasswordColumnName].Value) : this.tbPwd.Text);
                            // An empty password is reported as a failure with EmptyPasswordMessage
                            // and ResetPassword is never called for that row.
                            if (!string.IsNullOrEmpty(password))
                            {
                                // Options apply only when the options box is checked; the radio
                                // button then chooses between change-at-next-logon and
                                // never-expires.
                                PasswordChangeOptions options = this.cbPwdOptions.Checked
                                    ? (this.rbChangePwdAtNxtLogon.Checked ? PasswordChangeOptions.ChangeAtNextLogon : PasswordChangeOptions.NeverExpires)
                                    : PasswordChangeOptions.None;
                                retVal = ADActionUtil.ResetPassword(row.Cells[0].Value.ToString(), password, CurrentSettings.CurrentScope, notifyArgs, options, out message);
                            }
                            else
                            {
                                retVal = false;
                                message = EmptyPasswordMessage;
                            }
                            break;
                        }

                    case ADAction.Restore:
                        {
                            object[] restoreArgs = new object[6];
                            // Restore reads fixed positions: cells 2 to 5 go to the first four
                            // slots, and the restore option and default-container flag come from
                            // the settings.
                            restoreArgs[0] = row.Cells[2].Value.ToString();
                            restoreArgs[1] = row.Cells[3].Value.ToString();
                            restoreArgs[2] = row.Cells[4].Value.ToString();
                            restoreArgs[3] = row.Cells[5].Value.ToString();
                            restoreArgs[4] = this.mailContentSettings.RestoreSetting.RestoreOption;
                            restoreArgs[5] = this.mailContentSettings.RestoreSetting.AlwaysRestoreToDefaultContainer;
                            string targetContainer = this.tbTarget.Text;
                            Dictionary<string, object> attributes = new Dictionary<string, object>();
                            foreach (DataGridViewCell cell in row.Cells)
                            {
                                // Columns 0 to 5 hold the fixed values above; every later column
                                // becomes an attribute keyed by its column name, for example a
                                // column named "title" adds the key "title".
                                if (cell.ColumnIndex <= 5)
                                {
                                    continue;
                                }
                                attributes[cell.OwningColumn.Name] = cell.Value.ToString();
                            }
                            retVal = ADActionUtil.RestoreDeletedObjectByGuid(restoreArgs, targetContainer, attributes, this.objectType, this.attrUpdateMode, this.basicOptions, CurrentSettings.CurrentScope, notifyArgs, out message);
                            break;
                        }

                    case ADAction.AddMembers:
                    case ADAction.RemoveMembers:
                        // The target text is split on ';' into group names; an empty box yields a
                        // list with one empty string. The boolean is true for AddMembers and false
                        // for RemoveMembers.
                        retVal = ADActionUtil.JoinGroup(row.Cells[0].Value.ToString(), this.tbTarget.Text.Split(new char[] { ';' }).ToList(), this.adAction == ADAction.AddMembers, CurrentSettings.CurrentScope, notifyArgs, out message);
                        break;

                    case ADAction.SendMail:
                        retVal = ADActionUtil.SendMail(row.Cells[0].Value.ToString(), this.tbSubject.Text, this.tbContent.Text, CurrentSettings.CurrentScope, out message);
                        break;

                    case ADAction.Join:
                    case ADAction.Unjoin:
                        // Same call as the member actions, with the boolean true for Join and
                        // false for Unjoin.
                        retVal = ADActionUtil.JoinGroup(row.Cells[0].Value.ToString(), this.tbTarget.Text.Split(new char[] { ';' }).ToList(), this.adAction == ADAction.Join, CurrentSettings.CurrentScope, notifyArgs, out message);
                        break;

                    case ADAction.accidentalDeletion:
                        retVal = ADActionUtil.SetaccidentalDeletion(row.Cells[0].Value.ToString(), this.cbProtect.Checked, out message);
                        break;

                    case ADAction.Enable:
                    case ADAction.Disable:
                        // Exchange mailbox objects go to the Exchange helper with the disable
                        // settings; all other object types call EnableDisableAcc, passing true for
                        // Enable.
                        if (this.objectType == ObjectType.Exch_MailBox)
                        {
                            retVal = ExchangeActionUtil.DisableMailbox(row.Cells[0].Value.ToString(), CurrentSettings.CurrentScope, this.mailContentSettings.DisableSettings, out message);
                        }
                        else
                        {
                            retVal = ADActionUtil.EnableDisableAcc(row.Cells[0].Value.ToString(), this.adAction == ADAction.Enable, CurrentSettings.CurrentScope, notifyArgs, out message);
                        }
                        break;

                    case ADAction.GroupsExistent:
                        {
                            // Gets the memberships for the DN in this row; the second argument is
                            // the inverse of the notify checkbox.
                            List<string> groups = ADUtil.GetUserMemberships(row.Cells[this.colDn.Name].Value.ToString(), !this.cbNotifiy.Checked, CurrentSettings.CurrentScope);
                            foreach (string group in groups)
                            {
                                // Only groups that are new and not empty get a new grid column.
                                if (string.IsNullOrEmpty(group) || knownGroups.Contains(group))
                                {
                                    continue;
                                }
                                this.Invoke(new EventHandler(delegate(object a, EventArgs b)
                                {
                                    AddGroupColumn(group);
                                }));
                            }
                            // The known list is updated after the column loop, so the check above
                            // compares each group against the groups from earlier rows.
                            knownGroups = knownGroups.Union(groups).ToList();
                            // Columns from index 2 onward are treated as group columns. Invoke
                            // waits for each delegate, so columnIndex and row still hold this
                            // iteration's values when GroupChanged runs.
                            for (int columnIndex = 2; columnIndex < this.dgvData.Columns.Count; columnIndex++)
                            {
                                this.Invoke(new EventHandler(delegate(object a, EventArgs b)
                                {
                                    GroupChanged(groups, row, columnIndex);
                                }));
                            }
                            break;
                        }
                }

                // Every processed row, including one that failed, gets its outcome shown before
                // processedIndex moves on.
                this.Invoke(new EventHandler(delegate(object a, EventArgs b)
                {
                    ShowActionResult(row, retVal, message);
                }));
                this.processedIndex++;
            }

            // After a cancel the progress form stays open; the form is closed only when the loop
            // ended without a cancel request.
            if (this.bgwAction.CancellationPending)
            {
                return;
            }
            this.Invoke(new EventHandler(delegate(object a, EventArgs b)
            {
                this.formProgress.Close();
            }));
        }

        /// <summary>
        /// The right-click menu is offered only for group-target actions, and its remove submenu is
        /// rebuilt from the current text on every click so it matches what was typed.
        /// </summary>
        private void tbTarget_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            switch (this.adAction)
            {
                case ADAction.Join:
                case ADAction.Unjoin:
                case ADAction.AddMembers:
                case ADAction.RemoveMembers:
                case ADAction.GroupsExistent:
                    break;

                default:
                    return;
            }
            this.tsmRemoveTarget.DropDownItems.Clear();
            string[] targets = this.tbTarget.Text.Split(new char[] { ';' });
            foreach (string target in targets)
            {
                this.tsmRemoveTarget.DropDownItems.Add(target);
            }
            this.cmsTarget.Show(Cursor.Position);
        }

        /// <summary>
        /// Clears both the target text and the submenu, after the user confirms.
        /// </summary>
        private void tsmRemoveAllTargets_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK != MessageBox.Show("Remove all target items?", CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            this.tbTarget.Text = string.Empty;
            this.tsmRemoveTarget.DropDownItems.Clear();
        }

        /// <summary>
        /// Removes the first matching entry and its menu item; the list is then joined with ';'
        /// again, so the text is rewritten even if nothing matched.
        /// </summary>
        private void tsmRemoveTarget_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            List<string> list = this.tbTarget.Text.Split(new char[] { ';' }).ToList();
            if (list.Contains(e.ClickedItem.Text))
            {
                list.Remove(e.ClickedItem.Text);
                this.tsmRemoveTarget.DropDownItems.Remove(e.ClickedItem);
            }
            this.tbTarget.Text = string.Join(";", list.ToArray());
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK != MessageBox.Show("Remove all rows? Are you sure?", CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            // Each selected row is removed from the grid, and its DN key is removed from the data
            // collection so the two stay in step.
            foreach (DataGridViewRow row in this.dgvData.SelectedRows)
            {
                this.dgvData.Rows.Remove(row);
                this.data.Remove(row.Cells[this.colDn.Name].Value.ToString());
            }
        }
    }
}
