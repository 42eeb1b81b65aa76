namespace ADAccountManager
{
    public partial class FormCreateBulkUsers
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ADAccountManager.FormCreateBulkUsers));
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.tstbScope = new System.Windows.Forms.ToolStripTextBox();
            this.tsbSelectScope = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsddbModes = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmImportCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAutoIndexing = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmIndividual = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbColumns = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddColAddRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddColSwap = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddColClone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddColChange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddColProp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsdCopyObj = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.tsbPwdOptions = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsddbRelatedConfig = new System.Windows.Forms.ToolStripDropDownButton();
            this.aDObjectsCreationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.creationPropertiesDialogConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updationProperiesDialogConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.macrosConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbTabView = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddbTabView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCreate = new System.Windows.Forms.ToolStripButton();
            this.tsbContinue = new System.Windows.Forms.ToolStripButton();
            this.tsbReset = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.colDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.colEdit = new System.Windows.Forms.DataGridViewImageColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblStatus = new System.Windows.Forms.Label();
            this.bgwCreate = new System.ComponentModel.BackgroundWorker();
            this.cmsOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsCopySelectedObjs = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMacros = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.cmsOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.CountItem = null;
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstbScope,
            this.tsbSelectScope,
            this.toolStripLabel2,
            this.tsddbModes,
            this.tsddbColumns,
            this.toolStripLabel4,
            this.tsbRemove,
            this.tsbPwdOptions,
            this.tsbSave,
            this.tsddbRelatedConfig,
            this.tsbTabView,
            this.toolStripLabel1,
            this.tsbCreate,
            this.tsbContinue,
            this.tsbReset});
            this.bindingNavigator1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.bindingNavigator1.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigator1.MoveFirstItem = null;
            this.bindingNavigator1.MoveLastItem = null;
            this.bindingNavigator1.MoveNextItem = null;
            this.bindingNavigator1.MovePreviousItem = null;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = null;
            this.bindingNavigator1.Size = new System.Drawing.Size(963, 23);
            this.bindingNavigator1.TabIndex = 12;
            this.bindingNavigator1.Text = "bindingNavigator1";
            // 
            // tstbScope
            // 
            this.tstbScope.Name = "tstbScope";
            this.tstbScope.ReadOnly = true;
            this.tstbScope.Size = new System.Drawing.Size(140, 21);
            this.tstbScope.ToolTipText = "Container(s) selected";
            // 
            // tsbSelectScope
            // 
            this.tsbSelectScope.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSelectScope.Image = global::ADAccountManager.Properties.Resources.Edit;
            this.tsbSelectScope.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelectScope.Name = "tsbSelectScope";
            this.tsbSelectScope.Size = new System.Drawing.Size(23, 20);
            this.tsbSelectScope.Text = "toolStripButton1";
            this.tsbSelectScope.ToolTipText = "";
            this.tsbSelectScope.Click += new System.EventHandler(this.tsbSelectScope_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.toolStripLabel2.Size = new System.Drawing.Size(17, 13);
            this.toolStripLabel2.Text = "  ";
            // 
            // tsddbModes
            // 
            this.tsddbModes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbModes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmImportCSV,
            this.tsmAutoIndexing,
            this.tsmIndividual});
            this.tsddbModes.Image = ((System.Drawing.Image)(resources.GetObject("tsddbModes.Image")));
            this.tsddbModes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbModes.Name = "tsddbModes";
            this.tsddbModes.Size = new System.Drawing.Size(78, 17);
            this.tsddbModes.Tag = "";
            this.tsddbModes.Text = "Modes";
            this.tsddbModes.ToolTipText = "";
            this.tsddbModes.DropDownOpening += new System.EventHandler(this.tsddbModes_DropDownOpening);
            // 
            // tsmImportCSV
            // 
            this.tsmImportCSV.Name = "tsmImportCSV";
            this.tsmImportCSV.Size = new System.Drawing.Size(171, 22);
            this.tsmImportCSV.Text = "Import CSV";
            this.tsmImportCSV.DropDownOpening += new System.EventHandler(this.tsmImportCSV_DropDownOpening);
            // 
            // tsmAutoIndexing
            // 
            this.tsmAutoIndexing.Name = "tsmAutoIndexing";
            this.tsmAutoIndexing.Size = new System.Drawing.Size(171, 22);
            this.tsmAutoIndexing.Text = "Auto-indexing";
            this.tsmAutoIndexing.DropDownOpening += new System.EventHandler(this.tsmImportCSV_DropDownOpening);
            // 
            // tsmIndividual
            // 
            this.tsmIndividual.Name = "tsmIndividual";
            this.tsmIndividual.Size = new System.Drawing.Size(171, 22);
            this.tsmIndividual.Text = "Individual";
            this.tsmIndividual.Click += new System.EventHandler(this.tsmIndividual_Click);
            this.tsmIndividual.DropDownOpening += new System.EventHandler(this.tsmImportCSV_DropDownOpening);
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
            this.tsdCopyObj});
            this.tsddbColumns.Image = ((System.Drawing.Image)(resources.GetObject("tsddbColumns.Image")));
            this.tsddbColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbColumns.Name = "tsddbColumns";
            this.tsddbColumns.Size = new System.Drawing.Size(60, 17);
            this.tsddbColumns.Text = "Columns";
            this.tsddbColumns.ToolTipText = "";
            this.tsddbColumns.DropDownOpening += new System.EventHandler(this.tsddbColumns_DropDownOpening);
            // 
            // tsddColAddRemove
            // 
            this.tsddColAddRemove.Image = global::ADAccountManager.Properties.Resources.AddRemoveColumns;
            this.tsddColAddRemove.Name = "tsddColAddRemove";
            this.tsddColAddRemove.Size = new System.Drawing.Size(262, 22);
            this.tsddColAddRemove.Text = "Add/Remove/Swap Columns";
            this.tsddColAddRemove.DropDownOpening += new System.EventHandler(this.tsmImportCSV_DropDownOpening);
            // 
            // tsddColSwap
            // 
            this.tsddColSwap.Image = global::ADAccountManager.Properties.Resources.SwapValues;
            this.tsddColSwap.Name = "tsddColSwap";
            this.tsddColSwap.Size = new System.Drawing.Size(262, 22);
            this.tsddColSwap.Text = "Swap multi-valued attribute values";
            this.tsddColSwap.DropDownOpening += new System.EventHandler(this.tsmImportCSV_DropDownOpening);
            // 
            // tsddColClone
            // 
            this.tsddColClone.Image = global::ADAccountManager.Properties.Resources.CloneColumns;
            this.tsddColClone.Name = "tsddColClone";
            this.tsddColClone.Size = new System.Drawing.Size(262, 22);
            this.tsddColClone.Text = "Clone columns\' data";
            this.tsddColClone.DropDownOpening += new System.EventHandler(this.tsmImportCSV_DropDownOpening);
            // 
            // tsddColChange
            // 
            this.tsddColChange.Image = global::ADAccountManager.Properties.Resources.ChangeMode;
            this.tsddColChange.Name = "tsddColChange";
            this.tsddColChange.Size = new System.Drawing.Size(262, 22);
            this.tsddColChange.Text = "Change columns\' modification mode";
            this.tsddColChange.DropDownOpening += new System.EventHandler(this.tsmImportCSV_DropDownOpening);
            // 
            // tsddColProp
            // 
            this.tsddColProp.Image = global::ADAccountManager.Properties.Resources.PropertiesIcon;
            this.tsddColProp.Name = "tsddColProp";
            this.tsddColProp.Size = new System.Drawing.Size(262, 22);
            this.tsddColProp.Text = "Properties";
            this.tsddColProp.Click += new System.EventHandler(this.tsddColProp_Click);
            this.tsddColProp.DropDownOpening += new System.EventHandler(this.tsmImportCSV_DropDownOpening);
            // 
            // tsdCopyObj
            // 
            this.tsdCopyObj.Name = "tsdCopyObj";
            this.tsdCopyObj.Size = new System.Drawing.Size(262, 22);
            this.tsdCopyObj.Text = "Copy objects";
            this.tsdCopyObj.ToolTipText = "";
            this.tsdCopyObj.Click += new System.EventHandler(this.tsdCopyObj_Click);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.toolStripLabel4.Size = new System.Drawing.Size(17, 13);
            this.toolStripLabel4.Text = "  ";
            // 
            // tsbRemove
            // 
            this.tsbRemove.Image = global::ADAccountManager.Properties.Resources.Delete;
            this.tsbRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Size = new System.Drawing.Size(66, 20);
            this.tsbRemove.Text = "Remove";
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // tsbPwdOptions
            // 
            this.tsbPwdOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPwdOptions.Image = ((System.Drawing.Image)(resources.GetObject("tsbPwdOptions.Image")));
            this.tsbPwdOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPwdOptions.Name = "tsbPwdOptions";
            this.tsbPwdOptions.Size = new System.Drawing.Size(107, 17);
            this.tsbPwdOptions.Text = "Password Options";
            this.tsbPwdOptions.Click += new System.EventHandler(this.tsbPwdOptions_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::ADAccountManager.Properties.Resources.Save;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(63, 20);
            this.tsbSave.Text = "Save";
            this.tsbSave.ToolTipText = "";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsddbRelatedConfig
            // 
            this.tsddbRelatedConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbRelatedConfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aDObjectsCreationSettingsToolStripMenuItem,
            this.creationPropertiesDialogConfigurationToolStripMenuItem,
            this.updationProperiesDialogConfigurationToolStripMenuItem,
            this.macrosConfigurationToolStripMenuItem});
            this.tsddbRelatedConfig.Image = ((System.Drawing.Image)(resources.GetObject("tsddbRelatedConfig.Image")));
            this.tsddbRelatedConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbRelatedConfig.Name = "tsddbRelatedConfig";
            this.tsddbRelatedConfig.Size = new System.Drawing.Size(128, 17);
            this.tsddbRelatedConfig.Text = "Related Configuration";
            this.tsddbRelatedConfig.ToolTipText = "";
            this.tsddbRelatedConfig.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsddbRelatedConfig_DropDownItemClicked);
            // 
            // aDObjectsCreationSettingsToolStripMenuItem
            // 
            this.aDObjectsCreationSettingsToolStripMenuItem.Name = "aDObjectsCreationSettingsToolStripMenuItem";
            this.aDObjectsCreationSettingsToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.aDObjectsCreationSettingsToolStripMenuItem.Text = "AD Objects Creation Settings...";
            // 
            // creationPropertiesDialogConfigurationToolStripMenuItem
            // 
            this.creationPropertiesDialogConfigurationToolStripMenuItem.Name = "creationPropertiesDialogConfigurationToolStripMenuItem";
            this.creationPropertiesDialogConfigurationToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.creationPropertiesDialogConfigurationToolStripMenuItem.Text = "Creation Properties Dialog Configuration";
            // 
            // updationProperiesDialogConfigurationToolStripMenuItem
            // 
            this.updationProperiesDialogConfigurationToolStripMenuItem.Name = "updationProperiesDialogConfigurationToolStripMenuItem";
            this.updationProperiesDialogConfigurationToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.updationProperiesDialogConfigurationToolStripMenuItem.Text = "Updation Properties Dialog Configuration";
            // 
            // macrosConfigurationToolStripMenuItem
            // 
            this.macrosConfigurationToolStripMenuItem.Name = "macrosConfigurationToolStripMenuItem";
            this.macrosConfigurationToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.macrosConfigurationToolStripMenuItem.Text = "Macros Configuration";
            // 
            // tsbTabView
            // 
            this.tsbTabView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTabView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbTabView});
            this.tsbTabView.Image = ((System.Drawing.Image)(resources.GetObject("tsbTabView.Image")));
            this.tsbTabView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTabView.Name = "tsbTabView";
            this.tsbTabView.Size = new System.Drawing.Size(100, 17);
            this.tsbTabView.Text = "Tabbed View";
            // 
            // tsddbTabView
            // 
            this.tsddbTabView.Name = "tsddbTabView";
            this.tsddbTabView.Size = new System.Drawing.Size(156, 22);
            this.tsddbTabView.Text = "Auto-Hide";
            this.tsddbTabView.Click += new System.EventHandler(this.tsddbTabView_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.toolStripLabel1.Size = new System.Drawing.Size(17, 13);
            this.toolStripLabel1.Text = "  ";
            // 
            // tsbCreate
            // 
            this.tsbCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCreate.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsbCreate.Image = ((System.Drawing.Image)(resources.GetObject("tsbCreate.Image")));
            this.tsbCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCreate.Name = "tsbCreate";
            this.tsbCreate.Size = new System.Drawing.Size(49, 17);
            this.tsbCreate.Text = "Create";
            this.tsbCreate.ToolTipText = "";
            this.tsbCreate.Click += new System.EventHandler(this.tsbCreate_Click);
            // 
            // tsbContinue
            // 
            this.tsbContinue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbContinue.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsbContinue.Image = ((System.Drawing.Image)(resources.GetObject("tsbContinue.Image")));
            this.tsbContinue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContinue.Name = "tsbContinue";
            this.tsbContinue.Size = new System.Drawing.Size(61, 17);
            this.tsbContinue.Text = "Continue";
            this.tsbContinue.ToolTipText = "";
            this.tsbContinue.Visible = false;
            this.tsbContinue.Click += new System.EventHandler(this.tsbContinue_Click);
            // 
            // tsbReset
            // 
            this.tsbReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbReset.Image = ((System.Drawing.Image)(resources.GetObject("tsbReset.Image")));
            this.tsbReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReset.Name = "tsbReset";
            this.tsbReset.Size = new System.Drawing.Size(64, 17);
            this.tsbReset.Text = "Reset";
            this.tsbReset.ToolTipText = "";
            this.tsbReset.Click += new System.EventHandler(this.tsbReset_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.Controls.Add(this.bindingNavigator1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgvData, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblStatus, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1263, 282);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDelete,
            this.colEdit,
            this.colResult});
            this.tableLayoutPanel1.SetColumnSpan(this.dgvData, 2);
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(3, 43);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(1257, 236);
            this.dgvData.TabIndex = 2;
            this.dgvData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellClick);
            this.dgvData.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvData_CellMouseClick);
            this.dgvData.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvData_EditingControlShowing);
            // 
            // colDelete
            // 
            this.colDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDelete.Frozen = true;
            this.colDelete.HeaderText = "";
            this.colDelete.Image = global::ADAccountManager.Properties.Resources.Delete;
            this.colDelete.Name = "colDelete";
            this.colDelete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDelete.Width = 70;
            // 
            // colEdit
            // 
            this.colEdit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colEdit.Frozen = true;
            this.colEdit.HeaderText = "";
            this.colEdit.Image = global::ADAccountManager.Properties.Resources.Edit;
            this.colEdit.Name = "colEdit";
            this.colEdit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colEdit.Width = 50;
            // 
            // colResult
            // 
            this.colResult.HeaderText = "Result";
            this.colResult.Name = "colResult";
            this.colResult.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(966, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(294, 40);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Click Continue to specify settings for creating 1 object across 294 containers (1" +
                " container(s) processed).";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bgwCreate
            // 
            this.bgwCreate.WorkerReportsProgress = true;
            this.bgwCreate.WorkerSupportsCancellation = true;
            this.bgwCreate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCreate_DoWork);
            this.bgwCreate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwCreate_RunWorkerCompleted);
            // 
            // cmsOptions
            // 
            this.cmsOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsCopySelectedObjs});
            this.cmsOptions.Name = "cmsOptions";
            this.cmsOptions.Size = new System.Drawing.Size(263, 26);
            // 
            // cmsCopySelectedObjs
            // 
            this.cmsCopySelectedObjs.Name = "cmsCopySelectedObjs";
            this.cmsCopySelectedObjs.Size = new System.Drawing.Size(262, 22);
            this.cmsCopySelectedObjs.Text = "Copy Selected Objects";
            this.cmsCopySelectedObjs.ToolTipText = "";
            this.cmsCopySelectedObjs.Click += new System.EventHandler(this.cmsCopySelectedObjs_Click);
            // 
            // cmsMacros
            // 
            this.cmsMacros.Name = "cmsMacros";
            this.cmsMacros.Size = new System.Drawing.Size(61, 4);
            this.cmsMacros.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsMacros_ItemClicked);
            // 
            // FormCreateBulkUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1263, 282);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormCreateBulkUsers";
            this.Text = "Create Bulk User Accounts";
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.cmsOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
