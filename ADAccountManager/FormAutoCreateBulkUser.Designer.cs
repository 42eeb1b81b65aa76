namespace ADAccountManager
{
    partial class FormAutoCreateBulkUser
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
            this.components = new System.ComponentModel.Container();
            this.lblNoOfRecords = new System.Windows.Forms.Label();
            this.tbNoOfRecords = new System.Windows.Forms.TextBox();
            this.lblStartIndex = new System.Windows.Forms.Label();
            this.tbStartIndex = new System.Windows.Forms.TextBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.tbStep = new System.Windows.Forms.TextBox();
            this.lblSam = new System.Windows.Forms.Label();
            this.tbSam = new System.Windows.Forms.TextBox();
            this.cbSamPrefix = new System.Windows.Forms.CheckBox();
            this.cbSamSuffix = new System.Windows.Forms.CheckBox();
            this.lblFirst = new System.Windows.Forms.Label();
            this.tbFirst = new System.Windows.Forms.TextBox();
            this.cbFirstPrefix = new System.Windows.Forms.CheckBox();
            this.cbFirstSuffix = new System.Windows.Forms.CheckBox();
            this.lblLast = new System.Windows.Forms.Label();
            this.tbLast = new System.Windows.Forms.TextBox();
            this.cbLastPrefix = new System.Windows.Forms.CheckBox();
            this.cbLastSuffix = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ep = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNoOfRecords
            // 
            this.lblNoOfRecords.AutoSize = true;
            this.lblNoOfRecords.Location = new System.Drawing.Point(10, 12);
            this.lblNoOfRecords.Name = "lblNoOfRecords";
            this.lblNoOfRecords.Text = "Number of Users to be Created";
            // 
            // tbNoOfRecords
            // 
            this.tbNoOfRecords.Location = new System.Drawing.Point(181, 9);
            this.tbNoOfRecords.Name = "tbNoOfRecords";
            this.tbNoOfRecords.Size = new System.Drawing.Size(93, 20);
            this.tbNoOfRecords.TabIndex = 0;
            // 
            // lblStartIndex
            // 
            this.lblStartIndex.AutoSize = true;
            this.lblStartIndex.Location = new System.Drawing.Point(10, 38);
            this.lblStartIndex.Name = "lblStartIndex";
            this.lblStartIndex.Text = "Starting Index";
            // 
            // tbStartIndex
            // 
            this.tbStartIndex.Location = new System.Drawing.Point(181, 35);
            this.tbStartIndex.Name = "tbStartIndex";
            this.tbStartIndex.Size = new System.Drawing.Size(93, 20);
            this.tbStartIndex.TabIndex = 1;
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Location = new System.Drawing.Point(10, 64);
            this.lblStep.Name = "lblStep";
            this.lblStep.Text = "Incremental Step";
            // 
            // tbStep
            // 
            this.tbStep.Location = new System.Drawing.Point(181, 61);
            this.tbStep.Name = "tbStep";
            this.tbStep.Size = new System.Drawing.Size(93, 20);
            this.tbStep.TabIndex = 2;
            // 
            // lblSam
            // 
            this.lblSam.AutoSize = true;
            this.lblSam.Location = new System.Drawing.Point(10, 94);
            this.lblSam.Name = "lblSam";
            this.lblSam.Text = "Logon Name";
            // 
            // tbSam
            // 
            this.tbSam.Location = new System.Drawing.Point(109, 91);
            this.tbSam.Name = "tbSam";
            this.tbSam.Size = new System.Drawing.Size(165, 20);
            this.tbSam.TabIndex = 3;
            // 
            // cbSamPrefix
            // 
            this.cbSamPrefix.AutoSize = true;
            this.cbSamPrefix.Location = new System.Drawing.Point(40, 115);
            this.cbSamPrefix.Name = "cbSamPrefix";
            this.cbSamPrefix.TabIndex = 4;
            this.cbSamPrefix.Text = "With a Prefix";
            // 
            // cbSamSuffix
            // 
            this.cbSamSuffix.AutoSize = true;
            this.cbSamSuffix.Location = new System.Drawing.Point(171, 115);
            this.cbSamSuffix.Name = "cbSamSuffix";
            this.cbSamSuffix.TabIndex = 5;
            this.cbSamSuffix.Text = "With a Suffix";
            this.cbSamSuffix.Checked = true;
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.Location = new System.Drawing.Point(10, 146);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Text = "First Name";
            // 
            // tbFirst
            // 
            this.tbFirst.Location = new System.Drawing.Point(109, 143);
            this.tbFirst.Name = "tbFirst";
            this.tbFirst.Size = new System.Drawing.Size(165, 20);
            this.tbFirst.TabIndex = 6;
            // 
            // cbFirstPrefix
            // 
            this.cbFirstPrefix.AutoSize = true;
            this.cbFirstPrefix.Location = new System.Drawing.Point(40, 167);
            this.cbFirstPrefix.Name = "cbFirstPrefix";
            this.cbFirstPrefix.TabIndex = 7;
            this.cbFirstPrefix.Text = "With a Prefix";
            // 
            // cbFirstSuffix
            // 
            this.cbFirstSuffix.AutoSize = true;
            this.cbFirstSuffix.Location = new System.Drawing.Point(171, 167);
            this.cbFirstSuffix.Name = "cbFirstSuffix";
            this.cbFirstSuffix.TabIndex = 8;
            this.cbFirstSuffix.Text = "With a Suffix";
            this.cbFirstSuffix.Checked = true;
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.Location = new System.Drawing.Point(10, 198);
            this.lblLast.Name = "lblLast";
            this.lblLast.Text = "Last Name";
            // 
            // tbLast
            // 
            this.tbLast.Location = new System.Drawing.Point(109, 195);
            this.tbLast.Name = "tbLast";
            this.tbLast.Size = new System.Drawing.Size(165, 20);
            this.tbLast.TabIndex = 9;
            // 
            // cbLastPrefix
            // 
            this.cbLastPrefix.AutoSize = true;
            this.cbLastPrefix.Location = new System.Drawing.Point(40, 219);
            this.cbLastPrefix.Name = "cbLastPrefix";
            this.cbLastPrefix.TabIndex = 10;
            this.cbLastPrefix.Text = "With a Prefix";
            // 
            // cbLastSuffix
            // 
            this.cbLastSuffix.AutoSize = true;
            this.cbLastSuffix.Location = new System.Drawing.Point(171, 219);
            this.cbLastSuffix.Name = "cbLastSuffix";
            this.cbLastSuffix.TabIndex = 11;
            this.cbLastSuffix.Text = "With a Suffix";
            this.cbLastSuffix.Checked = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(118, 249);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(199, 249);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ep
            // 
            this.ep.ContainerControl = this;
            // 
            // FormAutoCreateBulkUser
            // 
            this.Controls.Add(this.lblNoOfRecords);
            this.Controls.Add(this.tbNoOfRecords);
            this.Controls.Add(this.lblStartIndex);
            this.Controls.Add(this.tbStartIndex);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.tbStep);
            this.Controls.Add(this.lblSam);
            this.Controls.Add(this.tbSam);
            this.Controls.Add(this.cbSamPrefix);
            this.Controls.Add(this.cbSamSuffix);
            this.Controls.Add(this.lblFirst);
            this.Controls.Add(this.tbFirst);
            this.Controls.Add(this.cbFirstPrefix);
            this.Controls.Add(this.cbFirstSuffix);
            this.Controls.Add(this.lblLast);
            this.Controls.Add(this.tbLast);
            this.Controls.Add(this.cbLastPrefix);
            this.Controls.Add(this.cbLastSuffix);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormAutoCreateBulkUser";
            this.Size = new System.Drawing.Size(290, 281);
            this.Load += new System.EventHandler(this.FormAutoCreateBulkUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblNoOfRecords;
        private System.Windows.Forms.TextBox tbNoOfRecords;
        private System.Windows.Forms.Label lblStartIndex;
        private System.Windows.Forms.TextBox tbStartIndex;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.TextBox tbStep;
        private System.Windows.Forms.Label lblSam;
        private System.Windows.Forms.TextBox tbSam;
        private System.Windows.Forms.CheckBox cbSamPrefix;
        private System.Windows.Forms.CheckBox cbSamSuffix;
        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.TextBox tbFirst;
        private System.Windows.Forms.CheckBox cbFirstPrefix;
        private System.Windows.Forms.CheckBox cbFirstSuffix;
        private System.Windows.Forms.Label lblLast;
        private System.Windows.Forms.TextBox tbLast;
        private System.Windows.Forms.CheckBox cbLastPrefix;
        private System.Windows.Forms.CheckBox cbLastSuffix;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider ep;
    }
}
