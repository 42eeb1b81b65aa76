namespace ADAccountManager
{
    partial class FormCreateUserBasic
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
            this.components = new System.ComponentModel.Container();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.tbConfirm = new System.Windows.Forms.TextBox();
            this.cbPwdChgAtNextLogon = new System.Windows.Forms.CheckBox();
            this.cbPwdCantChange = new System.Windows.Forms.CheckBox();
            this.cbPwdNeverExp = new System.Windows.Forms.CheckBox();
            this.cbAccntDisabled = new System.Windows.Forms.CheckBox();
            this.cbOverWrite = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ep = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(10, 12);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(120, 9);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(160, 20);
            this.tbPassword.TabIndex = 0;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // lblConfirm
            // 
            this.lblConfirm.AutoSize = true;
            this.lblConfirm.Location = new System.Drawing.Point(10, 38);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Text = "Confirm password";
            // 
            // tbConfirm
            // 
            this.tbConfirm.Location = new System.Drawing.Point(120, 35);
            this.tbConfirm.Name = "tbConfirm";
            this.tbConfirm.Size = new System.Drawing.Size(160, 20);
            this.tbConfirm.TabIndex = 1;
            this.tbConfirm.UseSystemPasswordChar = true;
            // 
            // cbPwdChgAtNextLogon
            // 
            this.cbPwdChgAtNextLogon.AutoSize = true;
            this.cbPwdChgAtNextLogon.Location = new System.Drawing.Point(13, 64);
            this.cbPwdChgAtNextLogon.Name = "cbPwdChgAtNextLogon";
            this.cbPwdChgAtNextLogon.TabIndex = 2;
            this.cbPwdChgAtNextLogon.Text = "User must change password at next logon";
            // 
            // cbPwdCantChange
            // 
            this.cbPwdCantChange.AutoSize = true;
            this.cbPwdCantChange.Location = new System.Drawing.Point(13, 87);
            this.cbPwdCantChange.Name = "cbPwdCantChange";
            this.cbPwdCantChange.TabIndex = 3;
            this.cbPwdCantChange.Text = "User cannot change password";
            // 
            // cbPwdNeverExp
            // 
            this.cbPwdNeverExp.AutoSize = true;
            this.cbPwdNeverExp.Location = new System.Drawing.Point(13, 110);
            this.cbPwdNeverExp.Name = "cbPwdNeverExp";
            this.cbPwdNeverExp.TabIndex = 4;
            this.cbPwdNeverExp.Text = "Password never expires";
            // 
            // cbAccntDisabled
            // 
            this.cbAccntDisabled.AutoSize = true;
            this.cbAccntDisabled.Location = new System.Drawing.Point(13, 133);
            this.cbAccntDisabled.Name = "cbAccntDisabled";
            this.cbAccntDisabled.TabIndex = 5;
            this.cbAccntDisabled.Text = "Account is disabled";
            // 
            // cbOverWrite
            // 
            this.cbOverWrite.AutoSize = true;
            this.cbOverWrite.Location = new System.Drawing.Point(13, 160);
            this.cbOverWrite.Name = "cbOverWrite";
            this.cbOverWrite.TabIndex = 6;
            this.cbOverWrite.Text = "Overwrite existing values";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 188);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(205, 188);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ep
            // 
            this.ep.ContainerControl = this;
            // 
            // FormCreateUserBasic
            // 
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.tbConfirm);
            this.Controls.Add(this.cbPwdChgAtNextLogon);
            this.Controls.Add(this.cbPwdCantChange);
            this.Controls.Add(this.cbPwdNeverExp);
            this.Controls.Add(this.cbAccntDisabled);
            this.Controls.Add(this.cbOverWrite);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormCreateUserBasic";
            this.Size = new System.Drawing.Size(295, 222);
            ((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.TextBox tbConfirm;
        private System.Windows.Forms.CheckBox cbPwdChgAtNextLogon;
        private System.Windows.Forms.CheckBox cbPwdCantChange;
        private System.Windows.Forms.CheckBox cbPwdNeverExp;
        private System.Windows.Forms.CheckBox cbAccntDisabled;
        private System.Windows.Forms.CheckBox cbOverWrite;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider ep;
    }
}
