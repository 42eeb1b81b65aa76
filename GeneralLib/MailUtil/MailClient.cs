/*
 * Sends one mail over SMTP using the settings given at construction. The outcome comes back
 * through the out string instead of an exception: "SENT" on success, otherwise the exception's
 * message. A new SmtpClient is created and disposed for each message.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace GeneralLib.MailUtil
{
    public class MailClient
    {
        private readonly string host;
        private readonly int port;
        private readonly string loginId;
        private readonly string password;
        private readonly bool enableSsl;

        public MailClient(string host, int port, string loginId, string password, bool enableSsl)
        {
            this.host = host;
            this.port = port;
            this.loginId = loginId;
            this.password = password;
            this.enableSsl = enableSsl;
        }

        public void SendMail(string from, string to, string subject, string body, bool isHtml, out string result)
        {
            try
            {
                // Semicolons in the recipient list become commas, the separator MailMessage splits
                // on, so lists typed with semicolons still give several recipients.
                using (MailMessage msg = new MailMessage(from, to.Replace(';', ','), subject, body))
                using (SmtpClient smtp = new SmtpClient(host, port))
                {
                    msg.IsBodyHtml = isHtml;
                    smtp.EnableSsl = enableSsl;
                    // Without a login id no credentials are set on the client.
                    if (!string.IsNullOrEmpty(loginId))
                        smtp.Credentials = new NetworkCredential(loginId, password);
                    smtp.Send(msg);
                }
                result = "SENT";
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
        }
    }
}
