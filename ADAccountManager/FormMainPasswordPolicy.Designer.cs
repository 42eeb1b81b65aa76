namespace ADAccountManager
{
    partial class FormMainPasswordPolicy
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbModify = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.dgvPolicies = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecedence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaxAge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLockout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAppliesTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPolicies)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbModify,
            this.tsbDelete,
            this.tsbRefresh});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(700, 25);
            this.tsMain.TabIndex = 0;
            // 
            // tsbModify
            // 
            this.tsbModify.Image = global::ADAccountManager.Properties.Resources.Edit;
            this.tsbModify.Name = "tsbModify";
            this.tsbModify.Text = "Modify";
            this.tsbModify.Click += new System.EventHandler(this.tsbModify_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Image = global::ADAccountManager.Properties.Resources.Delete;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "Delete";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Text = "Refresh";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // dgvPolicies
            // 
            this.dgvPolicies.AllowUserToAddRows = false;
            this.dgvPolicies.AllowUserToDeleteRows = false;
            this.dgvPolicies.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPolicies.BackgroundColor = System.Drawing.Color.White;
            this.dgvPolicies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colPrecedence,
            this.colMinLength,
            this.colMaxAge,
            this.colLockout,
            this.colAppliesTo});
            this.dgvPolicies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPolicies.MultiSelect = false;
            this.dgvPolicies.Name = "dgvPolicies";
            this.dgvPolicies.ReadOnly = true;
            this.dgvPolicies.RowHeadersVisible = false;
            this.dgvPolicies.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPolicies.TabIndex = 1;
            this.dgvPolicies.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPolicies_CellDoubleClick);
            // 
            // colName .. colAppliesTo
            // 
            this.colName.HeaderText = "Policy Name";
            this.colName.Name = "colName";
            this.colPrecedence.HeaderText = "Precedence";
            this.colPrecedence.Name = "colPrecedence";
            this.colMinLength.HeaderText = "Min. Password Length";
            this.colMinLength.Name = "colMinLength";
            this.colMaxAge.HeaderText = "Max. Password Age (days)";
            this.colMaxAge.Name = "colMaxAge";
            this.colLockout.HeaderText = "Lockout Threshold";
            this.colLockout.Name = "colLockout";
            this.colAppliesTo.FillWeight = 250F;
            this.colAppliesTo.HeaderText = "Applies To";
            this.colAppliesTo.Name = "colAppliesTo";
            // 
            // FormMainPasswordPolicy
            // 
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.dgvPolicies);
            this.Controls.Add(this.tsMain);
            this.Name = "FormMainPasswordPolicy";
            this.Text = "Password Policies";
            this.Load += new System.EventHandler(this.FormMainPasswordPolicy_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPolicies)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbModify;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.DataGridView dgvPolicies;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecedence;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMinLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxAge;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLockout;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAppliesTo;
    }
}
