using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    partial class FormSearchSettings
    {
        private Label lblTitle;
        private Label lblResult;
        private Label lblObjType;
        private ComboBox cmbObjType;
        private UCSearchSettings ucSearchSettings;
        private Button btnSave;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblResult = new Label();
            this.lblObjType = new Label();
            this.cmbObjType = new ComboBox();
            this.ucSearchSettings = new UCSearchSettings();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblTitle.Size = new Size(500, 25);
            this.lblTitle.Text = "Search Settings";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.Paint += new PaintEventHandler(FormBase.PaintHeaderLabel);
            this.lblResult.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblResult.ForeColor = Color.DarkGoldenrod;
            this.lblResult.Location = new Point(250, 34);
            this.lblResult.Size = new Size(600, 20);
            this.lblObjType.AutoSize = true;
            this.lblObjType.Location = new Point(6, 36);
            this.lblObjType.Text = "Object type:";
            this.cmbObjType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbObjType.Items.AddRange(new object[] { ObjectType.User, ObjectType.Group, ObjectType.Contact, ObjectType.Computer, ObjectType.OrganizationalUnit });
            this.cmbObjType.Location = new Point(90, 32);
            this.cmbObjType.Name = "cmbObjType";
            this.cmbObjType.Size = new Size(150, 21);
            this.cmbObjType.SelectedIndexChanged += new System.EventHandler(this.cmbObjType_SelectedIndexChanged);
            this.ucSearchSettings.Location = new Point(6, 60);
            this.ucSearchSettings.Name = "ucSearchSettings";
            this.btnSave.Location = new Point(328, 448);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(409, 448);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 480);
            this.Controls.AddRange(new Control[] { this.lblResult, this.lblObjType, this.cmbObjType, this.ucSearchSettings, this.btnSave, this.btnCancel, this.lblTitle });
            this.Name = "FormSearchSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Search Settings";
            this.Load += new System.EventHandler(this.FormSearchSettings_Load);
            this.ResumeLayout(false);
        }
    }
}
