namespace ADAccountManager
{
    public partial class UCObjServerSharePermissions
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
            this.lblServer = new System.Windows.Forms.Label();
            this.tbServer = new System.Windows.Forms.TextBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.tbAccount = new System.Windows.Forms.TextBox();
            this.cbRecursive = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(3, 9);
            this.lblServer.Name = "lblServer";
            this.lblServer.Text = "Computer";
            // 
            // tbServer
            // 
            this.tbServer.Location = new System.Drawing.Point(100, 6);
            this.tbServer.Name = "tbServer";
            this.tbServer.Size = new System.Drawing.Size(280, 20);
            this.tbServer.TabIndex = 0;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(3, 35);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Text = "Account (DN)";
            // 
            // tbAccount
            // 
            this.tbAccount.Location = new System.Drawing.Point(100, 32);
            this.tbAccount.Name = "tbAccount";
            this.tbAccount.Size = new System.Drawing.Size(280, 20);
            this.tbAccount.TabIndex = 1;
            // 
            // cbRecursive
            // 
            this.cbRecursive.AutoSize = true;
            this.cbRecursive.Location = new System.Drawing.Point(100, 60);
            this.cbRecursive.Name = "cbRecursive";
            this.cbRecursive.TabIndex = 2;
            this.cbRecursive.Text = "Include sub-folders";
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
            // UCObjServerSharePermissions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.tbServer);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.tbAccount);
            this.Controls.Add(this.cbRecursive);
            this.Controls.Add(this.btnOK);
            this.Name = "UCObjServerSharePermissions";
            this.Size = new System.Drawing.Size(386, 114);
            this.MinimumSize = new System.Drawing.Size(386, 114);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox tbServer;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.TextBox tbAccount;
        private System.Windows.Forms.CheckBox cbRecursive;
        private System.Windows.Forms.Button btnOK;
    }
}
