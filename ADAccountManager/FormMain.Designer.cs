using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using CommonLibrary;

using System.Collections.Generic;

using System.Data.OleDb;
using System.Data.SqlClient;
using System.DirectoryServices;
using System.Security.Cryptography.X509Certificates;
using System.Security;


namespace ADAccountManager
{
    public partial class FormMain : FormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.bgwMain = new System.ComponentModel.BackgroundWorker();
            this.ilMainMenu = new System.Windows.Forms.ImageList(this.components);
            this.bgwLoad = new System.ComponentModel.BackgroundWorker();
            this.bgwUpdateChecker = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMsg2 = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.rbHelp = new System.Windows.Forms.RadioButton();
            this.rbSchedule = new System.Windows.Forms.RadioButton();
            this.bnTopRight = new System.Windows.Forms.BindingNavigator(this.components);
            this.tslLicStatus = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsddbDomains = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddbTheme = new System.Windows.Forms.ToolStripDropDownButton();
            this.redToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.grayToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.greenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbAbout = new System.Windows.Forms.ToolStripButton();
            this.rbRegister = new System.Windows.Forms.RadioButton();
            this.rbReports = new System.Windows.Forms.RadioButton();
            this.rbMgmt = new System.Windows.Forms.RadioButton();
            this.rbConfig = new System.Windows.Forms.RadioButton();
            this.rbHome = new System.Windows.Forms.RadioButton();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblHeadSplit = new System.Windows.Forms.Label();
            this.lnkWebsite = new System.Windows.Forms.LinkLabel();
            this.lblMsg1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnTopRight)).BeginInit();
            this.bnTopRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // bgwMain
            // 
            this.bgwMain.WorkerReportsProgress = true;
            this.bgwMain.WorkerSupportsCancellation = true;
            this.bgwMain.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwMain_DoWork);
            this.bgwMain.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwMain_RunWorkerCompleted);
            // 
            // ilMainMenu
            // 
            this.ilMainMenu.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilMainMenu.ImageSize = new System.Drawing.Size(16, 16);
            this.ilMainMenu.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // bgwLoad
            // 
            this.bgwLoad.WorkerReportsProgress = true;
            this.bgwLoad.WorkerSupportsCancellation = true;
            this.bgwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoad_DoWork);
            this.bgwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoad_RunWorkerCompleted);
            // 
            // bgwUpdateChecker
            // 
            this.bgwUpdateChecker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUpdateChecker_DoWork);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.Controls.Add(this.lblMsg2, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlHeader, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlContent, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblHeadSplit, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lnkWebsite, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblMsg1, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1184, 385);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblMsg2
            // 
            this.lblMsg2.AutoEllipsis = true;
            this.lblMsg2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsg2.Location = new System.Drawing.Point(769, 370);
            this.lblMsg2.Margin = new System.Windows.Forms.Padding(0);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new System.Drawing.Size(415, 15);
            this.lblMsg2.TabIndex = 5;
            this.lblMsg2.Tag = "0";
            this.lblMsg2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.pnlHeader, 3);
            this.pnlHeader.Controls.Add(this.rbHelp);
            this.pnlHeader.Controls.Add(this.rbSchedule);
            this.pnlHeader.Controls.Add(this.bnTopRight);
            this.pnlHeader.Controls.Add(this.rbRegister);
            this.pnlHeader.Controls.Add(this.rbReports);
            this.pnlHeader.Controls.Add(this.rbMgmt);
            this.pnlHeader.Controls.Add(this.rbConfig);
            this.pnlHeader.Controls.Add(this.rbHome);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1184, 30);
            this.pnlHeader.TabIndex = 0;
            this.pnlHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHeader_Paint);
            // 
            // rbHelp
            // 
            this.rbHelp.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbHelp.AutoSize = true;
            this.rbHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbHelp.Image = global::ADAccountManager.Properties.Resources.TopMetu_Help;
            this.rbHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbHelp.Location = new System.Drawing.Point(659, 0);
            this.rbHelp.Margin = new System.Windows.Forms.Padding(0);
            this.rbHelp.Name = "rbHelp";
            this.rbHelp.Size = new System.Drawing.Size(65, 28);
            this.rbHelp.TabIndex = 7;
            this.rbHelp.TabStop = true;
            this.rbHelp.Text = "Help";
            this.rbHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbHelp.UseVisualStyleBackColor = true;
            this.rbHelp.CheckedChanged += new System.EventHandler(this.rbHelp_CheckedChanged);
            // 
            // rbSchedule
            // 
            this.rbSchedule.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbSchedule.AutoSize = true;
            this.rbSchedule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbSchedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSchedule.Image = global::ADAccountManager.Properties.Resources.TopMenu_Schedule;
            this.rbSchedule.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbSchedule.Location = new System.Drawing.Point(300, 0);
            this.rbSchedule.Margin = new System.Windows.Forms.Padding(0);
            this.rbSchedule.Name = "rbSchedule";
            this.rbSchedule.Size = new System.Drawing.Size(98, 28);
            this.rbSchedule.TabIndex = 6;
            this.rbSchedule.TabStop = true;
            this.rbSchedule.Text = "Scheduler";
            this.rbSchedule.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbSchedule.UseVisualStyleBackColor = true;
            this.rbSchedule.CheckedChanged += new System.EventHandler(this.rbSchedule_CheckedChanged);
            // 
            // bnTopRight
            // 
            this.bnTopRight.AddNewItem = null;
            this.bnTopRight.CountItem = null;
            this.bnTopRight.DeleteItem = null;
            this.bnTopRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.bnTopRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.bnTopRight.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.bnTopRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLicStatus,
            this.toolStripLabel1,
            this.toolStripLabel2,
            this.tsddbDomains,
            this.tsddbTheme,
            this.tsbAbout});
            this.bnTopRight.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.bnTopRight.Location = new System.Drawing.Point(843, 0);
            this.bnTopRight.MoveFirstItem = null;
            this.bnTopRight.MoveLastItem = null;
            this.bnTopRight.MoveNextItem = null;
            this.bnTopRight.MovePreviousItem = null;
            this.bnTopRight.Name = "bnTopRight";
            this.bnTopRight.PositionItem = null;
            this.bnTopRight.Size = new System.Drawing.Size(341, 30);
            this.bnTopRight.TabIndex = 0;
            this.bnTopRight.Text = "bindingNavigator1";
            // 
            // tslLicStatus
            // 
            this.tslLicStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tslLicStatus.ForeColor = System.Drawing.Color.Red;
            this.tslLicStatus.Name = "tslLicStatus";
            this.tslLicStatus.Size = new System.Drawing.Size(77, 27);
            this.tslLicStatus.Text = "License: 0";
            this.tslLicStatus.Click += new System.EventHandler(this.tslLicStatus_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(10, 27);
            this.toolStripLabel1.Text = "|";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(106, 27);
            this.toolStripLabel2.Text = "Theme:";
            // 
            // tsddbDomains
            // 
            this.tsddbDomains.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbDomains.Image = global::ADAccountManager.Properties.Resources.TopMenu_Domains;
            this.tsddbDomains.ImageTransparentColor = System.Drawing.Color.White;
            this.tsddbDomains.Name = "tsddbDomains";
            this.tsddbDomains.Size = new System.Drawing.Size(63, 27);
            this.tsddbDomains.Text = "Domains";
            this.tsddbDomains.ToolTipText = "Select the domain to work with";
            this.tsddbDomains.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsddbDomains_DropDownItemClicked);
            // 
            // tsddbTheme
            // 
            this.tsddbTheme.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbTheme.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.redToolStripMenuItem1,
            this.grayToolStripMenuItem1,
            this.blueToolStripMenuItem1,
            this.greenToolStripMenuItem1});
            this.tsddbTheme.Image = ((System.Drawing.Image)(resources.GetObject("tsddbTheme.Image")));
            this.tsddbTheme.ImageTransparentColor = System.Drawing.Color.White;
            this.tsddbTheme.Name = "tsddbTheme";
            this.tsddbTheme.Size = new System.Drawing.Size(59, 27);
            this.tsddbTheme.Text = "Red";
            this.tsddbTheme.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsddbTheme_DropDownItemClicked);
            // 
            // redToolStripMenuItem1
            // 
            this.redToolStripMenuItem1.Image = global::ADAccountManager.Properties.Resources.TopMetu_Red;
            this.redToolStripMenuItem1.Name = "redToolStripMenuItem1";
            this.redToolStripMenuItem1.Size = new System.Drawing.Size(108, 22);
            this.redToolStripMenuItem1.Text = "Red";
            // 
            // grayToolStripMenuItem1
            // 
            this.grayToolStripMenuItem1.Image = global::ADAccountManager.Properties.Resources.TopMetu_Gray;
            this.grayToolStripMenuItem1.Name = "grayToolStripMenuItem1";
            this.grayToolStripMenuItem1.Size = new System.Drawing.Size(108, 22);
            this.grayToolStripMenuItem1.Text = "Gray";
            // 
            // blueToolStripMenuItem1
            // 
            this.blueToolStripMenuItem1.Image = global::ADAccountManager.Properties.Resources.TopMetu_Blue;
            this.blueToolStripMenuItem1.Name = "blueToolStripMenuItem1";
            this.blueToolStripMenuItem1.Size = new System.Drawing.Size(108, 22);
            this.blueToolStripMenuItem1.Text = "Blue";
            // 
            // greenToolStripMenuItem1
            // 
            this.greenToolStripMenuItem1.Image = global::ADAccountManager.Properties.Resources.TopMetu_Green;
            this.greenToolStripMenuItem1.Name = "greenToolStripMenuItem1";
            this.greenToolStripMenuItem1.Size = new System.Drawing.Size(108, 22);
            this.greenToolStripMenuItem1.Text = "Green";
            // 
            // tsbAbout
            // 
            this.tsbAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAbout.Image = global::ADAccountManager.Properties.Resources.TopMenu_About;
            this.tsbAbout.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbAbout.Name = "tsbAbout";
            this.tsbAbout.Size = new System.Drawing.Size(23, 27);
            this.tsbAbout.Text = "About";
            this.tsbAbout.Click += new System.EventHandler(this.tsbAbout_Click);
            // 
            // rbRegister
            // 
            this.rbRegister.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbRegister.AutoSize = true;
            this.rbRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbRegister.Image = global::ADAccountManager.Properties.Resources.TopMenu_Registration;
            this.rbRegister.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbRegister.Location = new System.Drawing.Point(543, 0);
            this.rbRegister.Margin = new System.Windows.Forms.Padding(0);
            this.rbRegister.Name = "rbRegister";
            this.rbRegister.Size = new System.Drawing.Size(107, 28);
            this.rbRegister.TabIndex = 4;
            this.rbRegister.TabStop = true;
            this.rbRegister.Text = "Registration";
            this.rbRegister.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbRegister.UseVisualStyleBackColor = true;
            this.rbRegister.CheckedChanged += new System.EventHandler(this.rbRegister_CheckedChanged);
            // 
            // rbReports
            // 
            this.rbReports.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbReports.AutoSize = true;
            this.rbReports.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbReports.Image = global::ADAccountManager.Properties.Resources.TopMenu_Reports;
            this.rbReports.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbReports.Location = new System.Drawing.Point(90, 0);
            this.rbReports.Margin = new System.Windows.Forms.Padding(0);
            this.rbReports.Name = "rbReports";
            this.rbReports.Size = new System.Drawing.Size(83, 28);
            this.rbReports.TabIndex = 3;
            this.rbReports.TabStop = true;
            this.rbReports.Text = "Reports";
            this.rbReports.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbReports.UseVisualStyleBackColor = true;
            this.rbReports.CheckedChanged += new System.EventHandler(this.rbReports_CheckedChanged);
            // 
            // rbMgmt
            // 
            this.rbMgmt.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbMgmt.AutoSize = true;
            this.rbMgmt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbMgmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbMgmt.Image = global::ADAccountManager.Properties.Resources.TopMenu_Managements;
            this.rbMgmt.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbMgmt.Location = new System.Drawing.Point(185, 0);
            this.rbMgmt.Margin = new System.Windows.Forms.Padding(0);
            this.rbMgmt.Name = "rbMgmt";
            this.rbMgmt.Size = new System.Drawing.Size(105, 28);
            this.rbMgmt.TabIndex = 2;
            this.rbMgmt.TabStop = true;
            this.rbMgmt.Text = "Management";
            this.rbMgmt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbMgmt.UseVisualStyleBackColor = true;
            this.rbMgmt.CheckedChanged += new System.EventHandler(this.rbMgmt_CheckedChanged);
            // 
            // rbConfig
            // 
            this.rbConfig.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbConfig.AutoSize = true;
            this.rbConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbConfig.Image = global::ADAccountManager.Properties.Resources.TopMenu_Configuration;
            this.rbConfig.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbConfig.Location = new System.Drawing.Point(409, 0);
            this.rbConfig.Margin = new System.Windows.Forms.Padding(0);
            this.rbConfig.Name = "rbConfig";
            this.rbConfig.Size = new System.Drawing.Size(122, 28);
            this.rbConfig.TabIndex = 1;
            this.rbConfig.TabStop = true;
            this.rbConfig.Text = "Configurations";
            this.rbConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbConfig.UseVisualStyleBackColor = true;
            this.rbConfig.CheckedChanged += new System.EventHandler(this.rbConfig_CheckedChanged);
            // 
            // rbHome
            // 
            this.rbHome.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbHome.AutoSize = true;
            this.rbHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbHome.Image = global::ADAccountManager.Properties.Resources.TopMenu_Home;
            this.rbHome.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbHome.Location = new System.Drawing.Point(6, 0);
            this.rbHome.Margin = new System.Windows.Forms.Padding(0);
            this.rbHome.Name = "rbHome";
            this.rbHome.Size = new System.Drawing.Size(71, 28);
            this.rbHome.TabIndex = 0;
            this.rbHome.TabStop = true;
            this.rbHome.Text = "Home";
            this.rbHome.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbHome.UseVisualStyleBackColor = true;
            this.rbHome.CheckedChanged += new System.EventHandler(this.rbHome_CheckedChanged);
            // 
            // pnlContent
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 35);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(1184, 335);
            this.pnlContent.TabIndex = 1;
            // 
            // lblHeadSplit
            // 
            this.lblHeadSplit.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblHeadSplit, 3);
            this.lblHeadSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeadSplit.Location = new System.Drawing.Point(0, 30);
            this.lblHeadSplit.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeadSplit.Name = "lblHeadSplit";
            this.lblHeadSplit.Size = new System.Drawing.Size(1184, 5);
            this.lblHeadSplit.TabIndex = 2;
            this.lblHeadSplit.Tag = "0";
            // 
            // lnkWebsite
            // 
            this.lnkWebsite.AutoSize = true;
            this.lnkWebsite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkWebsite.Location = new System.Drawing.Point(0, 370);
            this.lnkWebsite.Margin = new System.Windows.Forms.Padding(0);
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.Size = new System.Drawing.Size(355, 15);
            this.lnkWebsite.TabIndex = 3;
            this.lnkWebsite.TabStop = true;
            this.lnkWebsite.Tag = "0";
            this.lnkWebsite.Text = "Visit www.admanager.example for more information";
            this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebsite_LinkClicked);
            // 
            // lblMsg1
            // 
            this.lblMsg1.AutoEllipsis = true;
            this.lblMsg1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsg1.Location = new System.Drawing.Point(355, 370);
            this.lblMsg1.Margin = new System.Windows.Forms.Padding(0);
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Size = new System.Drawing.Size(414, 15);
            this.lblMsg1.TabIndex = 4;
            this.lblMsg1.Tag = "0";
            this.lblMsg1.Text = "Ready";
            this.lblMsg1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 385);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(793, 412);
            this.Name = "FormMain";
            this.Text = "AD Account Manager";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bnTopRight)).EndInit();
            this.bnTopRight.ResumeLayout(false);
            this.bnTopRight.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
