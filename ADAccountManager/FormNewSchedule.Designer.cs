using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GeneralLib.SchedulerUtil;

namespace ADAccountManager
{
    partial class FormNewSchedule
    {
        private ASNScheduler scheduler;
        private UcScheduleReportPicker ucReportNew;

        public FormNewSchedule()
        {
            InitializeComponent();
            ResetControls();
        }

        public FormNewSchedule(ASNScheduler scheduler)
            : this()
        {
            this.scheduler = scheduler;
            SetToUI();
        }

        private List<string> GetDatesFromCode(List<int> dates)
        {
            return dates.ConvertAll(x => x.ToString());
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblScheduleName = new System.Windows.Forms.Label();
            this.tbScheduleName = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.tbSubject = new System.Windows.Forms.TextBox();
            this.lblBody = new System.Windows.Forms.Label();
            this.tbBody = new System.Windows.Forms.TextBox();
            this.lblMail = new System.Windows.Forms.Label();
            this.tbMail = new System.Windows.Forms.TextBox();
            this.btnAddEmail = new System.Windows.Forms.Button();
            this.btnRemoveEmail = new System.Windows.Forms.Button();
            this.lbMails = new System.Windows.Forms.ListBox();
            this.cbCompress = new System.Windows.Forms.CheckBox();
            this.cbRunAs = new System.Windows.Forms.CheckBox();
            this.pnlRunAs = new System.Windows.Forms.Panel();
            this.tbRunAs = new System.Windows.Forms.TextBox();
            this.btnSelectRunas = new System.Windows.Forms.Button();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lblReports = new System.Windows.Forms.Label();
            this.btnAddComputerToManage = new System.Windows.Forms.Button();
            this.dgvReports = new System.Windows.Forms.DataGridView();
            this.colDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colObjType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReport = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScope = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInputs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rbOneTime = new System.Windows.Forms.RadioButton();
            this.rbDaily = new System.Windows.Forms.RadioButton();
            this.rbWeekly = new System.Windows.Forms.RadioButton();
            this.rbMonthly = new System.Windows.Forms.RadioButton();
            this.lblStartOn = new System.Windows.Forms.Label();
            this.dtpStartOn = new System.Windows.Forms.DateTimePicker();
            this.lblEndOn = new System.Windows.Forms.Label();
            this.dtpEndOn = new System.Windows.Forms.DateTimePicker();
            this.lblRunOn = new System.Windows.Forms.Label();
            this.dtpRunOn = new System.Windows.Forms.DateTimePicker();
            this.pnlTriggerContent = new System.Windows.Forms.Panel();
            this.pnlOneTime = new System.Windows.Forms.Panel();
            this.lblOnetime = new System.Windows.Forms.Label();
            this.dtpOnetime = new System.Windows.Forms.DateTimePicker();
            this.pnlDaily = new System.Windows.Forms.Panel();
            this.lblRecurDaily = new System.Windows.Forms.Label();
            this.nudRecurDaysfrDay = new System.Windows.Forms.NumericUpDown();
            this.lblDays = new System.Windows.Forms.Label();
            this.pnlWeekly = new System.Windows.Forms.Panel();
            this.lblRecurWeekly = new System.Windows.Forms.Label();
            this.nudRecurdaysfrWeekly = new System.Windows.Forms.NumericUpDown();
            this.lblWeeks = new System.Windows.Forms.Label();
            this.chklstbxWeekly = new System.Windows.Forms.CheckedListBox();
            this.pnlMonthly = new System.Windows.Forms.Panel();
            this.chklstbxMonthlyWeeks = new System.Windows.Forms.CheckedListBox();
            this.lblMonths = new System.Windows.Forms.Label();
            this.tbMonthMonthly = new System.Windows.Forms.TextBox();
            this.rdobDay = new System.Windows.Forms.RadioButton();
            this.tbDayMonthly = new System.Windows.Forms.TextBox();
            this.rdobtnOn = new System.Windows.Forms.RadioButton();
            this.tbOnEnumMonthly = new System.Windows.Forms.TextBox();
            this.tbOnWeekDaysMonthly = new System.Windows.Forms.TextBox();
            this.chklstbxMonthly = new System.Windows.Forms.CheckedListBox();
            this.chklstbxMonthDays = new System.Windows.Forms.CheckedListBox();
            this.chklstbxWeekDayOn = new System.Windows.Forms.CheckedListBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblmustPopMail = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.cmsDropDown = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlRunAs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReports)).BeginInit();
            this.pnlTriggerContent.SuspendLayout();
            this.pnlOneTime.SuspendLayout();
            this.pnlDaily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRecurDaysfrDay)).BeginInit();
            this.pnlWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRecurdaysfrWeekly)).BeginInit();
            this.pnlMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(660, 30);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Schedule";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHeader_Paint);
            // 
            // lblScheduleName
            // 
            this.lblScheduleName.AutoSize = true;
            this.lblScheduleName.Location = new System.Drawing.Point(10, 43);
            this.lblScheduleName.Name = "lblScheduleName";
            this.lblScheduleName.Text = "Schedule name";
            // 
            // tbScheduleName
            // 
            this.tbScheduleName.Location = new System.Drawing.Point(130, 40);
            this.tbScheduleName.Name = "tbScheduleName";
            this.tbScheduleName.Size = new System.Drawing.Size(500, 20);
            this.tbScheduleName.TabIndex = 1;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(10, 69);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Text = "Mail subject";
            // 
            // tbSubject
            // 
            this.tbSubject.Location = new System.Drawing.Point(130, 66);
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.Size = new System.Drawing.Size(500, 20);
            this.tbSubject.TabIndex = 2;
            // 
            // lblBody
            // 
            this.lblBody.AutoSize = true;
            this.lblBody.Location = new System.Drawing.Point(10, 95);
            this.lblBody.Name = "lblBody";
            this.lblBody.Text = "Mail content";
            // 
            // tbBody
            // 
            this.tbBody.Location = new System.Drawing.Point(130, 92);
            this.tbBody.Multiline = true;
            this.tbBody.Name = "tbBody";
            this.tbBody.Size = new System.Drawing.Size(500, 46);
            this.tbBody.TabIndex = 3;
            // 
            // lblMail
            // 
            this.lblMail.AutoSize = true;
            this.lblMail.Location = new System.Drawing.Point(10, 149);
            this.lblMail.Name = "lblMail";
            this.lblMail.Text = "Send to";
            // 
            // tbMail
            // 
            this.tbMail.Location = new System.Drawing.Point(130, 146);
            this.tbMail.Name = "tbMail";
            this.tbMail.Size = new System.Drawing.Size(300, 20);
            this.tbMail.TabIndex = 4;
            // 
            // btnAddEmail
            // 
            this.btnAddEmail.Location = new System.Drawing.Point(440, 144);
            this.btnAddEmail.Name = "btnAddEmail";
            this.btnAddEmail.Size = new System.Drawing.Size(90, 24);
            this.btnAddEmail.TabIndex = 5;
            this.btnAddEmail.Text = "Add";
            this.btnAddEmail.Click += new System.EventHandler(this.btnAddEmail_Click);
            // 
            // btnRemoveEmail
            // 
            this.btnRemoveEmail.Location = new System.Drawing.Point(540, 144);
            this.btnRemoveEmail.Name = "btnRemoveEmail";
            this.btnRemoveEmail.Size = new System.Drawing.Size(90, 24);
            this.btnRemoveEmail.TabIndex = 6;
            this.btnRemoveEmail.Text = "Remove";
            this.btnRemoveEmail.Click += new System.EventHandler(this.btnRemoveEmail_Click);
            // 
            // lbMails
            // 
            this.lbMails.Location = new System.Drawing.Point(130, 172);
            this.lbMails.Name = "lbMails";
            this.lbMails.Size = new System.Drawing.Size(500, 56);
            this.lbMails.TabIndex = 7;
            // 
            // cbCompress
            // 
            this.cbCompress.AutoSize = true;
            this.cbCompress.Checked = true;
            this.cbCompress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCompress.Location = new System.Drawing.Point(130, 234);
            this.cbCompress.Name = "cbCompress";
            this.cbCompress.TabIndex = 8;
            this.cbCompress.Text = "Compress the report files";
            // 
            // cbRunAs
            // 
            this.cbRunAs.AutoSize = true;
            this.cbRunAs.Location = new System.Drawing.Point(330, 234);
            this.cbRunAs.Name = "cbRunAs";
            this.cbRunAs.TabIndex = 9;
            this.cbRunAs.Text = "Run as";
            this.cbRunAs.CheckedChanged += new System.EventHandler(this.cbRunAs_CheckedChanged);
            // 
            // pnlRunAs
            // 
            this.pnlRunAs.Controls.Add(this.tbRunAs);
            this.pnlRunAs.Controls.Add(this.btnSelectRunas);
            this.pnlRunAs.Controls.Add(this.tbPassword);
            this.pnlRunAs.Location = new System.Drawing.Point(130, 258);
            this.pnlRunAs.Name = "pnlRunAs";
            this.pnlRunAs.Size = new System.Drawing.Size(500, 26);
            this.pnlRunAs.TabIndex = 10;
            this.pnlRunAs.Visible = false;
            // 
            // tbRunAs
            // 
            this.tbRunAs.Location = new System.Drawing.Point(0, 2);
            this.tbRunAs.Name = "tbRunAs";
            this.tbRunAs.Size = new System.Drawing.Size(250, 20);
            this.tbRunAs.TabIndex = 0;
            // 
            // btnSelectRunas
            // 
            this.btnSelectRunas.Location = new System.Drawing.Point(255, 0);
            this.btnSelectRunas.Name = "btnSelectRunas";
            this.btnSelectRunas.Size = new System.Drawing.Size(30, 24);
            this.btnSelectRunas.TabIndex = 1;
            this.btnSelectRunas.Text = "...";
            this.btnSelectRunas.Click += new System.EventHandler(this.btnSelectRunas_Click);
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(295, 2);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(205, 20);
            this.tbPassword.TabIndex = 2;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // lblReports
            // 
            this.lblReports.AutoSize = true;
            this.lblReports.Location = new System.Drawing.Point(10, 295);
            this.lblReports.Name = "lblReports";
            this.lblReports.Text = "Reports";
            // 
            // btnAddComputerToManage
            // 
            this.btnAddComputerToManage.Location = new System.Drawing.Point(520, 290);
            this.btnAddComputerToManage.Name = "btnAddComputerToManage";
            this.btnAddComputerToManage.Size = new System.Drawing.Size(110, 24);
            this.btnAddComputerToManage.TabIndex = 11;
            this.btnAddComputerToManage.Text = "Add report";
            this.btnAddComputerToManage.Click += new System.EventHandler(this.btnAddComputerToManage_Click);
            // 
            // dgvReports
            // 
            this.dgvReports.AllowUserToAddRows = false;
            this.dgvReports.AllowUserToDeleteRows = false;
            this.dgvReports.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReports.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.colDelete,
                this.colObjType,
                this.colReport,
                this.colScope,
                this.colInputs,
                this.colFileType});
            this.dgvReports.Location = new System.Drawing.Point(10, 318);
            this.dgvReports.MultiSelect = false;
            this.dgvReports.Name = "dgvReports";
            this.dgvReports.ReadOnly = true;
            this.dgvReports.RowHeadersVisible = false;
            this.dgvReports.Size = new System.Drawing.Size(620, 130);
            this.dgvReports.TabIndex = 12;
            this.dgvReports.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvComputers_CellClick);
            this.dgvReports.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvComputers_DataBindingComplete);
            // 
            // colDelete
            // 
            this.colDelete.FillWeight = 15F;
            this.colDelete.HeaderText = "";
            this.colDelete.Name = "colDelete";
            this.colDelete.Text = "X";
            this.colDelete.UseColumnTextForButtonValue = true;
            // 
            // colObjType
            // 
            this.colObjType.HeaderText = "Object type";
            this.colObjType.Name = "colObjType";
            // 
            // colReport
            // 
            this.colReport.HeaderText = "Report";
            this.colReport.Name = "colReport";
            // 
            // colScope
            // 
            this.colScope.HeaderText = "Scope";
            this.colScope.Name = "colScope";
            // 
            // colInputs
            // 
            this.colInputs.HeaderText = "Inputs";
            this.colInputs.Name = "colInputs";
            // 
            // colFileType
            // 
            this.colFileType.FillWeight = 50F;
            this.colFileType.HeaderText = "File type";
            this.colFileType.Name = "colFileType";
            // 
            // rbOneTime
            // 
            this.rbOneTime.Checked = true;
            this.rbOneTime.Location = new System.Drawing.Point(10, 456);
            this.rbOneTime.Name = "rbOneTime";
            this.rbOneTime.Size = new System.Drawing.Size(100, 20);
            this.rbOneTime.TabIndex = 13;
            this.rbOneTime.TabStop = true;
            this.rbOneTime.Tag = "Once";
            this.rbOneTime.Text = "One time";
            this.rbOneTime.CheckedChanged += new System.EventHandler(this.rbOneTime_CheckedChanged);
            // 
            // rbDaily
            // 
            this.rbDaily.Location = new System.Drawing.Point(140, 456);
            this.rbDaily.Name = "rbDaily";
            this.rbDaily.Size = new System.Drawing.Size(100, 20);
            this.rbDaily.TabIndex = 14;
            this.rbDaily.Tag = "Daily";
            this.rbDaily.Text = "Daily";
            this.rbDaily.CheckedChanged += new System.EventHandler(this.rbDaily_CheckedChanged);
            // 
            // rbWeekly
            // 
            this.rbWeekly.Location = new System.Drawing.Point(270, 456);
            this.rbWeekly.Name = "rbWeekly";
            this.rbWeekly.Size = new System.Drawing.Size(100, 20);
            this.rbWeekly.TabIndex = 15;
            this.rbWeekly.Tag = "Weekly";
            this.rbWeekly.Text = "Weekly";
            this.rbWeekly.CheckedChanged += new System.EventHandler(this.rbWeekly_CheckedChanged);
            // 
            // rbMonthly
            // 
            this.rbMonthly.Location = new System.Drawing.Point(400, 456);
            this.rbMonthly.Name = "rbMonthly";
            this.rbMonthly.Size = new System.Drawing.Size(100, 20);
            this.rbMonthly.TabIndex = 16;
            this.rbMonthly.Tag = "Monthly";
            this.rbMonthly.Text = "Monthly";
            this.rbMonthly.CheckedChanged += new System.EventHandler(this.rbMonthly_CheckedChanged);
            // 
            // lblStartOn
            // 
            this.lblStartOn.AutoSize = true;
            this.lblStartOn.Location = new System.Drawing.Point(10, 487);
            this.lblStartOn.Name = "lblStartOn";
            this.lblStartOn.Text = "Start on";
            // 
            // dtpStartOn
            // 
            this.dtpStartOn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartOn.Location = new System.Drawing.Point(70, 484);
            this.dtpStartOn.Name = "dtpStartOn";
            this.dtpStartOn.Size = new System.Drawing.Size(130, 20);
            this.dtpStartOn.TabIndex = 17;
            // 
            // lblEndOn
            // 
            this.lblEndOn.AutoSize = true;
            this.lblEndOn.Location = new System.Drawing.Point(220, 487);
            this.lblEndOn.Name = "lblEndOn";
            this.lblEndOn.Text = "End on";
            // 
            // dtpEndOn
            // 
            this.dtpEndOn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEndOn.Location = new System.Drawing.Point(275, 484);
            this.dtpEndOn.Name = "dtpEndOn";
            this.dtpEndOn.Size = new System.Drawing.Size(130, 20);
            this.dtpEndOn.TabIndex = 18;
            this.dtpEndOn.Value = DateTime.Today.AddYears(1);
            // 
            // lblRunOn
            // 
            this.lblRunOn.AutoSize = true;
            this.lblRunOn.Location = new System.Drawing.Point(430, 487);
            this.lblRunOn.Name = "lblRunOn";
            this.lblRunOn.Text = "Run at";
            // 
            // dtpRunOn
            // 
            this.dtpRunOn.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpRunOn.Location = new System.Drawing.Point(480, 484);
            this.dtpRunOn.Name = "dtpRunOn";
            this.dtpRunOn.ShowUpDown = true;
            this.dtpRunOn.Size = new System.Drawing.Size(100, 20);
            this.dtpRunOn.TabIndex = 19;
            // 
            // pnlTriggerContent
            // 
            this.pnlTriggerContent.Controls.Add(this.pnlOneTime);
            this.pnlTriggerContent.Location = new System.Drawing.Point(10, 512);
            this.pnlTriggerContent.Name = "pnlTriggerContent";
            this.pnlTriggerContent.Size = new System.Drawing.Size(620, 82);
            this.pnlTriggerContent.TabIndex = 20;
            // 
            // pnlOneTime
            // 
            this.pnlOneTime.Controls.Add(this.lblOnetime);
            this.pnlOneTime.Controls.Add(this.dtpOnetime);
            this.pnlOneTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOneTime.Name = "pnlOneTime";
            // 
            // lblOnetime
            // 
            this.lblOnetime.AutoSize = true;
            this.lblOnetime.Location = new System.Drawing.Point(0, 5);
            this.lblOnetime.Name = "lblOnetime";
            this.lblOnetime.Text = "Run on";
            // 
            // dtpOnetime
            // 
            this.dtpOnetime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOnetime.Location = new System.Drawing.Point(90, 2);
            this.dtpOnetime.Name = "dtpOnetime";
            this.dtpOnetime.Size = new System.Drawing.Size(130, 20);
            this.dtpOnetime.TabIndex = 0;
            // 
            // pnlDaily
            // 
            this.pnlDaily.Controls.Add(this.lblRecurDaily);
            this.pnlDaily.Controls.Add(this.nudRecurDaysfrDay);
            this.pnlDaily.Controls.Add(this.lblDays);
            this.pnlDaily.Name = "pnlDaily";
            // 
            // lblRecurDaily
            // 
            this.lblRecurDaily.AutoSize = true;
            this.lblRecurDaily.Location = new System.Drawing.Point(0, 5);
            this.lblRecurDaily.Name = "lblRecurDaily";
            this.lblRecurDaily.Text = "Recur every";
            // 
            // nudRecurDaysfrDay
            // 
            this.nudRecurDaysfrDay.Location = new System.Drawing.Point(90, 2);
            this.nudRecurDaysfrDay.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.nudRecurDaysfrDay.Name = "nudRecurDaysfrDay";
            this.nudRecurDaysfrDay.Size = new System.Drawing.Size(50, 20);
            this.nudRecurDaysfrDay.TabIndex = 0;
            this.nudRecurDaysfrDay.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Location = new System.Drawing.Point(145, 5);
            this.lblDays.Name = "lblDays";
            this.lblDays.Text = "day(s)";
            // 
            // pnlWeekly
            // 
            this.pnlWeekly.Controls.Add(this.lblRecurWeekly);
            this.pnlWeekly.Controls.Add(this.nudRecurdaysfrWeekly);
            this.pnlWeekly.Controls.Add(this.lblWeeks);
            this.pnlWeekly.Controls.Add(this.chklstbxWeekly);
            this.pnlWeekly.Name = "pnlWeekly";
            // 
            // lblRecurWeekly
            // 
            this.lblRecurWeekly.AutoSize = true;
            this.lblRecurWeekly.Location = new System.Drawing.Point(0, 5);
            this.lblRecurWeekly.Name = "lblRecurWeekly";
            this.lblRecurWeekly.Text = "Recur every";
            // 
            // nudRecurdaysfrWeekly
            // 
            this.nudRecurdaysfrWeekly.Location = new System.Drawing.Point(90, 2);
            this.nudRecurdaysfrWeekly.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.nudRecurdaysfrWeekly.Name = "nudRecurdaysfrWeekly";
            this.nudRecurdaysfrWeekly.Size = new System.Drawing.Size(50, 20);
            this.nudRecurdaysfrWeekly.TabIndex = 0;
            this.nudRecurdaysfrWeekly.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
            // 
            // lblWeeks
            // 
            this.lblWeeks.AutoSize = true;
            this.lblWeeks.Location = new System.Drawing.Point(145, 5);
            this.lblWeeks.Name = "lblWeeks";
            this.lblWeeks.Text = "week(s) on";
            // 
            // chklstbxWeekly
            // 
            this.chklstbxWeekly.CheckOnClick = true;
            this.chklstbxWeekly.ColumnWidth = 100;
            this.chklstbxWeekly.Location = new System.Drawing.Point(230, 2);
            this.chklstbxWeekly.MultiColumn = true;
            this.chklstbxWeekly.Name = "chklstbxWeekly";
            this.chklstbxWeekly.Size = new System.Drawing.Size(390, 76);
            this.chklstbxWeekly.TabIndex = 1;
            // 
            // pnlMonthly
            // 
            this.pnlMonthly.Controls.Add(this.chklstbxMonthlyWeeks);
            this.pnlMonthly.Controls.Add(this.lblMonths);
            this.pnlMonthly.Controls.Add(this.tbMonthMonthly);
            this.pnlMonthly.Controls.Add(this.rdobDay);
            this.pnlMonthly.Controls.Add(this.tbDayMonthly);
            this.pnlMonthly.Controls.Add(this.rdobtnOn);
            this.pnlMonthly.Controls.Add(this.tbOnEnumMonthly);
            this.pnlMonthly.Controls.Add(this.tbOnWeekDaysMonthly);
            this.pnlMonthly.Name = "pnlMonthly";
            // 
            // chklstbxMonthlyWeeks
            // 
            this.chklstbxMonthlyWeeks.CheckOnClick = true;
            this.chklstbxMonthlyWeeks.Location = new System.Drawing.Point(90, 0);
            this.chklstbxMonthlyWeeks.Name = "chklstbxMonthlyWeeks";
            this.chklstbxMonthlyWeeks.Size = new System.Drawing.Size(200, 80);
            this.chklstbxMonthlyWeeks.TabIndex = 7;
            this.chklstbxMonthlyWeeks.Visible = false;
            this.chklstbxMonthlyWeeks.MouseLeave += new System.EventHandler(this.chklstbxMonthlyWeeks_MouseLeave);
            this.chklstbxMonthlyWeeks.SelectedIndexChanged += new System.EventHandler(this.chklstbxMonthlyWeeks_SelectedIndexChanged);
            // 
            // lblMonths
            // 
            this.lblMonths.AutoSize = true;
            this.lblMonths.Location = new System.Drawing.Point(0, 5);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Text = "Months";
            // 
            // tbMonthMonthly
            // 
            this.tbMonthMonthly.Location = new System.Drawing.Point(90, 2);
            this.tbMonthMonthly.Name = "tbMonthMonthly";
            this.tbMonthMonthly.ReadOnly = true;
            this.tbMonthMonthly.Size = new System.Drawing.Size(530, 20);
            this.tbMonthMonthly.TabIndex = 0;
            this.tbMonthMonthly.Click += new System.EventHandler(this.tbMonthMonthly_Click);
            // 
            // rdobDay
            // 
            this.rdobDay.Checked = true;
            this.rdobDay.Location = new System.Drawing.Point(0, 29);
            this.rdobDay.Name = "rdobDay";
            this.rdobDay.Size = new System.Drawing.Size(70, 20);
            this.rdobDay.TabIndex = 1;
            this.rdobDay.TabStop = true;
            this.rdobDay.Text = "Days";
            this.rdobDay.CheckedChanged += new System.EventHandler(this.rdobDay_CheckedChanged);
            // 
            // tbDayMonthly
            // 
            this.tbDayMonthly.Location = new System.Drawing.Point(90, 28);
            this.tbDayMonthly.Name = "tbDayMonthly";
            this.tbDayMonthly.ReadOnly = true;
            this.tbDayMonthly.Size = new System.Drawing.Size(530, 20);
            this.tbDayMonthly.TabIndex = 2;
            this.tbDayMonthly.Click += new System.EventHandler(this.tbDayMonthly_Click);
            // 
            // rdobtnOn
            // 
            this.rdobtnOn.Location = new System.Drawing.Point(0, 55);
            this.rdobtnOn.Name = "rdobtnOn";
            this.rdobtnOn.Size = new System.Drawing.Size(70, 20);
            this.rdobtnOn.TabIndex = 3;
            this.rdobtnOn.Text = "On";
            this.rdobtnOn.CheckedChanged += new System.EventHandler(this.rdobtnOn_CheckedChanged);
            // 
            // tbOnEnumMonthly
            // 
            this.tbOnEnumMonthly.Enabled = false;
            this.tbOnEnumMonthly.Location = new System.Drawing.Point(90, 54);
            this.tbOnEnumMonthly.Name = "tbOnEnumMonthly";
            this.tbOnEnumMonthly.ReadOnly = true;
            this.tbOnEnumMonthly.Size = new System.Drawing.Size(200, 20);
            this.tbOnEnumMonthly.TabIndex = 4;
            this.tbOnEnumMonthly.Click += new System.EventHandler(this.tbOnEnumMonthly_Click);
            // 
            // tbOnWeekDaysMonthly
            // 
            this.tbOnWeekDaysMonthly.Enabled = false;
            this.tbOnWeekDaysMonthly.Location = new System.Drawing.Point(300, 54);
            this.tbOnWeekDaysMonthly.Name = "tbOnWeekDaysMonthly";
            this.tbOnWeekDaysMonthly.ReadOnly = true;
            this.tbOnWeekDaysMonthly.Size = new System.Drawing.Size(320, 20);
            this.tbOnWeekDaysMonthly.TabIndex = 5;
            this.tbOnWeekDaysMonthly.Click += new System.EventHandler(this.tbOnWeekDaysMonthly_Click);
            // 
            // chklstbxMonthly
            // 
            this.chklstbxMonthly.CheckOnClick = true;
            this.chklstbxMonthly.Items.AddRange(Enum.GetValues(typeof(MonthsOfYear)).Cast<object>().ToArray());
            this.chklstbxMonthly.Name = "chklstbxMonthly";
            this.chklstbxMonthly.Size = new System.Drawing.Size(120, 184);
            this.chklstbxMonthly.MouseLeave += new System.EventHandler(this.chklstbxMonthly_MouseLeave);
            this.chklstbxMonthly.SelectedIndexChanged += new System.EventHandler(this.chklstbxMonthly_SelectedIndexChanged);
            // 
            // chklstbxMonthDays
            // 
            this.chklstbxMonthDays.CheckOnClick = true;
            this.chklstbxMonthDays.ColumnWidth = 45;
            this.chklstbxMonthDays.Items.AddRange(Enumerable.Range(1, 31).Cast<object>().ToArray());
            this.chklstbxMonthDays.MultiColumn = true;
            this.chklstbxMonthDays.Name = "chklstbxMonthDays";
            this.chklstbxMonthDays.Size = new System.Drawing.Size(320, 124);
            this.chklstbxMonthDays.MouseLeave += new System.EventHandler(this.chklstbxMonthDays_MouseLeave);
            this.chklstbxMonthDays.SelectedIndexChanged += new System.EventHandler(this.chklstbxMonthDays_SelectedIndexChanged);
            // 
            // chklstbxWeekDayOn
            // 
            this.chklstbxWeekDayOn.CheckOnClick = true;
            this.chklstbxWeekDayOn.Items.AddRange(Enum.GetValues(typeof(WeekDay)).Cast<object>().ToArray());
            this.chklstbxWeekDayOn.Name = "chklstbxWeekDayOn";
            this.chklstbxWeekDayOn.Size = new System.Drawing.Size(120, 112);
            this.chklstbxWeekDayOn.MouseLeave += new System.EventHandler(this.chklstbxWeekDayOn_MouseLeave);
            this.chklstbxWeekDayOn.SelectedIndexChanged += new System.EventHandler(this.chklstbxWeekDayOn_SelectedIndexChanged);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(440, 604);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 26);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(540, 604);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblmustPopMail
            // 
            this.lblmustPopMail.Name = "lblmustPopMail";
            this.lblmustPopMail.Text = "The mail server is not configured. The scheduled reports are sent by mail: configure the mail server now?";
            this.lblmustPopMail.Visible = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // cmsDropDown
            // 
            this.cmsDropDown.Name = "cmsDropDown";
            this.cmsDropDown.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDropDown_Opening);
            // 
            // FormNewSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(660, 640);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblScheduleName);
            this.Controls.Add(this.tbScheduleName);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.tbSubject);
            this.Controls.Add(this.lblBody);
            this.Controls.Add(this.tbBody);
            this.Controls.Add(this.lblMail);
            this.Controls.Add(this.tbMail);
            this.Controls.Add(this.btnAddEmail);
            this.Controls.Add(this.btnRemoveEmail);
            this.Controls.Add(this.lbMails);
            this.Controls.Add(this.cbCompress);
            this.Controls.Add(this.cbRunAs);
            this.Controls.Add(this.pnlRunAs);
            this.Controls.Add(this.lblReports);
            this.Controls.Add(this.btnAddComputerToManage);
            this.Controls.Add(this.dgvReports);
            this.Controls.Add(this.rbOneTime);
            this.Controls.Add(this.rbDaily);
            this.Controls.Add(this.rbWeekly);
            this.Controls.Add(this.rbMonthly);
            this.Controls.Add(this.lblStartOn);
            this.Controls.Add(this.dtpStartOn);
            this.Controls.Add(this.lblEndOn);
            this.Controls.Add(this.dtpEndOn);
            this.Controls.Add(this.lblRunOn);
            this.Controls.Add(this.dtpRunOn);
            this.Controls.Add(this.pnlTriggerContent);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblmustPopMail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewSchedule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schedule";
            this.Load += new System.EventHandler(this.FormNewSchedule_Load);
            this.pnlRunAs.ResumeLayout(false);
            this.pnlRunAs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReports)).EndInit();
            this.pnlTriggerContent.ResumeLayout(false);
            this.pnlOneTime.ResumeLayout(false);
            this.pnlOneTime.PerformLayout();
            this.pnlDaily.ResumeLayout(false);
            this.pnlDaily.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRecurDaysfrDay)).EndInit();
            this.pnlWeekly.ResumeLayout(false);
            this.pnlWeekly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRecurdaysfrWeekly)).EndInit();
            this.pnlMonthly.ResumeLayout(false);
            this.pnlMonthly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblScheduleName;
        private System.Windows.Forms.TextBox tbScheduleName;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox tbSubject;
        private System.Windows.Forms.Label lblBody;
        private System.Windows.Forms.TextBox tbBody;
        private System.Windows.Forms.Label lblMail;
        private System.Windows.Forms.TextBox tbMail;
        private System.Windows.Forms.Button btnAddEmail;
        private System.Windows.Forms.Button btnRemoveEmail;
        private System.Windows.Forms.ListBox lbMails;
        private System.Windows.Forms.CheckBox cbCompress;
        private System.Windows.Forms.CheckBox cbRunAs;
        private System.Windows.Forms.Panel pnlRunAs;
        private System.Windows.Forms.TextBox tbRunAs;
        private System.Windows.Forms.Button btnSelectRunas;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lblReports;
        private System.Windows.Forms.Button btnAddComputerToManage;
        private System.Windows.Forms.DataGridView dgvReports;
        private System.Windows.Forms.DataGridViewButtonColumn colDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colObjType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReport;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScope;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInputs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileType;
        private System.Windows.Forms.RadioButton rbOneTime;
        private System.Windows.Forms.RadioButton rbDaily;
        private System.Windows.Forms.RadioButton rbWeekly;
        private System.Windows.Forms.RadioButton rbMonthly;
        private System.Windows.Forms.Label lblStartOn;
        private System.Windows.Forms.DateTimePicker dtpStartOn;
        private System.Windows.Forms.Label lblEndOn;
        private System.Windows.Forms.DateTimePicker dtpEndOn;
        private System.Windows.Forms.Label lblRunOn;
        private System.Windows.Forms.DateTimePicker dtpRunOn;
        private System.Windows.Forms.Panel pnlTriggerContent;
        private System.Windows.Forms.Panel pnlOneTime;
        private System.Windows.Forms.Label lblOnetime;
        private System.Windows.Forms.DateTimePicker dtpOnetime;
        private System.Windows.Forms.Panel pnlDaily;
        private System.Windows.Forms.Label lblRecurDaily;
        private System.Windows.Forms.NumericUpDown nudRecurDaysfrDay;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.Panel pnlWeekly;
        private System.Windows.Forms.Label lblRecurWeekly;
        private System.Windows.Forms.NumericUpDown nudRecurdaysfrWeekly;
        private System.Windows.Forms.Label lblWeeks;
        private System.Windows.Forms.CheckedListBox chklstbxWeekly;
        private System.Windows.Forms.Panel pnlMonthly;
        private System.Windows.Forms.CheckedListBox chklstbxMonthlyWeeks;
        private System.Windows.Forms.Label lblMonths;
        private System.Windows.Forms.TextBox tbMonthMonthly;
        private System.Windows.Forms.RadioButton rdobDay;
        private System.Windows.Forms.TextBox tbDayMonthly;
        private System.Windows.Forms.RadioButton rdobtnOn;
        private System.Windows.Forms.TextBox tbOnEnumMonthly;
        private System.Windows.Forms.TextBox tbOnWeekDaysMonthly;
        private System.Windows.Forms.CheckedListBox chklstbxMonthly;
        private System.Windows.Forms.CheckedListBox chklstbxMonthDays;
        private System.Windows.Forms.CheckedListBox chklstbxWeekDayOn;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblmustPopMail;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ContextMenuStrip cmsDropDown;
    }
}
