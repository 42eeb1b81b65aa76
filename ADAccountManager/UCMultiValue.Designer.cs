namespace ADAccountManager
{
    partial class UCMultiValue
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
            this.tbValue = new System.Windows.Forms.TextBox();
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
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(151, 6);
            this.tbValue.Size = new System.Drawing.Size(317, 60);
            this.tbValue.Multiline = true;
            this.tbValue.ReadOnly = true;
            this.tbValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbValue.TabIndex = 1;
            this.tbValue.Name = "tbValue";
            // 
            // UCMultiValue
            // 
            this.Controls.Add(this.cbEdit);
            this.Controls.Add(this.lblAttribute);
            this.Controls.Add(this.tbValue);
            this.Name = "UCMultiValue";
            this.Size = new System.Drawing.Size(499, 72);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbEdit;
        private System.Windows.Forms.Label lblAttribute;
        private System.Windows.Forms.TextBox tbValue;
    }
}
