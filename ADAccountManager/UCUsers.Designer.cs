namespace ADAccountManager
{
    partial class UCUsers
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
            this.lbValues = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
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
            // lbValues
            // 
            this.lbValues.Location = new System.Drawing.Point(151, 6);
            this.lbValues.Size = new System.Drawing.Size(281, 60);
            this.lbValues.TabIndex = 1;
            this.lbValues.Name = "lbValues";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(438, 5);
            this.btnAdd.Size = new System.Drawing.Size(30, 23);
            this.btnAdd.Enabled = false;
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "+";
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(438, 34);
            this.btnRemove.Size = new System.Drawing.Size(30, 23);
            this.btnRemove.Enabled = false;
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "-";
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // UCUsers
            // 
            this.Controls.Add(this.cbEdit);
            this.Controls.Add(this.lblAttribute);
            this.Controls.Add(this.lbValues);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Name = "UCUsers";
            this.Size = new System.Drawing.Size(499, 72);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbEdit;
        private System.Windows.Forms.Label lblAttribute;
        private System.Windows.Forms.ListBox lbValues;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
    }
}
