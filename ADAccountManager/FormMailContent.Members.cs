/*
 * Edits per-domain mail settings: for each directory action, the subject, body and when to notify,
 * plus global options for default macro values, failure notices to admins and where restored
 * objects go. Initialize loads the saved and default settings for the current domain, builds the
 * action list and fills every control. On save, ValidateInputs checks only the fields whose option
 * is switched on, then GetSettings copies the controls back into the loaded settings object, which
 * is then saved for the same domain. constApp returns fixed prompt texts by numeric id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib.FormUtil;

namespace ADAccountManager
{
    partial class FormMailContent
    {
        private MailContentSettings settings;
        private MailContentSettings settingsDefault;
        private object currentItem;
        private ADAction currentAction;
        private TextBox tbFocused;
        private ObjectType objType;

        public FormMailContent(ObjectType objType)
            : this(objType, ADAction.Undefined)
        {
        }

        public FormMailContent(ObjectType objType, ADAction adAction)
        {
            InitializeComponent();
            this.objType = objType;
            currentAction = adAction;
        }

        private void FormMailContent_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void Initialize()
        {
            settings = MailContentSettings.Load(false, CurrentSettings.CurrentDomainName);
            settingsDefault = MailContentSettings.Load(true, CurrentSettings.CurrentDomainName);
            List<ADAction> actions = new List<ADAction>();
            // If the form's own object type has actions, only that type is used; otherwise actions
            // from all five types are merged. The Where skips actions already gathered from an
            // earlier type, so each action is listed once.
            foreach (ObjectType type in CurrentSettings.GetActionsByCategory(objType).Count > 0 ? new[] { objType } : new[] { ObjectType.User, ObjectType.Group, ObjectType.Contact, ObjectType.Computer, ObjectType.OrganizationalUnit })
                actions.AddRange(CurrentSettings.GetActionsByCategory(type).Keys.Where(x => !actions.Contains(x)));
            // An action passed to the constructor is listed even when no type category contains
            // it, so it can still be selected.
            if (!actions.Contains(currentAction) && currentAction != ADAction.Undefined)
                actions.Add(currentAction);
            cmbActions.Items.Clear();
            foreach (ADAction action in actions)
                cmbActions.Items.Add(new ListItemExtender(action.ToString(), action) { Tag = action });
            // IndexOf gives -1 when the action is missing, such as Undefined from the one-argument
            // constructor; Math.Max turns -1 into 0, so the first action is selected.
            cmbActions.SelectedIndex = Math.Max(0, actions.IndexOf(currentAction));
            currentItem = cmbActions.SelectedItem;
            // Replaces Undefined with the action actually selected, so later lookups use a real
            // action.
            currentAction = (ADAction)((ListItemExtender)currentItem).Tag;
            // With no saved entry for this action, an empty parameter object is used, so the
            // fields start with its defaults.
            var cpars = settings.MailContents.Find(x => x.AdAction.Equals(currentAction)) ?? new MailContentPars();
            tbSubject.Text = cpars.Subject;
            tbContent.Text = cpars.Content;
            rbNotifyAlways.Checked = cpars.NotifyOption == NotificationOptions.Always;
            rbNotifyNever.Checked = cpars.NotifyOption == NotificationOptions.Never;
            rbNotifyOptional.Checked = cpars.NotifyOption == NotificationOptions.Optional;

            cbMacResDefVal.Checked = settings.UseDefMacroValue;
            tbDefMacVal.Text = settings.DefMacroValue;
            tbDefMacVal.Enabled = cbMacResDefVal.Checked;
            cbEnableAdminNotify.Checked = settings.EnableFailedNotifyToAdmins;
            // Shown comma-separated; GetSettings removes spaces and splits on commas or
            // semicolons, dropping empty parts, so "a, b;;c" is saved as a, b and c.
            tbAdminMails.Text = string.Join(",", settings.AdminIdForFailedNotify.ToArray());
            tbAdminMails.Enabled = cbEnableAdminNotify.Checked;
            rbAlwaysDefault.Checked = settings.RestoreSetting.AlwaysRestoreToDefaultContainer;
            rbRestoreLKP.Checked = !rbAlwaysDefault.Checked;
            tbDefContainer.Text = settings.RestoreSetting.AlwaysRestoreContainer;
            // Any option other than SkipRestore shows as the container choice; GetSettings writes
            // it back as SelectContainer.
            rbLKPContainer.Checked = settings.RestoreSetting.RestoreOption != RestoreOptions.SkipRestore;
            rbLKPSkip.Checked = !rbLKPContainer.Checked;
            tbLKPNot.Text = settings.RestoreSetting.UseThisContainerWhenLKPNotAvail;
            ep.Clear();
            lblResult.Text = string.Empty;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so only one error is shown at
        /// a time. A field counts as empty when it holds only whitespace.
        /// </summary>
        private bool ValidateInputs()
        {
            ep.Clear();
            if (rbNotifyAlways.Checked && tbSubject.Text.Trim().Length == 0)
                return Invalid(tbSubject, "Please enter the subject of the mail.");
            if (cbMacResDefVal.Checked && !StringMgmt.IsDefMacroStringValid(tbDefMacVal.Text))
                return Invalid(tbDefMacVal, GeneralLib.Constants.DEF_MACRO_INVALIDMSG);
            if (cbEnableAdminNotify.Checked && tbAdminMails.Text.Trim().Length == 0)
                return Invalid(tbAdminMails, "Please enter the mail addresses of the administrators.");
            if (rbAlwaysDefault.Checked && tbDefContainer.Text.Trim().Length == 0)
                return Invalid(tbDefContainer, "Please choose the container.");
            if (rbLKPContainer.Checked && tbLKPNot.Text.Trim().Length == 0)
                return Invalid(tbLKPNot, "Please choose the container.");
            return true;
        }

        /// <summary>
        /// Puts the message both on the control's error marker and in the result label, and returns
        /// false so callers can return it directly.
        /// </summary>
        private bool Invalid(Control control, string message)
        {
            ep.SetError(control, message);
            lblResult.Text = message;
            return false;
        }

        /// <summary>
        /// UpdateInstance runs first, before the global fields are copied from the controls.
        /// </summary>
        private void GetSettings()
        {
            UpdateInstance();
            settings.UseDefMacroValue = cbMacResDefVal.Checked;
            settings.DefMacroValue = tbDefMacVal.Text;
            settings.EnableFailedNotifyToAdmins = cbEnableAdminNotify.Checked;
            settings.AdminIdForFailedNotify = tbAdminMails.Text.Replace(" ", "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            settings.RestoreSetting.AlwaysRestoreToDefaultContainer = rbAlwaysDefault.Checked;
            settings.RestoreSetting.AlwaysRestoreContainer = tbDefContainer.Text;
            settings.RestoreSetting.RestoreOption = rbLKPContainer.Checked ? RestoreOptions.SelectContainer : RestoreOptions.SkipRestore;
            settings.RestoreSetting.UseThisContainerWhenLKPNotAvail = tbLKPNot.Text;
        }

        /// <summary>
        /// The settings object changes only after validation passes. DialogResult is set to OK only
        /// when saving succeeds; on failure the message from Save is shown instead.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateInputs())
                return;
            GetSettings();
            string message;
            bool saved = settings.Save(CurrentSettings.CurrentDomainName, out message);
            lblResult.Text = saved ? "Settings saved successfully." : message;
            if (saved)
                DialogResult = DialogResult.OK;
        }
    }

    internal static class constApp
    {
        /// <summary>
        /// Text for 633 is a format string with three placeholders. Any id not listed returns an
        /// empty string.
        /// </summary>
        internal static string get(int id)
        {
            switch (id)
            {
                case 630: return "Are you sure you want to undo all changes and load the saved settings?";
                case 633: return "Global configuration {0}: {1}{2}";
                case 634: return "Are you sure you want to save these settings to all domains?";
                case 635: return "Are you sure you want to restore the default mail contents?";
            }
            return string.Empty;
        }
    }
}
