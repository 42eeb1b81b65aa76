namespace ADAccountManager
{
    partial class FormSwapColumns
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
            this.lblColumn1 = new System.Windows.Forms.Label();
            this.cmbColumn1 = new System.Windows.Forms.ComboBox();
            this.lblColumn2 = new System.Windows.Forms.Label();
            this.cmbColumn2 = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ep = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn1
            // 
            this.lblColumn1.AutoSize = true;
            this.lblColumn1.Location = new System.Drawing.Point(10, 12);
            this.lblColumn1.Name = "lblColumn1";
            this.lblColumn1.Text = "First column";
            // 
            // cmbColumn1
            // 
            this.cmbColumn1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColumn1.Location = new System.Drawing.Point(110, 9);
            this.cmbColumn1.Name = "cmbColumn1";
            this.cmbColumn1.Size = new System.Drawing.Size(170, 21);
            this.cmbColumn1.TabIndex = 0;
            // 
            // lblColumn2
            // 
            this.lblColumn2.AutoSize = true;
            this.lblColumn2.Location = new System.Drawing.Point(10, 42);
            this.lblColumn2.Name = "lblColumn2";
            this.lblColumn2.Text = "Second column";
            // 
            // cmbColumn2
            // 
            this.cmbColumn2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColumn2.Location = new System.Drawing.Point(110, 39);
            this.cmbColumn2.Name = "cmbColumn2";
            this.cmbColumn2.Size = new System.Drawing.Size(170, 21);
            this.cmbColumn2.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(205, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ep
            // 
            this.ep.ContainerControl = this;
            // 
            // FormSwapColumns
            // 
            this.Controls.Add(this.lblColumn1);
            this.Controls.Add(this.cmbColumn1);
            this.Controls.Add(this.lblColumn2);
            this.Controls.Add(this.cmbColumn2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormSwapColumns";
            this.Size = new System.Drawing.Size(295, 105);
            ((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblColumn1;
        private System.Windows.Forms.ComboBox cmbColumn1;
        private System.Windows.Forms.Label lblColumn2;
        private System.Windows.Forms.ComboBox cmbColumn2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider ep;
    }
}
