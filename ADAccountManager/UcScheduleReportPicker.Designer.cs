namespace ADAccountManager
{
    partial class UcScheduleReportPicker
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblObjType = new System.Windows.Forms.Label();
            this.cbObjType = new System.Windows.Forms.ComboBox();
            this.lblReport = new System.Windows.Forms.Label();
            this.cbReport = new System.Windows.Forms.ComboBox();
            this.lblDomain = new System.Windows.Forms.Label();
            this.tbDomain = new System.Windows.Forms.TextBox();
            this.lblInputs = new System.Windows.Forms.Label();
            this.tbInputs = new System.Windows.Forms.TextBox();
            this.lblFileType = new System.Windows.Forms.Label();
            this.cbFileType = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblObjType
            // 
            this.lblObjType.AutoSize = true;
            this.lblObjType.Location = new System.Drawing.Point(10, 15);
            this.lblObjType.Name = "lblObjType";
            this.lblObjType.Text = "Object type";
            // 
            // cbObjType
            // 
            this.cbObjType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbObjType.Location = new System.Drawing.Point(100, 12);
            this.cbObjType.Name = "cbObjType";
            this.cbObjType.Size = new System.Drawing.Size(330, 21);
            this.cbObjType.TabIndex = 0;
            this.cbObjType.SelectedIndexChanged += new System.EventHandler(this.cbObjType_SelectedIndexChanged);
            // 
            // lblReport
            // 
            this.lblReport.AutoSize = true;
            this.lblReport.Location = new System.Drawing.Point(10, 45);
            this.lblReport.Name = "lblReport";
            this.lblReport.Text = "Report";
            // 
            // cbReport
            // 
            this.cbReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReport.Location = new System.Drawing.Point(100, 42);
            this.cbReport.Name = "cbReport";
            this.cbReport.Size = new System.Drawing.Size(330, 21);
            this.cbReport.TabIndex = 1;
            // 
            // lblDomain
            // 
            this.lblDomain.AutoSize = true;
            this.lblDomain.Location = new System.Drawing.Point(10, 75);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Text = "Scope";
            // 
            // tbDomain
            // 
            this.tbDomain.Location = new System.Drawing.Point(100, 72);
            this.tbDomain.Name = "tbDomain";
            this.tbDomain.Size = new System.Drawing.Size(330, 20);
            this.tbDomain.TabIndex = 2;
            // 
            // lblInputs
            // 
            this.lblInputs.AutoSize = true;
            this.lblInputs.Location = new System.Drawing.Point(10, 105);
            this.lblInputs.Name = "lblInputs";
            this.lblInputs.Text = "Inputs";
            // 
            // tbInputs
            // 
            this.tbInputs.Location = new System.Drawing.Point(100, 102);
            this.tbInputs.Name = "tbInputs";
            this.tbInputs.Size = new System.Drawing.Size(330, 20);
            this.tbInputs.TabIndex = 3;
            // 
            // lblFileType
            // 
            this.lblFileType.AutoSize = true;
            this.lblFileType.Location = new System.Drawing.Point(10, 135);
            this.lblFileType.Name = "lblFileType";
            this.lblFileType.Text = "File type";
            // 
            // cbFileType
            // 
            this.cbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFileType.Location = new System.Drawing.Point(100, 132);
            this.cbFileType.Name = "cbFileType";
            this.cbFileType.Size = new System.Drawing.Size(120, 21);
            this.cbFileType.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(250, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 26);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(345, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 26);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // UcScheduleReportPicker
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(445, 208);
            this.Controls.Add(this.lblObjType);
            this.Controls.Add(this.cbObjType);
            this.Controls.Add(this.lblReport);
            this.Controls.Add(this.cbReport);
            this.Controls.Add(this.lblDomain);
            this.Controls.Add(this.tbDomain);
            this.Controls.Add(this.lblInputs);
            this.Controls.Add(this.tbInputs);
            this.Controls.Add(this.lblFileType);
            this.Controls.Add(this.cbFileType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UcScheduleReportPicker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add a report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblObjType;
        private System.Windows.Forms.ComboBox cbObjType;
        private System.Windows.Forms.Label lblReport;
        private System.Windows.Forms.ComboBox cbReport;
        private System.Windows.Forms.Label lblDomain;
        private System.Windows.Forms.TextBox tbDomain;
        private System.Windows.Forms.Label lblInputs;
        private System.Windows.Forms.TextBox tbInputs;
        private System.Windows.Forms.Label lblFileType;
        private System.Windows.Forms.ComboBox cbFileType;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
