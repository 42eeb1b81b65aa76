using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    partial class FormViewHelp
    {
        private TextBox tbHelp;

        private void InitializeComponent()
        {
            this.tbHelp = new TextBox();
            this.SuspendLayout();
            // 
            // tbHelp
            // 
            this.tbHelp.BackColor = Color.White;
            this.tbHelp.Dock = DockStyle.Fill;
            this.tbHelp.Multiline = true;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.ReadOnly = true;
            this.tbHelp.ScrollBars = ScrollBars.Vertical;
            this.tbHelp.Text = string.Join("\r\n", new string[] {
                "AD Account Manager",
                "",
                "Home: the number of users, groups and computers of the connected domain, and quick links.",
                "Reports: pick a report on the left, set its filter and click Generate. The result can be exported to a file or scheduled.",
                "Management: Create, Modify and Manage Active Directory objects (users, groups, contacts, computers, organizational units, password policies), one by one or in bulk from a CSV file.",
                "Scheduler: reports and actions that the scheduler service runs and mails at set times.",
                "Configurations: Domains holds the domain scopes (domain name, domain controllers, user and password). Further pages set the search, the mail server (SMTP), creation and update settings, mail contents, property pages, macros and report columns.",
                "Registration: the state of the trial or of the registered licenses; Add license file registers a license file.",
                "Help: this help, live chat, submitting an issue, updates, feature requests and evaluation requests. Issues and requests are sent by mail through the mail server set under Configurations > SMTP.",
                "",
                "Trial version: the trial runs 30 days from the installation. Bulk operations handle only the first 2 rows.",
                "Click the license status at the top right for the trial information." });
            // 
            // FormViewHelp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 365);
            this.Controls.Add(this.tbHelp);
            this.Name = "FormViewHelp";
            this.Text = "Help";
            this.ResumeLayout(false);
        }
    }
}
