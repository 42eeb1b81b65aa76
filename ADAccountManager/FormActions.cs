/*
 * Sets up a dialog that applies one ADAction to a list of objects, choosing which panels, labels
 * and extra grid columns to show from the action it is given. The constructor loads the domain's
 * settings and fills the grid with one row per distinct name taken from the input. Each name is
 * also kept as a key in a dictionary, which is used to skip duplicates. Row results are written
 * through a RowResultState, and group columns are placed after the fixed columns using a running
 * index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormActions : FormBase
    {
        private const string EmptyPasswordMessage = "The password is empty.";
        private static readonly string PasswordColumnName = CommonVariables.PasswordAttributeColumn;
        /// <summary>
        /// Grid index where the next group column goes; it starts at the column count left after
        /// the constructor adds any action-specific columns, and is passed by ref so the called
        /// overload can move it.
        /// </summary>
        private int gpIndex;

        public FormActions(ObjectType objType, ADAction action, List<string> objects)
        {
            InitializeComponent();
            this.objectType = objType;
            this.adAction = action;
            this.data = new Dictionary<string, string>();
            this.mgmtSettings = ADMgmtSettings.Load(CurrentSettings.CurrentDomainName);
            this.mailContentSettings = MailContentSettings.Load(false, CurrentSettings.CurrentDomainName);
            this.attrUpdateMode = this.mgmtSettings.UpdationSettings.AttrUpdationMode;
            this.formProgress = new FormProgress(string.Empty, true);
            this.Text = string.Format("{0} - {1}", action, objType);

            // The target box is shown only for actions that need a container or groups; the label
            // set below reads "Container:" only for Move and Restore.
            this.gbMove.Visible = action == ADAction.Move || action == ADAction.Join || action == ADAction.Unjoin || action == ADAction.AddMembers || action == ADAction.RemoveMembers || action == ADAction.Restore;
            this.gbReset.Visible = action == ADAction.Reset;
            this.gbMail.Visible = action == ADAction.SendMail;
            this.cbProtect.Visible = action == ADAction.accidentalDeletion;
            this.cbDeleteProtected.Visible = action == ADAction.Delete;
            this.btnAdvanced.Visible = action == ADAction.Restore;
            this.pnlNotify.Visible = action != ADAction.SendMail;
            this.lnkViewNotifyContent.Visible = action != ADAction.GroupsExistent;
            if (action == ADAction.GroupsExistent)
                this.cbNotifiy.Text = "Direct memberships only";
            this.lblDesc.Text = action == ADAction.Move || action == ADAction.Restore ? "Container:" : "Groups:";

            if (action == ADAction.Reset)
            {
                // Reset gets a hidden password column, so each row can hold its own password
                // without showing it in the grid.
                this.dgvData.Columns.Add(PasswordColumnName, "Password");
                this.dgvData.Columns[PasswordColumnName].Visible = false;
            }
            else if (action == ADAction.Restore)
            {
                this.dgvData.Columns.Add("objectGUID", "objectGUID");
                this.dgvData.Columns.Add("deletedDN", "Deleted object");
                this.dgvData.Columns.Add("lastKnownParent", "Last known parent");
                this.dgvData.Columns.Add("name", "Name");
                // Restore starts with AlwaysRestoreContainer when AlwaysRestoreToDefaultContainer
                // is set, and otherwise with UseThisContainerWhenLKPNotAvail.
                this.tbTarget.Text = this.mailContentSettings.RestoreSetting.AlwaysRestoreToDefaultContainer ? this.mailContentSettings.RestoreSetting.AlwaysRestoreContainer : this.mailContentSettings.RestoreSetting.UseThisContainerWhenLKPNotAvail;
            }
            // Taken after the extra columns are added: this gives 3 for Reset (colDn, colResult,
            // password), 6 for Restore, and 2 for every other action.
            this.gpIndex = this.dgvData.Columns.Count;

            InitializeMacrosMenu();

            foreach (string obj in objects)
            {
                // Only the last ';'-separated part is kept, so "x;CN=a,DC=b" gives "CN=a,DC=b",
                // and a name seen before is skipped, leaving one row per name.
                string dn = obj.Split(';').Last();
                if (this.data.ContainsKey(dn))
                    continue;
                this.dgvData.Rows.Add(dn, string.Empty);
                this.data[dn] = string.Empty;
            }
        }

        private void ShowActionResult(DataGridViewRow row, bool retVal, string message)
        {
            // Wraps the row in a new RowResultState and calls its UpdateResult at once, with this
            // form as the sender.
            new RowResultState { rowState = new RowState { row = row }, retVal = retVal, message = message, form = this }.UpdateResult(this, EventArgs.Empty);
        }

        private void AddGroupColumn(string group)
        {
            AddGroupColumn(group, ref this.gpIndex);
        }

        private static void EnableDisableControls(Control ctrl, bool enable)
        {
            ctrl.Enabled = enable;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
