namespace ADAccountManager
{
    public partial class FormArgSpecific
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblAttr = new System.Windows.Forms.Label();
            this.tbAttr = new System.Windows.Forms.TextBox();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblAttr
            // 
            this.lblAttr.AutoSize = true;
            this.lblAttr.Location = new System.Drawing.Point(3, 6);
            this.lblAttr.Name = "lblAttr";
            this.lblAttr.Text = "Attribute";
            // 
            // tbAttr
            // 
            this.tbAttr.Location = new System.Drawing.Point(56, 2);
            this.tbAttr.Name = "tbAttr";
            this.tbAttr.Size = new System.Drawing.Size(120, 20);
            this.tbAttr.TabIndex = 0;
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.Location = new System.Drawing.Point(182, 2);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(100, 21);
            this.cmbMode.TabIndex = 1;
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(288, 2);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(150, 20);
            this.tbValue.TabIndex = 2;
            // 
            // FormArgSpecific
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 25);
            this.Controls.Add(this.lblAttr);
            this.Controls.Add(this.tbAttr);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.tbValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormArgSpecific";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblAttr;
        private System.Windows.Forms.TextBox tbAttr;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.TextBox tbValue;
    }
}
