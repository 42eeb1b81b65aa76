namespace ADAccountManager
{
    partial class UCDateTime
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
            this.dtpValue = new System.Windows.Forms.DateTimePicker();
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
            // dtpValue
            // 
            this.dtpValue.Location = new System.Drawing.Point(151, 6);
            this.dtpValue.Size = new System.Drawing.Size(317, 20);
            this.dtpValue.Enabled = false;
            this.dtpValue.TabIndex = 1;
            this.dtpValue.Name = "dtpValue";
            // 
            // UCDateTime
            // 
            this.Controls.Add(this.cbEdit);
            this.Controls.Add(this.lblAttribute);
            this.Controls.Add(this.dtpValue);
            this.Name = "UCDateTime";
            this.Size = new System.Drawing.Size(499, 34);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbEdit;
        private System.Windows.Forms.Label lblAttribute;
        private System.Windows.Forms.DateTimePicker dtpValue;
    }
}
