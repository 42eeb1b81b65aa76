using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    partial class FormConfigAttribute
    {
        private Label lblLdap;
        private ComboBox cmbLdap;
        private Label lblDisplay;
        private TextBox tbDisplay;
        private Label lblType;
        private ComboBox cmbType;
        private Label lblOptions;
        private TextBox tbOptions;
        private Label lblHelp;
        private TextBox tbHelp;
        private Label lblPosition;
        private NumericUpDown nudPosition;
        private CheckBox cbEditable;
        private Button btnOK;
        private Button btnCancel;
        private ErrorProvider ep;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblLdap = new Label();
            this.cmbLdap = new ComboBox();
            this.lblDisplay = new Label();
            this.tbDisplay = new TextBox();
            this.lblType = new Label();
            this.cmbType = new ComboBox();
            this.lblOptions = new Label();
            this.tbOptions = new TextBox();
            this.lblHelp = new Label();
            this.tbHelp = new TextBox();
            this.lblPosition = new Label();
            this.nudPosition = new NumericUpDown();
            this.cbEditable = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.ep = new ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudPosition)).BeginInit();
            this.SuspendLayout();
            this.lblLdap.AutoSize = true;
            this.lblLdap.Location = new Point(12, 15);
            this.lblLdap.Text = "LDAP attribute:";
            this.cmbLdap.Location = new Point(110, 12);
            this.cmbLdap.Name = "cmbLdap";
            this.cmbLdap.Size = new Size(240, 21);
            this.lblDisplay.AutoSize = true;
            this.lblDisplay.Location = new Point(12, 43);
            this.lblDisplay.Text = "Display name:";
            this.tbDisplay.Location = new Point(110, 40);
            this.tbDisplay.Name = "tbDisplay";
            this.tbDisplay.Size = new Size(240, 20);
            this.lblType.AutoSize = true;
            this.lblType.Location = new Point(12, 71);
            this.lblType.Text = "Type:";
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Location = new Point(110, 68);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(160, 21);
            this.lblOptions.AutoSize = true;
            this.lblOptions.Location = new Point(12, 99);
            this.lblOptions.Text = "Options (a;b;c):";
            this.tbOptions.Location = new Point(110, 96);
            this.tbOptions.Name = "tbOptions";
            this.tbOptions.Size = new Size(240, 20);
            this.lblHelp.AutoSize = true;
            this.lblHelp.Location = new Point(12, 127);
            this.lblHelp.Text = "Help:";
            this.tbHelp.Location = new Point(110, 124);
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.Size = new Size(240, 20);
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new Point(12, 155);
            this.lblPosition.Text = "Position:";
            this.nudPosition.Location = new Point(110, 152);
            this.nudPosition.Name = "nudPosition";
            this.nudPosition.Size = new Size(60, 20);
            this.cbEditable.AutoSize = true;
            this.cbEditable.Location = new Point(190, 153);
            this.cbEditable.Name = "cbEditable";
            this.cbEditable.Text = "Editable";
            this.btnOK.Location = new Point(194, 186);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(275, 186);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(370, 220);
            this.Controls.AddRange(new Control[] { this.lblLdap, this.cmbLdap, this.lblDisplay, this.tbDisplay, this.lblType, this.cmbType, this.lblOptions, this.tbOptions,
                this.lblHelp, this.tbHelp, this.lblPosition, this.nudPosition, this.cbEditable, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormConfigAttribute";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Attribute";
            ((System.ComponentModel.ISupportInitialize)(this.nudPosition)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
