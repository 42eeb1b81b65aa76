using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    partial class FormSearchAttribute
    {
        private Label lblAttribute;
        private ComboBox cmbAttribute;
        private Label lblModes;
        private CheckedListBox clbModes;
        private Label lblDisplayName;
        private TextBox tbDisplayName;
        private Button btnOK;
        private Button btnCancel;
        private ErrorProvider ep;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAttribute = new Label();
            this.cmbAttribute = new ComboBox();
            this.lblModes = new Label();
            this.clbModes = new CheckedListBox();
            this.lblDisplayName = new Label();
            this.tbDisplayName = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.ep = new ErrorProvider(this.components);
            this.SuspendLayout();
            this.lblAttribute.AutoSize = true;
            this.lblAttribute.Location = new Point(12, 15);
            this.lblAttribute.Text = "Attribute:";
            this.cmbAttribute.Location = new Point(110, 12);
            this.cmbAttribute.Name = "cmbAttribute";
            this.cmbAttribute.Size = new Size(220, 21);
            this.lblModes.AutoSize = true;
            this.lblModes.Location = new Point(12, 45);
            this.lblModes.Text = "Conditions:";
            this.clbModes.CheckOnClick = true;
            this.clbModes.Location = new Point(110, 42);
            this.clbModes.Name = "clbModes";
            this.clbModes.Size = new Size(220, 94);
            this.lblDisplayName.AutoSize = true;
            this.lblDisplayName.Location = new Point(12, 45);
            this.lblDisplayName.Text = "Column name:";
            this.tbDisplayName.Location = new Point(110, 42);
            this.tbDisplayName.Name = "tbDisplayName";
            this.tbDisplayName.Size = new Size(220, 20);
            this.btnOK.Location = new Point(174, 146);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(255, 146);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(350, 180);
            this.Controls.AddRange(new Control[] { this.lblAttribute, this.cmbAttribute, this.lblModes, this.clbModes, this.lblDisplayName, this.tbDisplayName, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormSearchAttribute";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
