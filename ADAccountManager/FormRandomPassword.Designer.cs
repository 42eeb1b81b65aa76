namespace ADAccountManager
{
    partial class FormRandomPassword
    {
        private void InitializeComponent()
        {
            this.lblMin = new System.Windows.Forms.Label();
            this.nudMin = new System.Windows.Forms.NumericUpDown();
            this.lblMax = new System.Windows.Forms.Label();
            this.nudMax = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMax)).BeginInit();
            this.SuspendLayout();
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(12, 16);
            this.lblMin.Name = "lblMin";
            this.lblMin.Text = "Minimum length";
            this.nudMin.Location = new System.Drawing.Point(130, 14);
            this.nudMin.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.nudMin.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudMin.Name = "nudMin";
            this.nudMin.Size = new System.Drawing.Size(60, 20);
            this.nudMin.TabIndex = 0;
            this.nudMin.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(12, 44);
            this.lblMax.Name = "lblMax";
            this.lblMax.Text = "Maximum length";
            this.nudMax.Location = new System.Drawing.Point(130, 42);
            this.nudMax.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.nudMax.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudMax.Name = "nudMax";
            this.nudMax.Size = new System.Drawing.Size(60, 20);
            this.nudMax.TabIndex = 1;
            this.nudMax.Value = new decimal(new int[] { 13, 0, 0, 0 });
            this.btnOK.Location = new System.Drawing.Point(34, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(115, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(210, 112);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.nudMin);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.nudMax);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormRandomPassword";
            this.Text = "Random Password";
            ((System.ComponentModel.ISupportInitialize)(this.nudMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.NumericUpDown nudMin;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.NumericUpDown nudMax;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
