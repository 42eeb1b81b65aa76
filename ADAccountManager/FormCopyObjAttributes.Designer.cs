namespace ADAccountManager
{
    partial class FormCopyObjAttributes
    {
        private void InitializeComponent()
        {
            this.lblObject = new System.Windows.Forms.Label();
            this.tbObject = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.cbOverWrite = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblObject
            // 
            this.lblObject.AutoSize = true;
            this.lblObject.Location = new System.Drawing.Point(10, 12);
            this.lblObject.Name = "lblObject";
            this.lblObject.Text = "Copy the attributes of";
            // 
            // tbObject
            // 
            this.tbObject.Location = new System.Drawing.Point(13, 30);
            this.tbObject.Name = "tbObject";
            this.tbObject.ReadOnly = true;
            this.tbObject.Size = new System.Drawing.Size(330, 20);
            this.tbObject.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(349, 28);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(30, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "...";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // cbOverWrite
            // 
            this.cbOverWrite.AutoSize = true;
            this.cbOverWrite.Location = new System.Drawing.Point(13, 60);
            this.cbOverWrite.Name = "cbOverWrite";
            this.cbOverWrite.TabIndex = 2;
            this.cbOverWrite.Text = "Overwrite existing values";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(223, 88);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(304, 88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // FormCopyObjAttributes
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 122);
            this.Controls.Add(this.lblObject);
            this.Controls.Add(this.tbObject);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.cbOverWrite);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormCopyObjAttributes";
            this.Text = "Copy Attributes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblObject;
        private System.Windows.Forms.TextBox tbObject;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.CheckBox cbOverWrite;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
