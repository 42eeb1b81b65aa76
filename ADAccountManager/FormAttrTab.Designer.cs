using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    partial class FormAttrTab
    {
        private DataGridView dgvTabs;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colOldName;
        private Label lblResult;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.dgvTabs = new DataGridView();
            this.colName = new DataGridViewTextBoxColumn();
            this.colOldName = new DataGridViewTextBoxColumn();
            this.lblResult = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTabs)).BeginInit();
            this.SuspendLayout();
            this.dgvTabs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTabs.Columns.AddRange(new DataGridViewColumn[] { this.colName, this.colOldName });
            this.dgvTabs.Location = new Point(12, 12);
            this.dgvTabs.Name = "dgvTabs";
            this.dgvTabs.RowHeadersWidth = 24;
            this.dgvTabs.Size = new Size(300, 200);
            this.colName.HeaderText = "Tab";
            this.colName.Name = "colName";
            this.colOldName.Name = "colOldName";
            this.colOldName.Visible = false;
            this.lblResult.ForeColor = Color.Red;
            this.lblResult.Location = new Point(12, 216);
            this.lblResult.Size = new Size(300, 18);
            this.btnOK.Location = new Point(156, 238);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(237, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(324, 272);
            this.Controls.AddRange(new Control[] { this.dgvTabs, this.lblResult, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormAttrTab";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Tabs";
            ((System.ComponentModel.ISupportInitialize)(this.dgvTabs)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
