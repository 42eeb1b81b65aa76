namespace ADAccountManager
{
    partial class FormActions
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTopLeft = new System.Windows.Forms.Panel();
            this.btnAddObjs = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblAddDesc = new System.Windows.Forms.Label();
            this.pnlTopRight = new System.Windows.Forms.Panel();
            this.btnOptions = new System.Windows.Forms.Button();
            this.btnAdvanced = new System.Windows.Forms.Button();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.colDn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbMove = new System.Windows.Forms.GroupBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.tbTarget = new System.Windows.Forms.TextBox();
            this.btnScope = new System.Windows.Forms.Button();
            this.gbReset = new System.Windows.Forms.GroupBox();
            this.rbCommonPwd = new System.Windows.Forms.RadioButton();
            this.rbIndivualPwd = new System.Windows.Forms.RadioButton();
            this.rbDynamic = new System.Windows.Forms.RadioButton();
            this.lnkRandom = new System.Windows.Forms.LinkLabel();
            this.pnlPwdCharsBox = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPwd = new System.Windows.Forms.TextBox();
            this.cbShow = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbConfirmPwd = new System.Windows.Forms.TextBox();
            this.cbShowCnfrm = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbPwdOptions = new System.Windows.Forms.CheckBox();
            this.rbChangePwdAtNxtLogon = new System.Windows.Forms.RadioButton();
            this.rbPwdNeverExpires = new System.Windows.Forms.RadioButton();
            this.gbMail = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbSubject = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbContent = new System.Windows.Forms.TextBox();
            this.cbProtect = new System.Windows.Forms.CheckBox();
            this.cbDeleteProtected = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlNotify = new System.Windows.Forms.Panel();
            this.cbNotifiy = new System.Windows.Forms.CheckBox();
            this.lnkViewNotifyContent = new System.Windows.Forms.LinkLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnAction = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.bgwAction = new System.ComponentModel.BackgroundWorker();
            this.ttHelp = new System.Windows.Forms.ToolTip(this.components);
            this.cmsTarget = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmRemoveTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRemoveAllTargets = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReset = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMacros = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsModifyOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCols = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBasicOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAdvCols = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAddObjs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddObjs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddGroupObjs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddOuObjs = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgvData, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlTopLeft);
            this.panel1.Controls.Add(this.pnlTopRight);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // pnlTopLeft
            // 
            this.pnlTopLeft.Controls.Add(this.btnAddObjs);
            this.pnlTopLeft.Controls.Add(this.btnImport);
            this.pnlTopLeft.Controls.Add(this.btnRemove);
            this.pnlTopLeft.Controls.Add(this.lblAddDesc);
            this.pnlTopLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTopLeft.Name = "pnlTopLeft";
            this.btnAddObjs.Location = new System.Drawing.Point(3, 3);
            this.btnAddObjs.Name = "btnAddObjs";
            this.btnAddObjs.Size = new System.Drawing.Size(90, 25);
            this.btnAddObjs.TabIndex = 0;
            this.btnAddObjs.Text = "Add...";
            this.btnAddObjs.Click += new System.EventHandler(this.btnAddObjs_Click);
            this.btnImport.Location = new System.Drawing.Point(96, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 25);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "Import CSV";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnRemove.Location = new System.Drawing.Point(189, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(90, 25);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.lblAddDesc.AutoSize = true;
            this.lblAddDesc.Location = new System.Drawing.Point(285, 9);
            this.lblAddDesc.Name = "lblAddDesc";
            this.lblAddDesc.Text = "Right-click the list to add group members or the objects of an OU.";
            // 
            // pnlTopRight
            // 
            this.pnlTopRight.Controls.Add(this.btnOptions);
            this.pnlTopRight.Controls.Add(this.btnAdvanced);
            this.pnlTopRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTopRight.Name = "pnlTopRight";
            this.pnlTopRight.Size = new System.Drawing.Size(190, 34);
            this.btnOptions.ContextMenuStrip = this.cmsOptions;
            this.btnOptions.Location = new System.Drawing.Point(3, 3);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(90, 25);
            this.btnOptions.TabIndex = 3;
            this.btnOptions.Text = "Save";
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            this.btnAdvanced.Location = new System.Drawing.Point(96, 3);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(90, 25);
            this.btnAdvanced.TabIndex = 4;
            this.btnAdvanced.Text = "Options";
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colDn, this.colResult });
            this.dgvData.ContextMenuStrip = this.cmsAddObjs;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Name = "dgvData";
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.TabIndex = 5;
            this.colDn.HeaderText = "Distinguished Name";
            this.colDn.Name = "colDn";
            this.colDn.ReadOnly = true;
            this.colResult.HeaderText = "Result";
            this.colResult.Name = "colResult";
            this.colResult.ReadOnly = true;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.cbDeleteProtected);
            this.panel2.Controls.Add(this.cbProtect);
            this.panel2.Controls.Add(this.gbMail);
            this.panel2.Controls.Add(this.gbReset);
            this.panel2.Controls.Add(this.gbMove);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // gbMove
            // 
            this.gbMove.Controls.Add(this.lblDesc);
            this.gbMove.Controls.Add(this.tbTarget);
            this.gbMove.Controls.Add(this.btnScope);
            this.gbMove.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMove.Name = "gbMove";
            this.gbMove.Size = new System.Drawing.Size(800, 50);
            this.gbMove.Text = "Target";
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(8, 22);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Text = "Target:";
            this.tbTarget.Location = new System.Drawing.Point(70, 19);
            this.tbTarget.Name = "tbTarget";
            this.tbTarget.Size = new System.Drawing.Size(680, 20);
            this.tbTarget.TabIndex = 6;
            this.tbTarget.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbTarget_MouseClick);
            this.btnScope.Location = new System.Drawing.Point(756, 17);
            this.btnScope.Name = "btnScope";
            this.btnScope.Size = new System.Drawing.Size(36, 23);
            this.btnScope.TabIndex = 7;
            this.btnScope.Text = "...";
            this.btnScope.Click += new System.EventHandler(this.btnScope_Click);
            // 
            // gbReset
            // 
            this.gbReset.Controls.Add(this.rbCommonPwd);
            this.gbReset.Controls.Add(this.rbIndivualPwd);
            this.gbReset.Controls.Add(this.rbDynamic);
            this.gbReset.Controls.Add(this.lnkRandom);
            this.gbReset.Controls.Add(this.pnlPwdCharsBox);
            this.gbReset.Controls.Add(this.groupBox1);
            this.gbReset.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbReset.Name = "gbReset";
            this.gbReset.Size = new System.Drawing.Size(800, 110);
            this.gbReset.Text = "Password";
            this.rbCommonPwd.AutoSize = true;
            this.rbCommonPwd.Checked = true;
            this.rbCommonPwd.Location = new System.Drawing.Point(10, 18);
            this.rbCommonPwd.Name = "rbCommonPwd";
            this.rbCommonPwd.TabIndex = 8;
            this.rbCommonPwd.TabStop = true;
            this.rbCommonPwd.Text = "Same password";
            this.rbCommonPwd.CheckedChanged += new System.EventHandler(this.rbCommonPwd_CheckedChanged);
            this.rbIndivualPwd.AutoSize = true;
            this.rbIndivualPwd.Location = new System.Drawing.Point(140, 18);
            this.rbIndivualPwd.Name = "rbIndivualPwd";
            this.rbIndivualPwd.TabIndex = 9;
            this.rbIndivualPwd.Text = "Password column";
            this.rbIndivualPwd.CheckedChanged += new System.EventHandler(this.rbIndivualPwd_CheckedChanged);
            this.rbDynamic.AutoSize = true;
            this.rbDynamic.Location = new System.Drawing.Point(280, 18);
            this.rbDynamic.Name = "rbDynamic";
            this.rbDynamic.TabIndex = 10;
            this.rbDynamic.Text = "Random password";
            this.rbDynamic.CheckedChanged += new System.EventHandler(this.rbDynamic_CheckedChanged);
            this.lnkRandom.AutoSize = true;
            this.lnkRandom.Location = new System.Drawing.Point(420, 20);
            this.lnkRandom.Name = "lnkRandom";
            this.lnkRandom.TabIndex = 11;
            this.lnkRandom.TabStop = true;
            this.lnkRandom.Text = "Settings";
            this.lnkRandom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRandom_LinkClicked);
            // 
            // pnlPwdCharsBox
            // 
            this.pnlPwdCharsBox.Controls.Add(this.label2);
            this.pnlPwdCharsBox.Controls.Add(this.tbPwd);
            this.pnlPwdCharsBox.Controls.Add(this.cbShow);
            this.pnlPwdCharsBox.Controls.Add(this.label4);
            this.pnlPwdCharsBox.Controls.Add(this.tbConfirmPwd);
            this.pnlPwdCharsBox.Controls.Add(this.cbShowCnfrm);
            this.pnlPwdCharsBox.Location = new System.Drawing.Point(6, 42);
            this.pnlPwdCharsBox.Name = "pnlPwdCharsBox";
            this.pnlPwdCharsBox.Size = new System.Drawing.Size(440, 60);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 6);
            this.label2.Name = "label2";
            this.label2.Text = "Password";
            this.tbPwd.Location = new System.Drawing.Point(120, 3);
            this.tbPwd.Name = "tbPwd";
            this.tbPwd.PasswordChar = '*';
            this.tbPwd.Size = new System.Drawing.Size(220, 20);
            this.tbPwd.TabIndex = 12;
            this.cbShow.AutoSize = true;
            this.cbShow.Location = new System.Drawing.Point(350, 5);
            this.cbShow.Name = "cbShow";
            this.cbShow.TabIndex = 13;
            this.cbShow.Text = "Show";
            this.cbShow.CheckedChanged += new System.EventHandler(this.cbShow_CheckedChanged);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 34);
            this.label4.Name = "label4";
            this.label4.Text = "Confirm password";
            this.tbConfirmPwd.Location = new System.Drawing.Point(120, 31);
            this.tbConfirmPwd.Name = "tbConfirmPwd";
            this.tbConfirmPwd.PasswordChar = '*';
            this.tbConfirmPwd.Size = new System.Drawing.Size(220, 20);
            this.tbConfirmPwd.TabIndex = 14;
            this.cbShowCnfrm.AutoSize = true;
            this.cbShowCnfrm.Location = new System.Drawing.Point(350, 33);
            this.cbShowCnfrm.Name = "cbShowCnfrm";
            this.cbShowCnfrm.TabIndex = 15;
            this.cbShowCnfrm.Text = "Show";
            this.cbShowCnfrm.CheckedChanged += new System.EventHandler(this.cbShowCnfrm_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbPwdOptions);
            this.groupBox1.Controls.Add(this.rbChangePwdAtNxtLogon);
            this.groupBox1.Controls.Add(this.rbPwdNeverExpires);
            this.groupBox1.Location = new System.Drawing.Point(490, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 90);
            this.cbPwdOptions.AutoSize = true;
            this.cbPwdOptions.Location = new System.Drawing.Point(10, 14);
            this.cbPwdOptions.Name = "cbPwdOptions";
            this.cbPwdOptions.TabIndex = 16;
            this.cbPwdOptions.Text = "Set password option";
            this.cbPwdOptions.CheckedChanged += new System.EventHandler(this.cbPwdOptions_CheckedChanged);
            this.rbChangePwdAtNxtLogon.AutoSize = true;
            this.rbChangePwdAtNxtLogon.Checked = true;
            this.rbChangePwdAtNxtLogon.Enabled = false;
            this.rbChangePwdAtNxtLogon.Location = new System.Drawing.Point(26, 38);
            this.rbChangePwdAtNxtLogon.Name = "rbChangePwdAtNxtLogon";
            this.rbChangePwdAtNxtLogon.TabIndex = 17;
            this.rbChangePwdAtNxtLogon.TabStop = true;
            this.rbChangePwdAtNxtLogon.Text = "User must change password at next logon";
            this.rbPwdNeverExpires.AutoSize = true;
            this.rbPwdNeverExpires.Enabled = false;
            this.rbPwdNeverExpires.Location = new System.Drawing.Point(26, 62);
            this.rbPwdNeverExpires.Name = "rbPwdNeverExpires";
            this.rbPwdNeverExpires.TabIndex = 18;
            this.rbPwdNeverExpires.Text = "Password never expires";
            // 
            // gbMail
            // 
            this.gbMail.Controls.Add(this.label5);
            this.gbMail.Controls.Add(this.tbSubject);
            this.gbMail.Controls.Add(this.label6);
            this.gbMail.Controls.Add(this.tbContent);
            this.gbMail.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMail.Name = "gbMail";
            this.gbMail.Size = new System.Drawing.Size(800, 130);
            this.gbMail.Text = "Mail";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 22);
            this.label5.Name = "label5";
            this.label5.Text = "Subject";
            this.tbSubject.ContextMenuStrip = this.cmsMacros;
            this.tbSubject.Location = new System.Drawing.Point(70, 19);
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.Size = new System.Drawing.Size(720, 20);
            this.tbSubject.TabIndex = 19;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 48);
            this.label6.Name = "label6";
            this.label6.Text = "Content";
            this.tbContent.ContextMenuStrip = this.cmsMacros;
            this.tbContent.Location = new System.Drawing.Point(70, 45);
            this.tbContent.Multiline = true;
            this.tbContent.Name = "tbContent";
            this.tbContent.Size = new System.Drawing.Size(720, 78);
            this.tbContent.TabIndex = 20;
            // 
            // cbProtect
            // 
            this.cbProtect.Checked = true;
            this.cbProtect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbProtect.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbProtect.Name = "cbProtect";
            this.cbProtect.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.cbProtect.Size = new System.Drawing.Size(800, 24);
            this.cbProtect.TabIndex = 21;
            this.cbProtect.Text = "Protect object from accidental deletion";
            // 
            // cbDeleteProtected
            // 
            this.cbDeleteProtected.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbDeleteProtected.Name = "cbDeleteProtected";
            this.cbDeleteProtected.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.cbDeleteProtected.Size = new System.Drawing.Size(800, 24);
            this.cbDeleteProtected.TabIndex = 22;
            this.cbDeleteProtected.Text = "Delete objects protected from accidental deletion too";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pnlNotify);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.pnlNotify.Controls.Add(this.cbNotifiy);
            this.pnlNotify.Controls.Add(this.lnkViewNotifyContent);
            this.pnlNotify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNotify.Name = "pnlNotify";
            this.cbNotifiy.AutoSize = true;
            this.cbNotifiy.Location = new System.Drawing.Point(8, 9);
            this.cbNotifiy.Name = "cbNotifiy";
            this.cbNotifiy.TabIndex = 23;
            this.cbNotifiy.Text = "Notify by mail";
            this.lnkViewNotifyContent.AutoSize = true;
            this.lnkViewNotifyContent.Location = new System.Drawing.Point(160, 10);
            this.lnkViewNotifyContent.Name = "lnkViewNotifyContent";
            this.lnkViewNotifyContent.TabIndex = 24;
            this.lnkViewNotifyContent.TabStop = true;
            this.lnkViewNotifyContent.Text = "Notification content";
            this.lnkViewNotifyContent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkViewNotifyContent_LinkClicked);
            this.panel4.Controls.Add(this.btnAction);
            this.panel4.Controls.Add(this.btnClose);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(190, 36);
            this.btnAction.Location = new System.Drawing.Point(3, 5);
            this.btnAction.Name = "btnAction";
            this.btnAction.Size = new System.Drawing.Size(90, 25);
            this.btnAction.TabIndex = 25;
            this.btnAction.Text = "Apply";
            this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
            this.btnClose.Location = new System.Drawing.Point(96, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // bgwAction
            // 
            this.bgwAction.WorkerSupportsCancellation = true;
            this.bgwAction.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwAction_DoWork);
            // 
            // cmsTarget
            // 
            this.cmsTarget.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmRemoveTarget, this.tsmRemoveAllTargets });
            this.cmsTarget.Name = "cmsTarget";
            this.tsmRemoveTarget.Name = "tsmRemoveTarget";
            this.tsmRemoveTarget.Text = "Remove";
            this.tsmRemoveTarget.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsmRemoveTarget_DropDownItemClicked);
            this.tsmRemoveAllTargets.Name = "tsmRemoveAllTargets";
            this.tsmRemoveAllTargets.Text = "Remove all";
            this.tsmRemoveAllTargets.Click += new System.EventHandler(this.tsmRemoveAllTargets_Click);
            // 
            // cmsOptions
            // 
            this.cmsOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiSave, this.tsmiReset });
            this.cmsOptions.Name = "cmsOptions";
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.Text = "Save";
            this.tsmiSave.Click += new System.EventHandler(this.btnOptions_Click);
            this.tsmiReset.Name = "tsmiReset";
            this.tsmiReset.Text = "Reset";
            this.tsmiReset.Click += new System.EventHandler(this.tsmiReset_Click);
            // 
            // cmsMacros
            // 
            this.cmsMacros.Name = "cmsMacros";
            this.cmsMacros.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsMacros_ItemClicked);
            // 
            // cmsModifyOptions
            // 
            this.cmsModifyOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiCols, this.tsmiBasicOptions, this.tsmiAdvCols });
            this.cmsModifyOptions.Name = "cmsModifyOptions";
            this.tsmiCols.Name = "tsmiCols";
            this.tsmiCols.Text = "Add/Remove columns";
            this.tsmiBasicOptions.Name = "tsmiBasicOptions";
            this.tsmiBasicOptions.Text = "Password options";
            this.tsmiBasicOptions.DropDownOpening += new System.EventHandler(this.tsmiBasicOptions_DropDownOpening);
            this.tsmiAdvCols.Name = "tsmiAdvCols";
            this.tsmiAdvCols.Text = "Properties...";
            this.tsmiAdvCols.Click += new System.EventHandler(this.tsmiAdvCols_Click);
            // 
            // cmsAddObjs
            // 
            this.cmsAddObjs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiAddObjs, this.tsmiAddGroupObjs, this.tsmiAddOuObjs });
            this.cmsAddObjs.Name = "cmsAddObjs";
            this.tsmiAddObjs.Name = "tsmiAddObjs";
            this.tsmiAddObjs.Text = "Add objects";
            this.tsmiAddObjs.Click += new System.EventHandler(this.tsmiAddObjs_Click);
            this.tsmiAddGroupObjs.Name = "tsmiAddGroupObjs";
            this.tsmiAddGroupObjs.Text = "Add members of a group";
            this.tsmiAddGroupObjs.Click += new System.EventHandler(this.tsmiAddGroupObjs_Click);
            this.tsmiAddOuObjs.Name = "tsmiAddOuObjs";
            this.tsmiAddOuObjs.Text = "Add objects of an OU";
            this.tsmiAddOuObjs.Click += new System.EventHandler(this.tsmiAddOuObjs_Click);
            // 
            // FormActions
            // 
            this.AcceptButton = this.btnAction;
            this.ClientSize = new System.Drawing.Size(820, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormActions";
            this.Text = "Actions";
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
