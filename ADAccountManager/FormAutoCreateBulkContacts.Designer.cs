namespace ADAccountManager
{
    partial class FormAutoCreateBulkContacts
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
            this.lblNoOfRecords.Text = "Number of Objects to be Created";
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
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(10, 94);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(109, 91);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(165, 20);
            this.tbName.TabIndex = 3;
            // 
            // cbNamePrefix
            // 
            this.cbNamePrefix.AutoSize = true;
            this.cbNamePrefix.Location = new System.Drawing.Point(40, 115);
            this.cbNamePrefix.Name = "cbNamePrefix";
            this.cbNamePrefix.TabIndex = 4;
            this.cbNamePrefix.Text = "With a Prefix";
            // 
            // cbNameSuffix
            // 
            this.cbNameSuffix.AutoSize = true;
            this.cbNameSuffix.Location = new System.Drawing.Point(171, 115);
            this.cbNameSuffix.Name = "cbNameSuffix";
            this.cbNameSuffix.TabIndex = 5;
            this.cbNameSuffix.Text = "With a Suffix";
            this.cbNameSuffix.Checked = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(118, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(199, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ep
            // 
            this.ep.ContainerControl = this;
            // 
            // FormAutoCreateBulkContacts
            // 
            this.Controls.Add(this.lblNoOfRecords);
            this.Controls.Add(this.tbNoOfRecords);
            this.Controls.Add(this.lblStartIndex);
            this.Controls.Add(this.tbStartIndex);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.tbStep);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.cbNamePrefix);
            this.Controls.Add(this.cbNameSuffix);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormAutoCreateBulkContacts";
            this.Size = new System.Drawing.Size(290, 177);
            this.Load += new System.EventHandler(this.FormAutoCreateBulkContacts_Load);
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
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.CheckBox cbNamePrefix;
        private System.Windows.Forms.CheckBox cbNameSuffix;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider ep;
    }
}
