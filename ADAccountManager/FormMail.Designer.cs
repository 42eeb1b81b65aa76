using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    partial class FormMail
    {
        private Label lblTitle;
        private Label lblResult;
        private Label lblHost;
        private Label lblPort;
        private Label lblTimeout;
        private Label lblSender;
        private Label lblUser;
        private Label lblPassword;
        private Label lblTestTo;
        private TextBox tbHost;
        private TextBox tbPort;
        private TextBox tbTimeout;
        private TextBox tbSender;
        private TextBox tbUser;
        private TextBox tbPassword;
        private TextBox tbTestTo;
        private CheckBox cbSSL;
        private Button btnTest;
        private Button btnSave;
        private Button btnCancel;
        private ErrorProvider ep;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitle = new Label();
            this.lblResult = new Label();
            this.lblHost = new Label();
            this.lblPort = new Label();
            this.lblTimeout = new Label();
            this.lblSender = new Label();
            this.lblUser = new Label();
            this.lblPassword = new Label();
            this.lblTestTo = new Label();
            this.tbHost = new TextBox();
            this.tbPort = new TextBox();
            this.tbTimeout = new TextBox();
            this.tbSender = new TextBox();
            this.tbUser = new TextBox();
            this.tbPassword = new TextBox();
            this.tbTestTo = new TextBox();
            this.cbSSL = new CheckBox();
            this.btnTest = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.ep = new ErrorProvider(this.components);
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblTitle.Size = new Size(520, 25);
            this.lblTitle.Text = "Mail Server (SMTP)";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.Paint += new PaintEventHandler(FormBase.PaintHeaderLabel);
            // 
            // lblResult
            // 
            this.lblResult.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblResult.ForeColor = Color.DarkGoldenrod;
            this.lblResult.Location = new Point(12, 30);
            this.lblResult.Size = new Size(500, 20);
            // 
            // labels
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new Point(12, 63);
            this.lblHost.Text = "Mail server:";
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new Point(12, 91);
            this.lblPort.Text = "Port:";
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new Point(12, 119);
            this.lblTimeout.Text = "Timeout (s):";
            this.lblSender.AutoSize = true;
            this.lblSender.Location = new Point(12, 147);
            this.lblSender.Text = "Sender address:";
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new Point(12, 175);
            this.lblUser.Text = "Login:";
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 203);
            this.lblPassword.Text = "Password:";
            this.lblTestTo.AutoSize = true;
            this.lblTestTo.Location = new Point(12, 269);
            this.lblTestTo.Text = "Send a test mail to:";
            // 
            // text boxes
            // 
            this.tbHost.Location = new Point(130, 60);
            this.tbHost.Name = "tbHost";
            this.tbHost.Size = new Size(280, 20);
            this.tbPort.Location = new Point(130, 88);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new Size(80, 20);
            this.tbTimeout.Location = new Point(130, 116);
            this.tbTimeout.Name = "tbTimeout";
            this.tbTimeout.Size = new Size(80, 20);
            this.tbSender.Location = new Point(130, 144);
            this.tbSender.Name = "tbSender";
            this.tbSender.Size = new Size(280, 20);
            this.tbUser.Location = new Point(130, 172);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new Size(280, 20);
            this.tbPassword.Location = new Point(130, 200);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new Size(280, 20);
            this.tbPassword.UseSystemPasswordChar = true;
            this.cbSSL.AutoSize = true;
            this.cbSSL.Location = new Point(130, 228);
            this.cbSSL.Name = "cbSSL";
            this.cbSSL.Text = "Use SSL";
            this.tbTestTo.Location = new Point(130, 266);
            this.tbTestTo.Name = "tbTestTo";
            this.tbTestTo.Size = new Size(280, 20);
            // 
            // buttons
            // 
            this.btnTest.Location = new Point(416, 264);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(90, 23);
            this.btnTest.Text = "Send test mail";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            this.btnSave.Location = new Point(335, 310);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(416, 310);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormMail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(520, 345);
            this.Controls.AddRange(new Control[] { this.lblResult, this.lblHost, this.lblPort, this.lblTimeout, this.lblSender, this.lblUser, this.lblPassword, this.lblTestTo,
                this.tbHost, this.tbPort, this.tbTimeout, this.tbSender, this.tbUser, this.tbPassword, this.cbSSL, this.tbTestTo, this.btnTest, this.btnSave, this.btnCancel, this.lblTitle });
            this.Name = "FormMail";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Mail Server";
            this.Load += new System.EventHandler(this.FormMail_Load);
            this.ResumeLayout(false);
        }
    }
}
