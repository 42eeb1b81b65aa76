namespace ADAccountManager
{
    public partial class UcArgADAccessiblePermission
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblAccount = new System.Windows.Forms.Label();
            this.tbAccount = new System.Windows.Forms.TextBox();
            this.lblObjType = new System.Windows.Forms.Label();
            this.cmbObjType = new System.Windows.Forms.ComboBox();
            this.cbHideInherited = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(3, 9);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Text = "Account";
            // 
            // tbAccount
            // 
            this.tbAccount.Location = new System.Drawing.Point(100, 6);
            this.tbAccount.Name = "tbAccount";
            this.tbAccount.Size = new System.Drawing.Size(280, 20);
            this.tbAccount.TabIndex = 0;
            // 
            // lblObjType
            // 
            this.lblObjType.AutoSize = true;
            this.lblObjType.Location = new System.Drawing.Point(3, 35);
            this.lblObjType.Name = "lblObjType";
            this.lblObjType.Text = "Objects";
            // 
            // cmbObjType
            // 
            this.cmbObjType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbObjType.Location = new System.Drawing.Point(100, 32);
            this.cmbObjType.Name = "cmbObjType";
            this.cmbObjType.Size = new System.Drawing.Size(160, 21);
            this.cmbObjType.TabIndex = 1;
            // 
            // cbHideInherited
            // 
            this.cbHideInherited.AutoSize = true;
            this.cbHideInherited.Location = new System.Drawing.Point(100, 60);
            this.cbHideInherited.Name = "cbHideInherited";
            this.cbHideInherited.TabIndex = 2;
            this.cbHideInherited.Text = "Hide inherited permissions";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(320, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // UcArgADAccessiblePermission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.tbAccount);
            this.Controls.Add(this.lblObjType);
            this.Controls.Add(this.cmbObjType);
            this.Controls.Add(this.cbHideInherited);
            this.Controls.Add(this.btnOK);
            this.Name = "UcArgADAccessiblePermission";
            this.Size = new System.Drawing.Size(386, 114);
            this.MinimumSize = new System.Drawing.Size(386, 114);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.TextBox tbAccount;
        private System.Windows.Forms.Label lblObjType;
        private System.Windows.Forms.ComboBox cmbObjType;
        private System.Windows.Forms.CheckBox cbHideInherited;
        private System.Windows.Forms.Button btnOK;
    }
}
