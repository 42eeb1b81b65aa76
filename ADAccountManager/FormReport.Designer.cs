namespace ADAccountManager
{
    public partial class FormReport
    {
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.ToolStripButton tsbRefresh;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bnReportCategories = new System.Windows.Forms.BindingNavigator(this.components);
            this.lblSelectedReport = new System.Windows.Forms.Label();
            this.bnReportArgs = new System.Windows.Forms.BindingNavigator(this.components);
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsddbScope = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsddbColumns = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddbReportArgDesc = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbGenerate = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tslReportResult = new System.Windows.Forms.ToolStripLabel();
            this.bnFilterOptions = new System.Windows.Forms.BindingNavigator(this.components);
            this.tsbddSearchCols = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbddSearchFilters = new System.Windows.Forms.ToolStripDropDownButton();
            this.containsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endsWithToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startsWithToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.isToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notContainsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notEqualsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tstbKeyword = new System.Windows.Forms.ToolStripTextBox();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbClearSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddbManage = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddbSaveAs = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHtml = new System.Windows.Forms.ToolStripMenuItem();
            this.wORDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbPrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddbmPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddmPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbSelectRecords = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbUnselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbTabView = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbTabAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbTabShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.lblReportTableInfo = new System.Windows.Forms.Label();
            this.cbReportProgess = new System.Windows.Forms.CheckBox();
            this.cmsActions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bgvFilter = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnReportCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bnReportArgs)).BeginInit();
            this.bnReportArgs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnFilterOptions)).BeginInit();
            this.bnFilterOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.bnReportCategories, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSelectedReport, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.bnReportArgs, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.bnFilterOptions, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.dgvData, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblReportTableInfo, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cbReportProgess, 0, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1000, 600);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // bnReportCategories
            // 
            this.bnReportCategories.AddNewItem = null;
            this.bnReportCategories.CountItem = null;
            this.bnReportCategories.DeleteItem = null;
            this.bnReportCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bnReportCategories.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.bnReportCategories.MoveFirstItem = null;
            this.bnReportCategories.MoveLastItem = null;
            this.bnReportCategories.MoveNextItem = null;
            this.bnReportCategories.MovePreviousItem = null;
            this.bnReportCategories.Name = "bnReportCategories";
            this.bnReportCategories.PositionItem = null;
            this.bnReportCategories.Tag = "gradient";
            this.bnReportCategories.TabIndex = 0;
            // 
            // lblSelectedReport
            // 
            this.lblSelectedReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectedReport.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSelectedReport.Name = "lblSelectedReport";
            this.lblSelectedReport.TabIndex = 1;
            this.lblSelectedReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bnReportArgs
            // 
            this.bnReportArgs.AddNewItem = null;
            this.bnReportArgs.CountItem = null;
            this.bnReportArgs.DeleteItem = null;
            this.bnReportArgs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bnReportArgs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.bnReportArgs.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.bnReportArgs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsddbScope,
            this.toolStripLabel2,
            this.tsddbColumns,
            this.tsddbReportArgDesc,
            this.tsbGenerate,
            this.toolStripLabel4,
            this.tslReportResult});
            this.bnReportArgs.MoveFirstItem = null;
            this.bnReportArgs.MoveLastItem = null;
            this.bnReportArgs.MoveNextItem = null;
            this.bnReportArgs.MovePreviousItem = null;
            this.bnReportArgs.Name = "bnReportArgs";
            this.bnReportArgs.PositionItem = null;
            this.bnReportArgs.TabIndex = 2;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Scope:";
            // 
            // tsddbScope
            // 
            this.tsddbScope.Name = "tsddbScope";
            this.tsddbScope.DropDownOpening += new System.EventHandler(this.tsddbScope_DropDownOpening);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Text = "Columns:";
            // 
            // tsddbColumns
            // 
            this.tsddbColumns.Name = "tsddbColumns";
            this.tsddbColumns.Text = "Add/Remove";
            this.tsddbColumns.DropDownOpening += new System.EventHandler(this.tsddbColumns_DropDownOpening);
            // 
            // tsddbReportArgDesc
            // 
            this.tsddbReportArgDesc.Name = "tsddbReportArgDesc";
            this.tsddbReportArgDesc.DropDownOpening += new System.EventHandler(this.tsddbReportArgDesc_DropDownOpening);
            // 
            // tsbGenerate
            // 
            this.tsbGenerate.Enabled = false;
            this.tsbGenerate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsbGenerate.Name = "tsbGenerate";
            this.tsbGenerate.Text = "Generate";
            this.tsbGenerate.Click += new System.EventHandler(this.tsbGenerate_Click);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Text = " ";
            // 
            // tslReportResult
            // 
            this.tslReportResult.Name = "tslReportResult";
            // 
            // bnFilterOptions
            // 
            this.bnFilterOptions.AddNewItem = null;
            this.bnFilterOptions.CountItem = null;
            this.bnFilterOptions.DeleteItem = null;
            this.bnFilterOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bnFilterOptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.bnFilterOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbddSearchCols,
            this.tsbddSearchFilters,
            this.tstbKeyword,
            this.tsbSearch,
            this.tsbClearSearch,
            this.toolStripSeparator7,
            this.tsddbManage,
            this.tsddbSaveAs,
            this.tsddbPrint,
            this.tsddbSelectRecords,
            this.tsddbTabView,
            this.tsbFullScreen,
            this.tsbRefresh});
            this.bnFilterOptions.MoveFirstItem = null;
            this.bnFilterOptions.MoveLastItem = null;
            this.bnFilterOptions.MoveNextItem = null;
            this.bnFilterOptions.MovePreviousItem = null;
            this.bnFilterOptions.Name = "bnFilterOptions";
            this.bnFilterOptions.PositionItem = null;
            this.bnFilterOptions.TabIndex = 3;
            this.bnFilterOptions.Visible = false;
            // 
            // tsbddSearchCols
            // 
            this.tsbddSearchCols.AutoSize = false;
            this.tsbddSearchCols.Name = "tsbddSearchCols";
            this.tsbddSearchCols.Size = new System.Drawing.Size(140, 22);
            this.tsbddSearchCols.Text = "FormReport.tscbSearch.Text";
            this.tsbddSearchCols.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsbddSearchCols_DropDownItemClicked);
            // 
            // tsbddSearchFilters
            // 
            this.tsbddSearchFilters.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.containsToolStripMenuItem,
            this.endsWithToolStripMenuItem,
            this.startsWithToolStripMenuItem,
            this.isToolStripMenuItem,
            this.notContainsToolStripMenuItem,
            this.notEqualsToolStripMenuItem});
            this.tsbddSearchFilters.AutoSize = false;
            this.tsbddSearchFilters.Name = "tsbddSearchFilters";
            this.tsbddSearchFilters.Size = new System.Drawing.Size(140, 22);
            this.tsbddSearchFilters.Text = "FormReport.tstbSearchDisplayName.Text";
            this.tsbddSearchFilters.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsbddSearchFilters_DropDownItemClicked);
            // 
            // containsToolStripMenuItem
            // 
            this.containsToolStripMenuItem.Name = "containsToolStripMenuItem";
            this.containsToolStripMenuItem.Text = "FormReport.tstbSearchDisplayName.Text";
            // 
            // endsWithToolStripMenuItem
            // 
            this.endsWithToolStripMenuItem.Name = "endsWithToolStripMenuItem";
            this.endsWithToolStripMenuItem.Text = "FormReport.tstbSearchDN.Text";
            // 
            // startsWithToolStripMenuItem
            // 
            this.startsWithToolStripMenuItem.Name = "startsWithToolStripMenuItem";
            this.startsWithToolStripMenuItem.Text = "FormReport.tstbSearchName.Text";
            // 
            // isToolStripMenuItem
            // 
            this.isToolStripMenuItem.Name = "isToolStripMenuItem";
            this.isToolStripMenuItem.Text = "FormReport.tstbSearchOU.Text";
            // 
            // notContainsToolStripMenuItem
            // 
            this.notContainsToolStripMenuItem.Name = "notContainsToolStripMenuItem";
            this.notContainsToolStripMenuItem.Text = "FormReport.tstbSearchSAMAccountName.Text";
            // 
            // notEqualsToolStripMenuItem
            // 
            this.notEqualsToolStripMenuItem.Name = "notEqualsToolStripMenuItem";
            this.notEqualsToolStripMenuItem.Text = "FormReport.tstbSearchSID.Text";
            // 
            // tstbKeyword
            // 
            this.tstbKeyword.Name = "tstbKeyword";
            this.tstbKeyword.TextBox.MinimumSize = new System.Drawing.Size(150, 0);
            // 
            // tsbSearch
            // 
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Text = "Search";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbClearSearch
            // 
            this.tsbClearSearch.Name = "tsbClearSearch";
            this.tsbClearSearch.Text = "Clear";
            this.tsbClearSearch.Click += new System.EventHandler(this.tsbClearSearch_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // tsddbManage
            // 
            this.tsddbManage.Name = "tsddbManage";
            this.tsddbManage.Text = "Manage";
            this.tsddbManage.DropDownOpening += new System.EventHandler(this.tsddbManage_DropDownOpening);
            // 
            // tsddbSaveAs
            // 
            this.tsddbSaveAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCSV,
            this.tsmiExcel,
            this.tsmiPdf,
            this.tsmiHtml,
            this.wORDToolStripMenuItem});
            this.tsddbSaveAs.Name = "tsddbSaveAs";
            this.tsddbSaveAs.Text = "Save As";
            this.tsddbSaveAs.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsddbSaveAs_DropDownItemClicked);
            // 
            // tsmiCSV
            // 
            this.tsmiCSV.Name = "tsmiCSV";
            this.tsmiCSV.Text = "CSV";
            // 
            // tsmiExcel
            // 
            this.tsmiExcel.Name = "tsmiExcel";
            this.tsmiExcel.Text = "Excel";
            // 
            // tsmiPdf
            // 
            this.tsmiPdf.Name = "tsmiPdf";
            this.tsmiPdf.Text = "PDF";
            // 
            // tsmiHtml
            // 
            this.tsmiHtml.Name = "tsmiHtml";
            this.tsmiHtml.Text = "HTML";
            // 
            // wORDToolStripMenuItem
            // 
            this.wORDToolStripMenuItem.Name = "wORDToolStripMenuItem";
            this.wORDToolStripMenuItem.Text = "Word";
            // 
            // tsddbPrint
            // 
            this.tsddbPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbmPrint,
            this.tsddmPrintPreview});
            this.tsddbPrint.Name = "tsddbPrint";
            this.tsddbPrint.Text = "Print";
            this.tsddbPrint.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsddbPrint_DropDownItemClicked);
            // 
            // tsddbmPrint
            // 
            this.tsddbmPrint.Name = "tsddbmPrint";
            this.tsddbmPrint.Text = "Print";
            // 
            // tsddmPrintPreview
            // 
            this.tsddmPrintPreview.Name = "tsddmPrintPreview";
            this.tsddmPrintPreview.Text = "Print Preview";
            // 
            // tsddbSelectRecords
            // 
            this.tsddbSelectRecords.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelectAll,
            this.tsbUnselectAll});
            this.tsddbSelectRecords.Name = "tsddbSelectRecords";
            this.tsddbSelectRecords.Text = "Select";
            // 
            // tsbSelectAll
            // 
            this.tsbSelectAll.Name = "tsbSelectAll";
            this.tsbSelectAll.Text = "Select All";
            this.tsbSelectAll.Click += new System.EventHandler(this.tsbSelectAll_Click);
            // 
            // tsbUnselectAll
            // 
            this.tsbUnselectAll.Name = "tsbUnselectAll";
            this.tsbUnselectAll.Text = "Unselect All";
            this.tsbUnselectAll.Click += new System.EventHandler(this.tsbUnselectAll_Click);
            // 
            // tsddbTabView
            // 
            this.tsddbTabView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTabAll,
            this.tsbTabShow});
            this.tsddbTabView.Name = "tsddbTabView";
            this.tsddbTabView.Text = "Columns Width";
            this.tsddbTabView.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsddbTabView_DropDownItemClicked);
            // 
            // tsbTabAll
            // 
            this.tsbTabAll.Name = "tsbTabAll";
            this.tsbTabAll.Text = "Fit to Window";
            // 
            // tsbTabShow
            // 
            this.tsbTabShow.Name = "tsbTabShow";
            this.tsbTabShow.Text = "Fit to Contents";
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Text = "Full Screen";
            this.tsbFullScreen.Click += new System.EventHandler(this.tsbFullScreen_Click);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Text = "Refresh";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.TabIndex = 4;
            this.dgvData.Visible = false;
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
            this.dgvData.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentDoubleClick);
            this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            this.dgvData.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvData_CellMouseClick);
            this.dgvData.SelectionChanged += new System.EventHandler(this.dgvData_SelectionChanged);
            // 
            // lblReportTableInfo
            // 
            this.lblReportTableInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReportTableInfo.Name = "lblReportTableInfo";
            this.lblReportTableInfo.TabIndex = 5;
            this.lblReportTableInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbReportProgess
            // 
            this.cbReportProgess.AutoSize = true;
            this.cbReportProgess.Checked = true;
            this.cbReportProgess.Name = "cbReportProgess";
            this.cbReportProgess.TabIndex = 6;
            this.cbReportProgess.Text = "Show report progress";
            this.cbReportProgess.UseVisualStyleBackColor = true;
            // 
            // bgvFilter
            // 
            this.bgvFilter.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgvFilter_DoWork);
            this.bgvFilter.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgvFilter_RunWorkerCompleted);
            // 
            // FormReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormReport";
            this.Text = "Reports";
            this.Load += new System.EventHandler(this.UCMainReportPanel_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnReportCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bnReportArgs)).EndInit();
            this.bnReportArgs.ResumeLayout(false);
            this.bnReportArgs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnFilterOptions)).EndInit();
            this.bnFilterOptions.ResumeLayout(false);
            this.bnFilterOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
