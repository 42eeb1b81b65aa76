namespace ADAccountManager
{
    partial class UCImage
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
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.btnBrowse = new System.Windows.Forms.Button();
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
            // pbImage
            // 
            this.pbImage.Location = new System.Drawing.Point(151, 6);
            this.pbImage.Size = new System.Drawing.Size(96, 96);
            this.pbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImage.TabStop = false;
            this.pbImage.Name = "pbImage";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(253, 6);
            this.btnBrowse.Size = new System.Drawing.Size(30, 23);
            this.btnBrowse.Enabled = false;
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // UCImage
            // 
            this.Controls.Add(this.cbEdit);
            this.Controls.Add(this.lblAttribute);
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.btnBrowse);
            this.Name = "UCImage";
            this.Size = new System.Drawing.Size(499, 108);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbEdit;
        private System.Windows.Forms.Label lblAttribute;
        private System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.Button btnBrowse;
    }
}
