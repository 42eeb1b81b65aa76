namespace ADAccountManager
{
    public partial class FormArgDeletedObjs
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
            this.lblOUs = new System.Windows.Forms.Label();
            this.tbOUs = new System.Windows.Forms.TextBox();
            this.cbAnyTime = new System.Windows.Forms.CheckBox();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOUs
            // 
            this.lblOUs.AutoSize = true;
            this.lblOUs.Location = new System.Drawing.Point(3, 9);
            this.lblOUs.Name = "lblOUs";
            this.lblOUs.Text = "Deleted from OUs (DN;DN, empty for all)";
            // 
            // tbOUs
            // 
            this.tbOUs.Location = new System.Drawing.Point(6, 28);
            this.tbOUs.Name = "tbOUs";
            this.tbOUs.Size = new System.Drawing.Size(380, 20);
            this.tbOUs.TabIndex = 0;
            // 
            // cbAnyTime
            // 
            this.cbAnyTime.AutoSize = true;
            this.cbAnyTime.Location = new System.Drawing.Point(6, 56);
            this.cbAnyTime.Name = "cbAnyTime";
            this.cbAnyTime.TabIndex = 1;
            this.cbAnyTime.Text = "Any time";
            this.cbAnyTime.CheckedChanged += new System.EventHandler(this.cbAnyTime_CheckedChanged);
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(90, 54);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(145, 20);
            this.dtpFrom.TabIndex = 2;
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(241, 54);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(145, 20);
            this.dtpTo.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(326, 82);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormArgDeletedObjs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblOUs);
            this.Controls.Add(this.tbOUs);
            this.Controls.Add(this.cbAnyTime);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.btnOK);
            this.Name = "FormArgDeletedObjs";
            this.Size = new System.Drawing.Size(392, 112);
            this.MinimumSize = new System.Drawing.Size(392, 112);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblOUs;
        private System.Windows.Forms.TextBox tbOUs;
        private System.Windows.Forms.CheckBox cbAnyTime;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Button btnOK;
    }
}
