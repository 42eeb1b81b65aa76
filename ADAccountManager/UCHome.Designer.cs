namespace ADAccountManager
{
    partial class UCHome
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpQuickLinks = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeaderMgmt = new System.Windows.Forms.Label();
            this.lblHeaderReports = new System.Windows.Forms.Label();
            this.pnlStat = new System.Windows.Forms.Panel();
            this.pnlStatRefresh = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lnkRefreshChat = new System.Windows.Forms.LinkLabel();
            this.lblServer = new System.Windows.Forms.Label();
            this.tlpDashboard = new System.Windows.Forms.TableLayoutPanel();
            this.Group = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Computer = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.User = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.bgwUpdate = new System.ComponentModel.BackgroundWorker();
            this.tlpMain.SuspendLayout();
            this.pnlStat.SuspendLayout();
            this.pnlStatRefresh.SuspendLayout();
            this.tlpDashboard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Computer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.User)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tlpQuickLinks, 0, 4);
            this.tlpMain.Controls.Add(this.lblHeaderMgmt, 0, 3);
            this.tlpMain.Controls.Add(this.lblHeaderReports, 0, 0);
            this.tlpMain.Controls.Add(this.pnlStat, 0, 1);
            this.tlpMain.Controls.Add(this.tlpDashboard, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpMain.Size = new System.Drawing.Size(968, 419);
            this.tlpMain.TabIndex = 1;
            // 
            // tlpQuickLinks
            // 
            this.tlpQuickLinks.ColumnCount = 3;
            this.tlpQuickLinks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpQuickLinks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpQuickLinks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpQuickLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpQuickLinks.Location = new System.Drawing.Point(0, 280);
            this.tlpQuickLinks.Margin = new System.Windows.Forms.Padding(0);
            this.tlpQuickLinks.Name = "tlpQuickLinks";
            this.tlpQuickLinks.RowCount = 1;
            this.tlpQuickLinks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpQuickLinks.Size = new System.Drawing.Size(968, 139);
            this.tlpQuickLinks.TabIndex = 13;
            // 
            // lblHeaderMgmt
            // 
            this.lblHeaderMgmt.AutoSize = true;
            this.lblHeaderMgmt.BackColor = System.Drawing.Color.Silver;
            this.lblHeaderMgmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderMgmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderMgmt.Location = new System.Drawing.Point(0, 255);
            this.lblHeaderMgmt.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeaderMgmt.Name = "lblHeaderMgmt";
            this.lblHeaderMgmt.Size = new System.Drawing.Size(968, 25);
            this.lblHeaderMgmt.TabIndex = 2;
            this.lblHeaderMgmt.Text = "Quick Links";
            this.lblHeaderMgmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHeaderMgmt.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHeaderReports_Paint);
            // 
            // lblHeaderReports
            // 
            this.lblHeaderReports.AutoSize = true;
            this.lblHeaderReports.BackColor = System.Drawing.Color.Silver;
            this.lblHeaderReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderReports.Location = new System.Drawing.Point(0, 0);
            this.lblHeaderReports.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeaderReports.Name = "lblHeaderReports";
            this.lblHeaderReports.Size = new System.Drawing.Size(968, 25);
            this.lblHeaderReports.TabIndex = 9;
            this.lblHeaderReports.Text = "Dashboard";
            this.lblHeaderReports.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHeaderReports.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHeaderReports_Paint);
            // 
            // pnlStat
            // 
            this.pnlStat.Controls.Add(this.pnlStatRefresh);
            this.pnlStat.Controls.Add(this.lblServer);
            this.pnlStat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStat.Location = new System.Drawing.Point(0, 25);
            this.pnlStat.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStat.Name = "pnlStat";
            this.pnlStat.Size = new System.Drawing.Size(968, 22);
            this.pnlStat.TabIndex = 10;
            // 
            // pnlStatRefresh
            // 
            this.pnlStatRefresh.Controls.Add(this.lblInfo);
            this.pnlStatRefresh.Controls.Add(this.lnkRefreshChat);
            this.pnlStatRefresh.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlStatRefresh.Location = new System.Drawing.Point(602, 0);
            this.pnlStatRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStatRefresh.Name = "pnlStatRefresh";
            this.pnlStatRefresh.Size = new System.Drawing.Size(366, 22);
            this.pnlStatRefresh.TabIndex = 1;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(4, 6);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(186, 13);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "Loading dashboard...";
            // 
            // lnkRefreshChat
            // 
            this.lnkRefreshChat.Image = global::ADAccountManager.Properties.Resources.refresh;
            this.lnkRefreshChat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRefreshChat.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkRefreshChat.Location = new System.Drawing.Point(247, 0);
            this.lnkRefreshChat.Name = "lnkRefreshChat";
            this.lnkRefreshChat.Size = new System.Drawing.Size(113, 19);
            this.lnkRefreshChat.TabIndex = 0;
            this.lnkRefreshChat.TabStop = true;
            this.lnkRefreshChat.Text = "Refresh";
            this.lnkRefreshChat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkRefreshChat.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRefreshChat_LinkClicked);
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(3, 6);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(139, 13);
            this.lblServer.TabIndex = 0;
            this.lblServer.Text = "Connecting...";
            // 
            // tlpDashboard
            // 
            this.tlpDashboard.ColumnCount = 3;
            this.tlpDashboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpDashboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpDashboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpDashboard.Controls.Add(this.Group, 2, 0);
            this.tlpDashboard.Controls.Add(this.Computer, 1, 0);
            this.tlpDashboard.Controls.Add(this.User, 0, 0);
            this.tlpDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDashboard.Location = new System.Drawing.Point(0, 47);
            this.tlpDashboard.Margin = new System.Windows.Forms.Padding(0);
            this.tlpDashboard.Name = "tlpDashboard";
            this.tlpDashboard.RowCount = 1;
            this.tlpDashboard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDashboard.Size = new System.Drawing.Size(968, 208);
            this.tlpDashboard.TabIndex = 11;
            // 
            // Group
            // 
            chartArea1.Name = "ChartArea1";
            this.Group.ChartAreas.Add(chartArea1);
            this.Group.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.Group.Legends.Add(legend1);
            this.Group.Location = new System.Drawing.Point(647, 3);
            this.Group.Name = "Group";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.Group.Series.Add(series1);
            this.Group.Size = new System.Drawing.Size(318, 202);
            this.Group.TabIndex = 2;
            this.Group.Text = "Group";
            this.Group.Paint += new System.Windows.Forms.PaintEventHandler(this.User_Paint);
            // 
            // Computer
            // 
            chartArea2.Name = "ChartArea1";
            this.Computer.ChartAreas.Add(chartArea2);
            this.Computer.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Name = "Legend1";
            this.Computer.Legends.Add(legend2);
            this.Computer.Location = new System.Drawing.Point(325, 3);
            this.Computer.Name = "Computer";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.Computer.Series.Add(series2);
            this.Computer.Size = new System.Drawing.Size(316, 202);
            this.Computer.TabIndex = 1;
            this.Computer.Text = "Computer";
            this.Computer.Paint += new System.Windows.Forms.PaintEventHandler(this.User_Paint);
            // 
            // User
            // 
            chartArea3.Name = "ChartArea1";
            this.User.ChartAreas.Add(chartArea3);
            this.User.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.Name = "Legend1";
            this.User.Legends.Add(legend3);
            this.User.Location = new System.Drawing.Point(3, 3);
            this.User.Name = "User";
            series3.ChartArea = "ChartArea1";
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            this.User.Series.Add(series3);
            this.User.Size = new System.Drawing.Size(316, 202);
            this.User.TabIndex = 0;
            this.User.Text = "User";
            this.User.Paint += new System.Windows.Forms.PaintEventHandler(this.User_Paint);
            // 
            // bgwUpdate
            // 
            this.bgwUpdate.WorkerReportsProgress = true;
            this.bgwUpdate.WorkerSupportsCancellation = true;
            this.bgwUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUpdate_DoWork);
            // 
            // UCHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpMain);
            this.Name = "UCHome";
            this.Size = new System.Drawing.Size(968, 419);
            this.Load += new System.EventHandler(this.UCHome_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.pnlStat.ResumeLayout(false);
            this.pnlStat.PerformLayout();
            this.pnlStatRefresh.ResumeLayout(false);
            this.pnlStatRefresh.PerformLayout();
            this.tlpDashboard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Computer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.User)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblHeaderMgmt;
        private System.Windows.Forms.Label lblHeaderReports;
        private System.Windows.Forms.Panel pnlStat;
        private System.Windows.Forms.Panel pnlStatRefresh;
        private System.Windows.Forms.LinkLabel lnkRefreshChat;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TableLayoutPanel tlpDashboard;
        private System.Windows.Forms.DataVisualization.Charting.Chart Group;
        private System.Windows.Forms.DataVisualization.Charting.Chart Computer;
        private System.Windows.Forms.DataVisualization.Charting.Chart User;
        private System.ComponentModel.BackgroundWorker bgwUpdate;
        private System.Windows.Forms.TableLayoutPanel tlpQuickLinks;
    }
}
