using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    partial class FormTrialInfo
    {
        private Label lblTitle;
        private Label lblStatus;
        private Label lblMessage;
        private Label lblInfo;
        private Button btnPurchase;
        private Button btnEvaluation;
        private Button btnClose;

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblStatus = new Label();
            this.lblMessage = new Label();
            this.lblInfo = new Label();
            this.btnPurchase = new Button();
            this.btnEvaluation = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(460, 25);
            this.lblTitle.Text = "Trial information";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.Paint += new PaintEventHandler(FormBase.PaintHeaderLabel);
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblStatus.Location = new Point(12, 40);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(436, 20);
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = Color.DarkRed;
            this.lblMessage.Location = new Point(12, 65);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(436, 35);
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new Point(12, 105);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(436, 35);
            this.lblInfo.Text = "Purchase a license, or request an evaluation license to go on evaluating the full version.";
            // 
            // buttons
            // 
            this.btnPurchase.DialogResult = DialogResult.Yes;
            this.btnPurchase.Location = new Point(132, 150);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new Size(100, 23);
            this.btnPurchase.Text = "Purchase";
            this.btnEvaluation.DialogResult = DialogResult.No;
            this.btnEvaluation.Location = new Point(238, 150);
            this.btnEvaluation.Name = "btnEvaluation";
            this.btnEvaluation.Size = new Size(130, 23);
            this.btnEvaluation.Text = "Request evaluation";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(374, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Close";
            // 
            // FormTrialInfo
            // 
            this.AcceptButton = this.btnPurchase;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(460, 185);
            this.Controls.AddRange(new Control[] { this.lblStatus, this.lblMessage, this.lblInfo, this.btnPurchase, this.btnEvaluation, this.btnClose, this.lblTitle });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTrialInfo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Trial information";
            this.ResumeLayout(false);
        }
    }
}
