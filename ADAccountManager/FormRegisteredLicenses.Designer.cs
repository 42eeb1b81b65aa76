using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    partial class FormRegisteredLicenses
    {
        private Label lblTitle;
        private Label lblStatus;
        private Label lblResult;
        private DataGridView dgvLicenses;
        private Button btnAdd;

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblStatus = new Label();
            this.lblResult = new Label();
            this.dgvLicenses = new DataGridView();
            this.btnAdd = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLicenses)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(800, 25);
            this.lblTitle.Text = "Registered licenses";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.Paint += new PaintEventHandler(FormBase.PaintHeaderLabel);
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblStatus.Location = new Point(12, 35);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(776, 20);
            // 
            // lblResult
            // 
            this.lblResult.ForeColor = Color.DarkGoldenrod;
            this.lblResult.Location = new Point(12, 60);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(650, 20);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAdd.Location = new Point(668, 57);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(120, 23);
            this.btnAdd.Text = "Add license file...";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvLicenses
            // 
            this.dgvLicenses.AllowUserToAddRows = false;
            this.dgvLicenses.AllowUserToDeleteRows = false;
            this.dgvLicenses.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvLicenses.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLicenses.BackgroundColor = Color.White;
            this.dgvLicenses.Columns.Add("colDomain", "Domain");
            this.dgvLicenses.Columns.Add("colNoOfLics", "Licenses");
            this.dgvLicenses.Columns.Add("colValidFrom", "Valid from");
            this.dgvLicenses.Columns.Add("colValidUntil", "Valid until");
            this.dgvLicenses.Columns.Add("colStatus", "Status");
            this.dgvLicenses.Columns.Add("colMessage", "Message");
            this.dgvLicenses.Location = new Point(12, 88);
            this.dgvLicenses.Name = "dgvLicenses";
            this.dgvLicenses.ReadOnly = true;
            this.dgvLicenses.RowHeadersVisible = false;
            this.dgvLicenses.Size = new Size(776, 290);
            // 
            // FormRegisteredLicenses
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 390);
            this.Controls.AddRange(new Control[] { this.lblStatus, this.lblResult, this.btnAdd, this.dgvLicenses, this.lblTitle });
            this.Name = "FormRegisteredLicenses";
            this.Text = "Registration";
            this.Load += new System.EventHandler(this.FormRegisteredLicenses_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLicenses)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
