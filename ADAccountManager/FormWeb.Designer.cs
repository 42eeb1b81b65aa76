using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    partial class FormWeb
    {
        private Label lblInfo;
        private LinkLabel lnkUrl;

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lnkUrl = new LinkLabel();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(12, 15);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Text = "This page opens in your web browser:";
            // 
            // lnkUrl
            // 
            this.lnkUrl.AutoSize = true;
            this.lnkUrl.Location = new Point(12, 40);
            this.lnkUrl.Name = "lnkUrl";
            this.lnkUrl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkUrl_LinkClicked);
            // 
            // FormWeb
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 365);
            this.Controls.Add(this.lnkUrl);
            this.Controls.Add(this.lblInfo);
            this.Name = "FormWeb";
            this.Text = "Web";
            this.ResumeLayout(false);
        }
    }
}
