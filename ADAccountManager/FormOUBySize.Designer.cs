namespace ADAccountManager
{
    public partial class FormOUBySize
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblDesc = new System.Windows.Forms.Label();
            this.cmbCompare = new System.Windows.Forms.ComboBox();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.cbSubtree = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(3, 6);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Text = "Objects count";
            // 
            // cmbCompare
            // 
            this.cmbCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompare.Items.AddRange(new object[] {
            "greater",
            "less",
            "equal"});
            this.cmbCompare.Location = new System.Drawing.Point(82, 2);
            this.cmbCompare.Name = "cmbCompare";
            this.cmbCompare.Size = new System.Drawing.Size(80, 21);
            this.cmbCompare.TabIndex = 0;
            // 
            // nudSize
            // 
            this.nudSize.Location = new System.Drawing.Point(168, 2);
            this.nudSize.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudSize.Name = "nudSize";
            this.nudSize.Size = new System.Drawing.Size(70, 20);
            this.nudSize.TabIndex = 1;
            this.nudSize.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // cbSubtree
            // 
            this.cbSubtree.AutoSize = true;
            this.cbSubtree.Location = new System.Drawing.Point(246, 4);
            this.cbSubtree.Name = "cbSubtree";
            this.cbSubtree.TabIndex = 2;
            this.cbSubtree.Text = "Include sub-containers";
            // 
            // FormOUBySize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 25);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.cmbCompare);
            this.Controls.Add(this.nudSize);
            this.Controls.Add(this.cbSubtree);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOUBySize";
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.ComboBox cmbCompare;
        private System.Windows.Forms.NumericUpDown nudSize;
        private System.Windows.Forms.CheckBox cbSubtree;
    }
}
