using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    partial class UcWebService
    {
        private Label lblTitle;
        private Label lblResult;
        private Label lblName;
        private Label lblEmail;
        private Label lblCompany;
        private Label lblMessage;
        private TextBox tbName;
        private TextBox tbEmail;
        private TextBox tbCompany;
        private TextBox tbMessage;
        private Button btnSend;
        private Button btnClose;

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblResult = new Label();
            this.lblName = new Label();
            this.lblEmail = new Label();
            this.lblCompany = new Label();
            this.lblMessage = new Label();
            this.tbName = new TextBox();
            this.tbEmail = new TextBox();
            this.tbCompany = new TextBox();
            this.tbMessage = new TextBox();
            this.btnSend = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(600, 25);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.Paint += new PaintEventHandler(FormBase.PaintHeaderLabel);
            // 
            // lblResult
            // 
            this.lblResult.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblResult.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblResult.ForeColor = Color.DarkGoldenrod;
            this.lblResult.Location = new Point(12, 30);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(576, 20);
            // 
            // labels
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 63);
            this.lblName.Text = "Name:";
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new Point(12, 91);
            this.lblEmail.Text = "E-mail:";
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new Point(12, 119);
            this.lblCompany.Text = "Company:";
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new Point(12, 147);
            this.lblMessage.Text = "Message:";
            // 
            // text boxes
            // 
            this.tbName.Location = new Point(100, 60);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(300, 20);
            this.tbEmail.Location = new Point(100, 88);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new Size(300, 20);
            this.tbCompany.Location = new Point(100, 116);
            this.tbCompany.Name = "tbCompany";
            this.tbCompany.Size = new Size(300, 20);
            this.tbMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbMessage.Location = new Point(100, 144);
            this.tbMessage.Multiline = true;
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.ScrollBars = ScrollBars.Vertical;
            this.tbMessage.Size = new Size(488, 150);
            // 
            // btnSend
            // 
            this.btnSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSend.Location = new Point(513, 302);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(75, 23);
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(432, 302);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Close";
            // 
            // UcWebService
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 340);
            this.Controls.AddRange(new Control[] { this.lblResult, this.lblName, this.lblEmail, this.lblCompany, this.lblMessage,
                this.tbName, this.tbEmail, this.tbCompany, this.tbMessage, this.btnSend, this.btnClose, this.lblTitle });
            this.CancelButton = this.btnClose;
            this.Name = "UcWebService";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.UcWebService_Load);
            this.ResumeLayout(false);
        }
    }
}
