namespace ADAccountManager
{
    partial class UCUserAccountControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbEdit = new System.Windows.Forms.CheckBox();
            this.lblAttribute = new System.Windows.Forms.Label();
            this.cbDisabled = new System.Windows.Forms.CheckBox();
            this.cbPwdNotRequired = new System.Windows.Forms.CheckBox();
            this.cbPwdNeverExpires = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbEdit
            // 
            this.cbEdit.AutoSize = true;
            this.cbEdit.Location = new System.Drawing.Point(474, 9);
            this.cbEdit.Size = new System.Drawing.Size(15, 14);
            this.cbEdit.TabIndex = 0;
            this.cbEdit.Name = "cbEdit";
            this.cbEdit.CheckedChanged += new System.EventHandler(this.cbEdit_CheckedChanged);
            // 
            // lblAttribute
            // 
            this.lblAttribute.AutoSize = true;
            this.lblAttribute.Location = new System.Drawing.Point(26, 9);
            this.lblAttribute.Text = "label1";
            this.lblAttribute.Name = "lblAttribute";
            // 
            // cbDisabled
            // 
            this.cbDisabled.Location = new System.Drawing.Point(151, 6);
            this.cbDisabled.Size = new System.Drawing.Size(300, 17);
            this.cbDisabled.Enabled = false;
            this.cbDisabled.TabIndex = 1;
            this.cbDisabled.Text = "Account is disabled";
            this.cbDisabled.Name = "cbDisabled";
            // 
            // cbPwdNotRequired
            // 
            this.cbPwdNotRequired.Location = new System.Drawing.Point(151, 29);
            this.cbPwdNotRequired.Size = new System.Drawing.Size(300, 17);
            this.cbPwdNotRequired.Enabled = false;
            this.cbPwdNotRequired.TabIndex = 2;
            this.cbPwdNotRequired.Text = "Password not required";
            this.cbPwdNotRequired.Name = "cbPwdNotRequired";
            // 
            // cbPwdNeverExpires
            // 
            this.cbPwdNeverExpires.Location = new System.Drawing.Point(151, 52);
            this.cbPwdNeverExpires.Size = new System.Drawing.Size(300, 17);
            this.cbPwdNeverExpires.Enabled = false;
            this.cbPwdNeverExpires.TabIndex = 3;
            this.cbPwdNeverExpires.Text = "Password never expires";
            this.cbPwdNeverExpires.Name = "cbPwdNeverExpires";
            // 
            // UCUserAccountControl
            // 
            this.Controls.Add(this.cbEdit);
            this.Controls.Add(this.lblAttribute);
            this.Controls.Add(this.cbDisabled);
            this.Controls.Add(this.cbPwdNotRequired);
            this.Controls.Add(this.cbPwdNeverExpires);
            this.Name = "UCUserAccountControl";
            this.Size = new System.Drawing.Size(499, 76);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbEdit;
        private System.Windows.Forms.Label lblAttribute;
        private System.Windows.Forms.CheckBox cbDisabled;
        private System.Windows.Forms.CheckBox cbPwdNotRequired;
        private System.Windows.Forms.CheckBox cbPwdNeverExpires;
    }
}
