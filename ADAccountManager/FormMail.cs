/*
 * Edits the SMTP settings for the current domain. Initialize copies a stored configuration into
 * the text boxes, or a fresh one when none loads, and GetSettings reads them back with validation.
 * Save and test both go through GetSettings, which returns null after Invalid has flagged the
 * first bad field on the error provider and in the result label. Save stores the configuration,
 * shows the text Save returns and publishes it to CurrentSettings; test sends one mail with the
 * unsaved values.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib.MailUtil;

namespace ADAccountManager
{
    public partial class FormMail : FormBase
    {
        public FormMail()
        {
            InitializeComponent();
        }

        private void FormMail_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void Initialize()
        {
            MailServerConfiguration config = MailServerConfiguration.Load(CurrentSettings.CurrentDomainName) ?? new MailServerConfiguration();
            tbHost.Text = config.HostName;
            tbPort.Text = config.Port.ToString();
            tbTimeout.Text = config.TimeOut.ToString();
            tbSender.Text = config.SenderId;
            tbUser.Text = config.LoginMailId;
            tbPassword.Text = config.LoginPassword;
            cbSSL.Checked = config.EnableSSL;
            lblResult.Text = string.Empty;
        }

        private MailServerConfiguration GetSettings()
        {
            MailServerConfiguration config = new MailServerConfiguration();
            // Clearing old error marks first means only the field that fails this pass is flagged.
            ep.Clear();
            config.HostName = tbHost.Text.Trim();
            config.SenderId = tbSender.Text.Trim();
            config.LoginMailId = tbUser.Text.Trim();
            // The password is not trimmed, so leading or trailing spaces are kept.
            config.LoginPassword = tbPassword.Text;
            config.EnableSSL = cbSSL.Checked;
            if (config.HostName.Length == 0)
                return Invalid(tbHost, "Please enter the name of the mail server.");
            // TryParse writes the field directly; "0" or "70000" parse but fail the 1 to 65535
            // range check.
            if (!int.TryParse(tbPort.Text, out config.Port) || config.Port <= 0 || config.Port > 65535)
                return Invalid(tbPort, "Please enter a port between 1 and 65535.");
            if (!int.TryParse(tbTimeout.Text, out config.TimeOut) || config.TimeOut <= 0)
                return Invalid(tbTimeout, "Please enter a valid number.");
            if (config.SenderId.Length == 0)
                return Invalid(tbSender, "Please enter the sender's mail address.");
            return config;
        }

        private MailServerConfiguration Invalid(Control control, string message)
        {
            ep.SetError(control, message);
            lblResult.Text = message;
            // Returning null lets callers write return Invalid(...) and treat null as failure.
            return null;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            MailServerConfiguration config = GetSettings();
            if (config == null)
                return;
            lblResult.Text = config.Save(CurrentSettings.CurrentDomainName);
            CurrentSettings.MailServerSettings = config;
            DialogResult = DialogResult.OK;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            MailServerConfiguration config = GetSettings();
            if (config == null)
                return;
            // The recipient is required only for a test, so it is checked here rather than in
            // GetSettings.
            if (tbTestTo.Text.Trim().Length == 0)
            {
                Invalid(tbTestTo, "Please enter the mail address the test mail goes to.");
                return;
            }
            string result;
            new MailClient(config.HostName, config.Port, config.LoginMailId, config.LoginPassword, config.EnableSSL)
                .SendMail(config.SenderId, tbTestTo.Text.Trim(), "Test mail", "This is a test mail of " + CommonVariables.ApplicationName + ".", false, out result);
            // SendMail reports through result; the literal SENT marks success and any other text
            // is shown as is.
            lblResult.Text = result == "SENT" ? "The test mail was sent." : result;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (FormBorderStyle != FormBorderStyle.None)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            Initialize();
        }
    }
}
