namespace ADAccountManager
{
    partial class UCMainMgmtPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.bnManageOptions = new System.Windows.Forms.BindingNavigator(this.components);
            this.tsddbCreate = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddbModify = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddbManage = new System.Windows.Forms.ToolStripDropDownButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnManageOptions)).BeginInit();
            this.bnManageOptions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlTop, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(759, 391);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(0, 50);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(759, 25);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.lblTitle_Paint);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.bnManageOptions);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(759, 50);
            this.pnlTop.TabIndex = 0;
            // 
            // bnManageOptions
            // 
            this.bnManageOptions.AddNewItem = null;
            this.bnManageOptions.BackColor = System.Drawing.Color.Transparent;
            this.bnManageOptions.CountItem = null;
            this.bnManageOptions.DeleteItem = null;
            this.bnManageOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bnManageOptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.bnManageOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbCreate,
            this.tsddbModify,
            this.tsddbManage});
            this.bnManageOptions.Location = new System.Drawing.Point(0, 0);
            this.bnManageOptions.MoveFirstItem = null;
            this.bnManageOptions.MoveLastItem = null;
            this.bnManageOptions.MoveNextItem = null;
            this.bnManageOptions.MovePreviousItem = null;
            this.bnManageOptions.Name = "bnManageOptions";
            this.bnManageOptions.PositionItem = null;
            this.bnManageOptions.Size = new System.Drawing.Size(759, 50);
            this.bnManageOptions.TabIndex = 0;
            this.bnManageOptions.Text = "bindingNavigator1";
            // 
            // tsddbCreate
            // 
            this.tsddbCreate.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsddbCreate_DropDownItemClicked);
            this.tsddbCreate.Image = global::ADAccountManager.Properties.Resources.adcreate;
            this.tsddbCreate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsddbCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbCreate.Name = "tsddbCreate";
            this.tsddbCreate.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.tsddbCreate.Size = new System.Drawing.Size(176, 40);
            this.tsddbCreate.Text = "Create";
            // 
            // tsddbModify
            // 
            this.tsddbModify.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsddbModify_DropDownItemClicked);
            this.tsddbModify.Image = global::ADAccountManager.Properties.Resources.adupdate;
            this.tsddbModify.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsddbModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbModify.Name = "tsddbModify";
            this.tsddbModify.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.tsddbModify.Size = new System.Drawing.Size(175, 40);
            this.tsddbModify.Text = "Modify";
            // 
            // tsddbManage
            // 
            this.tsddbManage.Image = global::ADAccountManager.Properties.Resources.settings;
            this.tsddbManage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsddbManage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbManage.Name = "tsddbManage";
            this.tsddbManage.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.tsddbManage.Size = new System.Drawing.Size(181, 40);
            this.tsddbManage.Text = "Manage";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlContent);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 75);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(759, 316);
            this.panel1.TabIndex = 1;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(759, 316);
            this.pnlContent.TabIndex = 0;
            // 
            // UCMainMgmtPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCMainMgmtPanel";
            this.Size = new System.Drawing.Size(759, 391);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnManageOptions)).EndInit();
            this.bnManageOptions.ResumeLayout(false);
            this.bnManageOptions.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.BindingNavigator bnManageOptions;
        private System.Windows.Forms.ToolStripDropDownButton tsddbCreate;
        private System.Windows.Forms.ToolStripDropDownButton tsddbModify;
        private System.Windows.Forms.ToolStripDropDownButton tsddbManage;
    }
}
