/*
 * Form that collects a name, e-mail, company and message and mails them, with the domain name and
 * the executing assembly version, to a fixed support address. The constructor index picks one of
 * three titles, which is used for the window, the header and the mail subject. Each send is
 * checked and reported in lblResult.
 */
using System;
using System.Reflection;
using CommonLibrary;
using GeneralLib.MailUtil;

namespace ADAccountManager
{
    public partial class UcWebService : FormBase
    {
        private const string SupportMail = "support@admanager.example";
        private static readonly string[] titles = { "Submit an issue", "Request a feature", "Request an evaluation license" };
        private readonly int index;

        public UcWebService(int index)
        {
            InitializeComponent();
            this.index = index;
            // The index must be 0, 1 or 2; any other value throws here.
            lblTitle.Text = titles[index];
            Text = titles[index];
        }

        private void UcWebService_Load(object sender, EventArgs e)
        {
            // The Close button shows only when the form is its own window, not when it is hosted
            // as a child control.
            btnClose.Visible = TopLevel;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Every field must contain more than whitespace. The message body is sent untrimmed,
            // while the other fields are trimmed.
            if (tbName.Text.Trim().Length == 0 || tbEmail.Text.Trim().Length == 0 || tbCompany.Text.Trim().Length == 0 || tbMessage.Text.Trim().Length == 0)
            {
                lblResult.Text = "Please fill in all the fields.";
                return;
            }
            MailServerConfiguration mail = CurrentSettings.MailServerSettings;
            if (mail == null || string.IsNullOrEmpty(mail.HostName))
            {
                lblResult.Text = "Please set the mail server under Configurations > SMTP first.";
                return;
            }
            string body = string.Format("Name: {0}\r\nE-mail: {1}\r\nCompany: {2}\r\nDomain: {3}\r\nVersion: {4}\r\n\r\n{5}",
                tbName.Text.Trim(), tbEmail.Text.Trim(), tbCompany.Text.Trim(), CurrentSettings.CurrentDomainName, Assembly.GetExecutingAssembly().GetName().Version, tbMessage.Text);
            string result;
            new MailClient(mail.HostName, mail.Port, mail.LoginMailId, mail.LoginPassword, mail.EnableSSL)
                .SendMail(mail.SenderId, SupportMail, CommonVariables.ApplicationName + ": " + titles[index], body, false, out result);
            // The MailClient result text "SENT" means success; any other text is shown as it came
            // back.
            lblResult.Text = result == "SENT" ? "Your request has been sent." : result;
        }
    }
}
