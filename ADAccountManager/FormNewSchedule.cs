/*
 * Builds a schedule definition from the fields of a Windows Forms dialog. On load the dialog needs
 * mail server settings, so it offers the mail settings form and cancels itself if the user
 * declines. GetScheduleInstance fills the shared scheduler field: for a new schedule it first sets
 * a fresh id and creator details, and for an existing one it refuses a name already used by
 * another schedule in its domain. GetSchedule exposes that field, and the remaining handlers
 * manage notification addresses, the run-as account and menu theming.
 */
namespace ADAccountManager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using CommonLibrary;
    using GeneralLib;
    using GeneralLib.SchedulerUtil;

    public partial class FormNewSchedule : FormBase
    {
        /// <summary>
        /// 获取计划任务对象
        /// </summary>
        /// <returns>计划任务类型</returns>
        ScheduleType GetTriggerType()
        {
            // Each radio button's Tag holds a ScheduleType name that is parsed into the enum; if
            // no button is checked, the enum's default value is returned.
            ScheduleType result;
            if (rbDaily.Checked)
                result = (ScheduleType)Enum.Parse(typeof(ScheduleType), rbDaily.Tag.ToString());
            else if (rbOneTime.Checked)
                result = (ScheduleType)Enum.Parse(typeof(ScheduleType), rbOneTime.Tag.ToString());
            else if (rbMonthly.Checked)
                result = (ScheduleType)Enum.Parse(typeof(ScheduleType), rbMonthly.Tag.ToString());
            else if (rbWeekly.Checked)
                result = (ScheduleType)Enum.Parse(typeof(ScheduleType), rbWeekly.Tag.ToString());
            else
                result = default(ScheduleType);

            return result;            
        }

        void cmsDropDown_Opening(object sender, CancelEventArgs e)
        {
            // The theme renderer is reapplied every time the menu opens.
            ThemeUtil.InitThemeItemRenderer(cmsDropDown, themeManager);
        }

        public ASNScheduler GetSchedule
        {
            get { return scheduler; }
        }

        /// <summary>
        /// 从UI初始化计划任务
        /// </summary>
        /// <returns>成功：true；否则：false</returns>
        bool GetScheduleInstance()
        {
            bool success = true;
            // A null field means a new schedule: it gets a new GUID id, a creation time and the
            // logged-on user as creator.
            if (scheduler == null)
            {
                scheduler = new ASNScheduler();
                scheduler.ScheduleName = tbScheduleName.Text;
                scheduler.ScheduleId = Guid.NewGuid().ToString();
                scheduler.CreatedOn = DateTime.Now;
                scheduler.CreatedBy = CurrentSettings.CurrentLogonName;
            }
            else
            {
                ASNScheduler schedule = null;
                // The schedule's own entry is removed by id before the name check, so keeping the
                // current name while editing is not treated as a clash with itself.
                List<ASNScheduler> lstSchedule = ScheduleUtil.GetAllSchedules(scheduler.TargetDomain);

                schedule = lstSchedule.Find(x => x.ScheduleId == scheduler.ScheduleId);
                if (schedule != null)
                    lstSchedule.Remove(schedule);

                // Any other schedule with the same name marks the textbox with an error and
                // returns false, leaving the scheduler fields unchanged.
                if (lstSchedule.FindAll((x => { return x.ScheduleName == tbScheduleName.Text; })).FirstOrDefault() != null)
                {
                    errorProvider1.SetError(tbScheduleName, ImageInfoEx.GetInstance().ErrorTip);
                    return false;
                }
            }

            // The name check above used the scheduler's previous domain; only after it passes is
            // the domain set to the current one.
            scheduler.TargetDomain = CurrentSettings.CurrentDomainName;
            scheduler.ScheduleName = tbScheduleName.Text;
            scheduler.ScheInstance = GetTriggerFromUI();
            scheduler.LastModified = DateTime.Now;
            scheduler.ScheType = GetTriggerType();

            ADMSchedule content = GetTargetAndGenaralFromUI();
            // The target and general settings are stored as an XML string.
            scheduler.TargetStr = content.GetXmlStringFromInstance();

            // The result is true here; false comes only from the early return on a name clash.
            return success;
        }

        private void btnAddEmail_Click(object sender, EventArgs e)
        {
            // Empty text and exact duplicates are ignored; the box is cleared only after an
            // address is added.
            if (!string.IsNullOrEmpty(tbMail.Text) && !lbMails.Items.Contains(tbMail.Text))
            {
                lbMails.Items.Add(tbMail.Text);
                tbMail.Text = "";
                tbMail.Clear();
            }            
        }

        private void btnRemoveEmail_Click(object sender, EventArgs e)
        {
            if (lbMails.SelectedItem != null)
                lbMails.Items.Remove(lbMails.SelectedItem);
        }

        private void FormNewSchedule_Load(object sender, EventArgs e)
        {
            // If mail settings already exist, the dialog opens normally.
            if (CurrentSettings.MailServerSettings != null)
                return;

            // Declining the prompt or the mail form sets the dialog result to Cancel.
            if (DialogResult.OK != MessageBox.Show(lblmustPopMail.Text, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel , MessageBoxIcon.Asterisk))
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            if (DialogResult.OK != new FormMail().ShowDialog())
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
        }

        private void cbRunAs_CheckedChanged(object sender, EventArgs e)
        {
            pnlRunAs.Visible = cbRunAs.Checked;
        }

        private void btnSelectRunas_Click(object sender, EventArgs e)
        {
            ObjectType[] objTypes = new ObjectType[1];
            objTypes[0] = ObjectType.User;
            FormObjectPicker picker = new FormObjectPicker(objTypes, false);
            if (DialogResult.OK != picker.ShowDialog())
                return;

            // The first selected object's text fills the run-as box; cancelling the picker leaves
            // the box as it was.
            tbRunAs.Text = picker.SelectedObjects[0];
        }
    }
}
