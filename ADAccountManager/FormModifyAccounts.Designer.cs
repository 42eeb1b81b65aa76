namespace ADAccountManager
{
    partial class FormModifyAccounts
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.tsddbModes = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmObjectList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGroupMembers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmContainer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImportCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbColumns = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddColAddRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddColSwap = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddColClone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddColChange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddColProp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbCopyAttrs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsddbRelatedConfig = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAttributes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMacros = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbTabView = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddbTabView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsbContinue = new System.Windows.Forms.ToolStripButton();
            this.tsbReset = new System.Windows.Forms.ToolStripButton();
            this.lblStatus = new System.Windows.Forms.Label();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.colDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.colEdit = new System.Windows.Forms.DataGridViewImageColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.distinguishedname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmViewAttributes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopyAttributes = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMacros = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsRelatedConfigs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bgwUpdate = new System.ComponentModel.BackgroundWorker();
            this.bgwAddRecords = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.cmsOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.Controls.Add(this.bindingNavigator1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblStatus, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgvData, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1000, 400);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.CountItem = null;
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbModes,
            this.tsddbColumns,
            this.tsbRemove,
            this.tsbSave,
            this.tsddbRelatedConfig,
            this.tsbTabView,
            this.tsbUpdate,
            this.tsbContinue,
            this.tsbReset});
            this.bindingNavigator1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.bindingNavigator1.MoveFirstItem = null;
            this.bindingNavigator1.MoveLastItem = null;
            this.bindingNavigator1.MoveNextItem = null;
            this.bindingNavigator1.MovePreviousItem = null;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = null;
            this.bindingNavigator1.TabIndex = 0;
            // 
            // tsddbModes
            // 
            this.tsddbModes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbModes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmObjectList,
            this.tsmGroupMembers,
            this.tsmContainer,
            this.tsmImportCSV});
            this.tsddbModes.Name = "tsddbModes";
            this.tsddbModes.Tag = 0;
            this.tsddbModes.Text = "Add Records";
            this.tsddbModes.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsddbModes_DropDownItemClicked);
            // 
            // tsmObjectList
            // 
            this.tsmObjectList.Name = "tsmObjectList";
            this.tsmObjectList.Text = "Select Records";
            // 
            // tsmGroupMembers
            // 
            this.tsmGroupMembers.Name = "tsmGroupMembers";
            this.tsmGroupMembers.Text = "Records of Groups";
            // 
            // tsmContainer
            // 
            this.tsmContainer.Name = "tsmContainer";
            this.tsmContainer.Text = "Records in a Container";
            // 
            // tsmImportCSV
            // 
            this.tsmImportCSV.Name = "tsmImportCSV";
            this.tsmImportCSV.Text = "Import Records from CSV";
            // 
            // tsddbColumns
            // 
            this.tsddbColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbColumns.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddColAddRemove,
            this.tsddColSwap,
            this.tsddColClone,
            this.tsddColChange,
            this.tsddColProp,
            this.tsddbCopyAttrs});
            this.tsddbColumns.Name = "tsddbColumns";
            this.tsddbColumns.Text = "Columns";
            // 
            // tsddColAddRemove
            // 
            this.tsddColAddRemove.Image = global::ADAccountManager.Properties.Resources.AddRemoveColumns;
            this.tsddColAddRemove.Name = "tsddColAddRemove";
            this.tsddColAddRemove.Text = "Add/Remove Columns";
            this.tsddColAddRemove.DropDownOpening += new System.EventHandler(this.tsddColAddRemove_DropDownOpening);
            // 
            // tsddColSwap
            // 
            this.tsddColSwap.Image = global::ADAccountManager.Properties.Resources.SwapValues;
            this.tsddColSwap.Name = "tsddColSwap";
            this.tsddColSwap.Text = "Swap Columns";
            this.tsddColSwap.DropDownOpening += new System.EventHandler(this.tsddColAddRemove_DropDownOpening);
            // 
            // tsddColClone
            // 
            this.tsddColClone.Image = global::ADAccountManager.Properties.Resources.CloneColumns;
            this.tsddColClone.Name = "tsddColClone";
            this.tsddColClone.Text = "Clone Column";
            this.tsddColClone.DropDownOpening += new System.EventHandler(this.tsddColAddRemove_DropDownOpening);
            // 
            // tsddColChange
            // 
            this.tsddColChange.Image = global::ADAccountManager.Properties.Resources.ChangeMode;
            this.tsddColChange.Name = "tsddColChange";
            this.tsddColChange.Text = "Change Column";
            this.tsddColChange.DropDownOpening += new System.EventHandler(this.tsddColAddRemove_DropDownOpening);
            // 
            // tsddColProp
            // 
            this.tsddColProp.Image = global::ADAccountManager.Properties.Resources.PropertiesIcon;
            this.tsddColProp.Name = "tsddColProp";
            this.tsddColProp.Text = "Properties";
            this.tsddColProp.Click += new System.EventHandler(this.tsddColProp_Click);
            // 
            // tsddbCopyAttrs
            // 
            this.tsddbCopyAttrs.Name = "tsddbCopyAttrs";
            this.tsddbCopyAttrs.Text = "Copy Attributes of an Object";
            this.tsddbCopyAttrs.Click += new System.EventHandler(this.tsddbCopyAttrs_Click);
            // 
            // tsbRemove
            // 
            this.tsbRemove.Image = global::ADAccountManager.Properties.Resources.Delete;
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Text = "Remove";
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::ADAccountManager.Properties.Resources.Save;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "Save";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsddbRelatedConfig
            // 
            this.tsddbRelatedConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbRelatedConfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSettings,
            this.tsmAttributes,
            this.tsmMacros});
            this.tsddbRelatedConfig.Name = "tsddbRelatedConfig";
            this.tsddbRelatedConfig.Text = "Related Configuration";
            this.tsddbRelatedConfig.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsddbRelatedConfig_DropDownItemClicked);
            // 
            // tsmSettings
            // 
            this.tsmSettings.Name = "tsmSettings";
            this.tsmSettings.Text = "AD Objects Updation Settings...";
            // 
            // tsmAttributes
            // 
            this.tsmAttributes.Name = "tsmAttributes";
            this.tsmAttributes.Text = "Updation Properties Dialog Configuration";
            // 
            // tsmMacros
            // 
            this.tsmMacros.Name = "tsmMacros";
            this.tsmMacros.Text = "Macros Configuration";
            // 
            // tsbTabView
            // 
            this.tsbTabView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTabView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbTabView});
            this.tsbTabView.Name = "tsbTabView";
            this.tsbTabView.Text = "View";
            // 
            // tsddbTabView
            // 
            this.tsddbTabView.Name = "tsddbTabView";
            this.tsddbTabView.Text = "Fit Columns";
            this.tsddbTabView.Click += new System.EventHandler(this.tsmTableCells_Click);
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbUpdate.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Text = "Update";
            this.tsbUpdate.Click += new System.EventHandler(this.tsbUpdate_Click);
            // 
            // tsbContinue
            // 
            this.tsbContinue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbContinue.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsbContinue.Name = "tsbContinue";
            this.tsbContinue.Text = "Continue";
            this.tsbContinue.Visible = false;
            this.tsbContinue.Click += new System.EventHandler(this.tsbContinue_Click);
            // 
            // tsbReset
            // 
            this.tsbReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbReset.Name = "tsbReset";
            this.tsbReset.Text = "Reset";
            this.tsbReset.Click += new System.EventHandler(this.tsbReset_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 1;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDelete,
            this.colEdit,
            this.colResult,
            this.distinguishedname});
            this.tableLayoutPanel1.SetColumnSpan(this.dgvData, 2);
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.TabIndex = 2;
            this.dgvData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellClick);
            this.dgvData.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentDoubleClick);
            this.dgvData.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvData_CellMouseClick);
            this.dgvData.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvData_EditingControlShowing);
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "";
            this.colDelete.Image = global::ADAccountManager.Properties.Resources.Delete;
            this.colDelete.Name = "colDelete";
            this.colDelete.Width = 40;
            // 
            // colEdit
            // 
            this.colEdit.HeaderText = "";
            this.colEdit.Image = global::ADAccountManager.Properties.Resources.Edit;
            this.colEdit.Name = "colEdit";
            this.colEdit.Width = 40;
            // 
            // colResult
            // 
            this.colResult.HeaderText = "Result";
            this.colResult.Name = "colResult";
            this.colResult.ReadOnly = true;
            this.colResult.Visible = false;
            // 
            // distinguishedname
            // 
            this.distinguishedname.HeaderText = "Distinguished Name";
            this.distinguishedname.Name = "distinguishedname";
            this.distinguishedname.ReadOnly = true;
            this.distinguishedname.Width = 300;
            // 
            // cmsOptions
            // 
            this.cmsOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmViewAttributes,
            this.tsmEditProperties,
            this.tsmCopyAttributes});
            this.cmsOptions.Name = "cmsOptions";
            this.cmsOptions.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsOptions_ItemClicked);
            // 
            // tsmViewAttributes
            // 
            this.tsmViewAttributes.Name = "tsmViewAttributes";
            this.tsmViewAttributes.Text = "View Current Attributes";
            // 
            // tsmEditProperties
            // 
            this.tsmEditProperties.Name = "tsmEditProperties";
            this.tsmEditProperties.Text = "Edit Properties";
            // 
            // tsmCopyAttributes
            // 
            this.tsmCopyAttributes.Name = "tsmCopyAttributes";
            this.tsmCopyAttributes.Text = "Copy Attributes of an Object";
            // 
            // cmsMacros
            // 
            this.cmsMacros.Name = "cmsMacros";
            this.cmsMacros.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsMacros_ItemClicked);
            // 
            // cmsRelatedConfigs
            // 
            this.cmsRelatedConfigs.Name = "cmsRelatedConfigs";
            this.cmsRelatedConfigs.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsRelatedConfigs_ItemClicked);
            // 
            // bgwUpdate
            // 
            this.bgwUpdate.WorkerSupportsCancellation = true;
            this.bgwUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUpdate_DoWork);
            // 
            // bgwAddRecords
            // 
            this.bgwAddRecords.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwAddRecords_DoWork);
            // 
            // FormModifyAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 400);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormModifyAccounts";
            this.Text = "Modify Existing Objects";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.cmsOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripDropDownButton tsddbModes;
        private System.Windows.Forms.ToolStripMenuItem tsmObjectList;
        private System.Windows.Forms.ToolStripMenuItem tsmGroupMembers;
        private System.Windows.Forms.ToolStripMenuItem tsmContainer;
        private System.Windows.Forms.ToolStripMenuItem tsmImportCSV;
        private System.Windows.Forms.ToolStripDropDownButton tsddbColumns;
        private System.Windows.Forms.ToolStripMenuItem tsddColAddRemove;
        private System.Windows.Forms.ToolStripMenuItem tsddColSwap;
        private System.Windows.Forms.ToolStripMenuItem tsddColClone;
        private System.Windows.Forms.ToolStripMenuItem tsddColChange;
        private System.Windows.Forms.ToolStripMenuItem tsddColProp;
        private System.Windows.Forms.ToolStripMenuItem tsddbCopyAttrs;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripDropDownButton tsddbRelatedConfig;
        private System.Windows.Forms.ToolStripMenuItem tsmSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmAttributes;
        private System.Windows.Forms.ToolStripMenuItem tsmMacros;
        private System.Windows.Forms.ToolStripDropDownButton tsbTabView;
        private System.Windows.Forms.ToolStripMenuItem tsddbTabView;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.ToolStripButton tsbContinue;
        private System.Windows.Forms.ToolStripButton tsbReset;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.DataGridViewImageColumn colDelete;
        private System.Windows.Forms.DataGridViewImageColumn colEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn distinguishedname;
        private System.Windows.Forms.ContextMenuStrip cmsOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmViewAttributes;
        private System.Windows.Forms.ToolStripMenuItem tsmEditProperties;
        private System.Windows.Forms.ToolStripMenuItem tsmCopyAttributes;
        private System.Windows.Forms.ContextMenuStrip cmsMacros;
        private System.Windows.Forms.ContextMenuStrip cmsRelatedConfigs;
        private System.ComponentModel.BackgroundWorker bgwUpdate;
        private System.ComponentModel.BackgroundWorker bgwAddRecords;
    }
}
