namespace ADAccountManager
{
    partial class FormAutoCreateBulkComputers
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
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.cbNamePrefix = new System.Windows.Forms.CheckBox();
            this.cbNameSuffix = new System.Windows.Forms.CheckBox();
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
            this.lblNoOfRecords.Text = "Number of Computers to be Created";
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
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(10, 146);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(109, 143);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(165, 20);
            this.tbName.TabIndex = 6;
            // 
            // cbNamePrefix
            // 
            this.cbNamePrefix.AutoSize = true;
            this.cbNamePrefix.Location = new System.Drawing.Point(40, 167);
            this.cbNamePrefix.Name = "cbNamePrefix";
            this.cbNamePrefix.TabIndex = 7;
            this.cbNamePrefix.Text = "With a Prefix";
            // 
            // cbNameSuffix
            // 
            this.cbNameSuffix.AutoSize = true;
            this.cbNameSuffix.Location = new System.Drawing.Point(171, 167);
            this.cbNameSuffix.Name = "cbNameSuffix";
            this.cbNameSuffix.TabIndex = 8;
            this.cbNameSuffix.Text = "With a Suffix";
            this.cbNameSuffix.Checked = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(118, 197);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(199, 197);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ep
            // 
            this.ep.ContainerControl = this;
            // 
            // FormAutoCreateBulkComputers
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
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.cbNamePrefix);
            this.Controls.Add(this.cbNameSuffix);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormAutoCreateBulkComputers";
            this.Size = new System.Drawing.Size(290, 229);
            this.Load += new System.EventHandler(this.FormAutoCreateBulkComputers_Load);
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
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.CheckBox cbNamePrefix;
        private System.Windows.Forms.CheckBox cbNameSuffix;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider ep;
    }
}
