using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    partial class FormConfigCopyAttrs
    {
        private Label lblTitle;
        private Label lblResult;
        private RadioButton rbCopyAll;
        private RadioButton rbCopySelected;
        private ComboBox cmbObjType;
        private CheckedListBox clbAttrs;
        private Button btnSave;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblResult = new Label();
            this.rbCopyAll = new RadioButton();
            this.rbCopySelected = new RadioButton();
            this.cmbObjType = new ComboBox();
            this.clbAttrs = new CheckedListBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblTitle.Size = new Size(460, 25);
            this.lblTitle.Text = "Clone Attribute Settings";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.Paint += new PaintEventHandler(FormBase.PaintHeaderLabel);
            this.lblResult.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblResult.ForeColor = Color.DarkGoldenrod;
            this.lblResult.Location = new Point(12, 30);
            this.lblResult.Size = new Size(440, 18);
            this.rbCopyAll.AutoSize = true;
            this.rbCopyAll.Location = new Point(12, 52);
            this.rbCopyAll.Name = "rbCopyAll";
            this.rbCopyAll.Text = "Copy all attributes of the cloned object";
            this.rbCopySelected.AutoSize = true;
            this.rbCopySelected.Location = new Point(12, 76);
            this.rbCopySelected.Name = "rbCopySelected";
            this.rbCopySelected.Text = "Copy only these attributes:";
            this.rbCopySelected.CheckedChanged += new System.EventHandler(this.rbCopySelected_CheckedChanged);
            this.cmbObjType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbObjType.Items.AddRange(new object[] { ObjectType.User, ObjectType.Group, ObjectType.Contact, ObjectType.Computer });
            this.cmbObjType.Location = new Point(30, 100);
            this.cmbObjType.Name = "cmbObjType";
            this.cmbObjType.Size = new Size(150, 21);
            this.cmbObjType.SelectedIndexChanged += new System.EventHandler(this.cmbObjType_SelectedIndexChanged);
            this.clbAttrs.CheckOnClick = true;
            this.clbAttrs.Location = new Point(30, 127);
            this.clbAttrs.Name = "clbAttrs";
            this.clbAttrs.Size = new Size(420, 244);
            this.btnSave.Location = new Point(294, 380);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(375, 380);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 412);
            this.Controls.AddRange(new Control[] { this.lblResult, this.rbCopyAll, this.rbCopySelected, this.cmbObjType, this.clbAttrs, this.btnSave, this.btnCancel, this.lblTitle });
            this.Name = "FormConfigCopyAttrs";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Clone Attribute Settings";
            this.Load += new System.EventHandler(this.FormConfigCopyAttrs_Load);
            this.ResumeLayout(false);
        }
    }
}
