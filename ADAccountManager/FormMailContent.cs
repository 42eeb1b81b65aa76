/*
 * Edits per-action mail settings: each AD action picked in the combo box has a subject, body and
 * notification option stored in settings.MailContents. The form writes the edited fields back
 * before it switches to another action. One context menu serves both text boxes, and tbFocused
 * records which box it acts on: it can insert a macro, restore default or saved text, or clear the
 * box. Other handlers enable related controls, fill container text boxes from FormScopePicker,
 * restore every default and save the settings to each scoped domain and the local domain.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib.FormUtil;


namespace ADAccountManager
{
    public partial class FormMailContent : FormBase
    {
        /// <summary>
        /// Copies the text boxes and radio choice into the entry for currentItem's action, creating
        /// and adding one if none exists, so it must run while currentItem still names the action
        /// being edited. The radio check falls through Always, then Never, so a state with neither
        /// checked is stored as Optional.
        /// </summary>
        void UpdateInstance()
        {
            var item = (ListItemExtender)currentItem;
            var mailpars = settings.MailContents.Find(x => x.AdAction.Equals(item.Tag));
            var notifyoption = rbNotifyAlways.Checked ? NotificationOptions.Always : rbNotifyNever.Checked ? NotificationOptions.Never :
                               NotificationOptions.Optional;
            if (mailpars == null)
            {
                mailpars = new MailContentPars { AdAction = (ADAction)item.Tag };
                settings.MailContents.Add(mailpars);
            }
            mailpars.Subject = tbSubject.Text;
            mailpars.Content = tbContent.Text;
            mailpars.NotifyOption = notifyoption;
        }
           /// <summary>
           /// On failed validation the combo box is set back to the previous item and nothing is
           /// saved; otherwise the old action is saved first and only then is currentItem replaced.
           /// </summary>
           private void cmbActions_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ValidateInputs() == false)
            {
                cmbActions.SelectedItem = currentItem;
                return;
            }

            ep.Clear();
            UpdateInstance();
            currentItem = cmbActions.SelectedItem;

            var item = (ListItemExtender)currentItem;
            currentAction = (ADAction)item.Tag;

            var cpars = settings.MailContents.Find(x => x.AdAction.Equals(item.Tag));
            tbContent.Text = cpars == null ? string.Empty : cpars.Content;
            tbSubject.Text = cpars == null ? string.Empty : cpars.Subject;
            // With no stored entry both boxes are cleared but the radio buttons keep the previous
            // action's choice.
            if (cpars == null) { return; }

            rbNotifyAlways.Checked = cpars.NotifyOption == NotificationOptions.Always;
            rbNotifyNever.Checked = cpars.NotifyOption == NotificationOptions.Never;
            rbNotifyOptional.Checked = cpars.NotifyOption == NotificationOptions.Optional;
        }
        private void tbContent_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click marks the content box as the menu target; only a right click opens the
            // menu.
            tbFocused = tbContent;
            if (e.Button != MouseButtons.Right) {return;}
            cmsRightClick.Show(Cursor.Position);
        }
        private void cmsRightClick_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Each menu item's Tag holds a number from 1 to 4 that picks the action below; other
            // numbers do nothing.
            var id = e.ClickedItem.Tag.ToString();
            // SourceControl is preferred; the Tag set by the two option links is the fallback
            // target.
            tbFocused = cmsRightClick.SourceControl != null ? cmsRightClick.SourceControl as TextBox : cmsRightClick.Tag as TextBox;
            switch (Convert.ToInt32(id))
            {
                case 1:// macros management
                    FormMacros fcm = new FormMacros(true, true);
                    var ccr = fcm.ShowDialog(this);
                    if (DialogResult.OK == ccr)
                    {
                        // The macro goes in at the caret and the caret moves past it, e.g. caret 5
                        // in "Hello" plus a six-character macro leaves the caret at 11.
                        int pozpoz = tbFocused.SelectionStart;
                        tbFocused.Text = tbFocused.Text.Insert(pozpoz, fcm.SelectedMacro);
                        tbFocused.SelectionStart = pozpoz + fcm.SelectedMacro.Length;
                    }
                    break;
                case 2:// default text
                    var cpars = settingsDefault.MailContents.Find(x => x.AdAction.Equals(currentAction));
                    // Comparing the target with tbSubject decides whether the subject or the body
                    // is restored.
                    if (cpars != null) tbFocused.Text = tbFocused == tbSubject ? cpars.Subject : cpars.Content;
                    break;
                case 3:// saved text
                    // MailContentSettings.Load runs for the current domain before the entry for
                    // currentAction is read from settings.
                    MailContentSettings.Load(false, CurrentSettings.CurrentDomainName);
                    var spars = settings.MailContents.Find(x => x.AdAction.Equals(currentAction));
                    if (spars != null) tbFocused.Text = tbFocused == tbSubject ? spars.Subject : spars.Content;
                    break;
                case 4:// CLEAR TEXT
                    tbFocused.Text = string.Empty;
                    break;
            }

        }
        private void lnkMacros_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var fm = new FormMacros(true, false);
            fm.ShowDialog(this);
        }
        private void cbMacResDefVal_CheckedChanged(object sender, EventArgs e) { tbDefMacVal.Enabled = cbMacResDefVal.Checked; }

        private void cbEnableAdminNotify_CheckedChanged(object sender, EventArgs e) { tbAdminMails.Enabled = cbEnableAdminNotify.Checked; }

        private void rbAlwaysDefault_CheckedChanged(object sender, EventArgs e)
        {
            btnDefContainer.Enabled = rbAlwaysDefault.Checked;
            pnlLKP.Enabled = !rbAlwaysDefault.Checked;
        }
        private void rbLKPContainer_CheckedChanged(object sender, EventArgs e)
        {
            btnLKPNot.Enabled = rbLKPContainer.Checked;
        }
        private void btnLKPNot_Click(object sender, EventArgs e)
        {
            var formScopePicker = new FormScopePicker();
            if (DialogResult.OK != formScopePicker.ShowDialog(this)) { return; }
            tbLKPNot.Text = formScopePicker.SelectedScope;
        }
        private void btnDefContainer_Click(object sender, EventArgs e)
        {
            var formScopePicker = new FormScopePicker();
            if (DialogResult.OK != formScopePicker.ShowDialog(this)) { return; }
            tbDefContainer.Text = formScopePicker.SelectedScope;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With a border the form closes as a cancelled dialog; when borderless it asks for
            // confirmation before calling Initialize.
            if (FormBorderStyle != FormBorderStyle.None)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            if (DialogResult.OK == ADAMMessageBox.Show(constApp.get(630), CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                Initialize();
            lblResult.Text = string.Empty;
        }
        private void btnRestoreAll_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK != ADAMMessageBox.Show(constApp.get(635), CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            { return; }
            // ConvertAll builds new entries, so later edits to settings don't change the objects
            // in settingsDefault.
            settings.MailContents = settingsDefault.MailContents.ConvertAll(x => new MailContentPars { AdAction = x.AdAction, Subject = x.Subject, Content = x.Content, NotifyOption = x.NotifyOption });
            var cpars = settingsDefault.MailContents.Find(cd => cd.AdAction.Equals(currentAction));

            tbSubject.Text = cpars == null ? string.Empty : cpars.Subject;
            tbContent.Text = cpars == null ? string.Empty : cpars.Content;
        }
        private void lnkSubOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The Tag tells cmsRightClick_ItemClicked which box to act on when SourceControl is
            // null.
            cmsRightClick.Tag = tbSubject;
            cmsRightClick.Show(Cursor.Position);
        }
        private void lnkContentOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            cmsRightClick.Tag = tbContent;
            cmsRightClick.Show(Cursor.Position);
        }
        private void btnGlobal_Click(object sender, EventArgs e)
        {
            var svalid = ValidateInputs();
            if (svalid == false) { return; }
            if (DialogResult.OK != ADAMMessageBox.Show(constApp.get(634), CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            { return; }
            lblResult.Text = string.Empty;

            // Inputs are validated and confirmed before GetSettings runs and anything is saved.
            GetSettings();
            DomainSettings domainSettings = DomainSettings.Load();
            var sb = string.Empty;

            string message;
            // The same settings are saved under each scope's domain name, and each Save message is
            // added as one line of the summary.
            foreach (var scopeManagement in domainSettings.Scopes)
            {
                settings.Save(scopeManagement.DomainName, out message);
                sb += String.Format("{0} {1}{2}", scopeManagement.DomainName, message, Environment.NewLine);
            }
            // The local domain is saved as well when its name is not empty, and string 633 formats
            // its summary line from the name, the message and a newline.
            if (!string.IsNullOrEmpty(CurrentSettings.LocalDomainName))
            {
                settings.Save(CurrentSettings.LocalDomainName, out message);
                sb += String.Format(constApp.get(633), CurrentSettings.LocalDomainName, message, Environment.NewLine);
            }
            ADAMMessageBox.Show(sb, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void label8_Paint(object sender, PaintEventArgs e)
        {
            // Header painting is delegated to the shared PaintHeaderLabel helper.
            PaintHeaderLabel(sender, e);
        }
    }
}
