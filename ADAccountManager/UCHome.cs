using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CommonLibrary;
using System.ComponentModel;

namespace ADAccountManager
{
    public partial class UCHome : UserControl
    {
        #region variables declaration
        private bool chartLoaded;

        public string Message1;
        public string Message2;
        #endregion 

        #region constructor

        /// <summary>
        /// Constructor of the class UCHome
        /// </summary>
        public UCHome()
        {
            InitializeComponent();
            Message1 = string.Empty;
            Message2 = string.Empty;
        }

        #endregion

        #region delegates

        /// <summary>
        /// updates chart(s) on the main UI thread
        /// </summary>
        /// <param name="data"></param>
        private void LoadChart(DashBoardData data)
        {
            this.Invoke(new EventHandler((a, b) => {
                Chart chart = this.tlpDashboard.Controls[data.ObjType.ToString()] as Chart;
                if (null == chart) return;

                chart.Series.Clear();
                chart.Titles.Clear();
                chart.Palette = ChartColorPalette.Fire;
                chart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                chart.ChartAreas[0].AxisY.MajorGrid.Enabled = false;

                Series series = new Series();
                series.Name = data.Title;
                series.IsVisibleInLegend = false;
                series.ChartType = SeriesChartType.Column;

                chart.Legends[0].LegendStyle = LegendStyle.Row;
                chart.Titles.Add(new Title(data.Title));
                chart.Titles[0].Font = new Font(this.Font, FontStyle.Bold);
                chart.Titles[0].ForeColor = FormBase.themeManager.LabelHeaderForeColor;
                chart.Titles[0].BackGradientStyle = GradientStyle.TopBottom;
                chart.Titles[0].BackImageAlignment = ChartImageAlignmentStyle.Left;
                chart.Titles[0].BackImageWrapMode = ChartImageWrapMode.Unscaled;
                series.Label = data.Title;
                chart.Series.Add(series);

                chart.ChartAreas[0].AxisX.LineColor = Color.LightGray;
                chart.ChartAreas[0].AxisY.LineColor = Color.LightGray;
                chart.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.Gray;
                chart.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.Gray;
                chart.ChartAreas[0].AxisY.LineDashStyle = ChartDashStyle.Dash;

                //Get all the values from dictionary along with respective labels(key)
                foreach (KeyValuePair<string, int> keyValuePair in data.Values)
                {
                    DataPoint point = series.Points.Add(keyValuePair.Value);
                    point.AxisLabel = keyValuePair.Key;
                    point.LegendText = keyValuePair.Key;
                    point.Label = keyValuePair.Value.ToString();
                    point.IsVisibleInLegend = true;
                }

                for (int i = 0; i < series.Points.Count; i++)
                {
                    series.Points[i].Color = (FormBase.themeManager.ChartPoints[i] as Color?).Value;
                }
            }));
        }

        /// <summary>
        /// Setup and load 2-col table with wide buttons on quick links panel
        /// </summary>
        private void LoadQuickLinks()
        {
            TableLayoutPanel t = new TableLayoutPanel();
            t.Dock = DockStyle.Fill;
            t.RowStyles.Add(new RowStyle(SizeType.Percent,50));
            t.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66F));
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66F));
            t.Controls.Add(GetQuickLinkButton(0, "createusericon", "Create AD User"), 0, 0);
            t.Controls.Add(GetQuickLinkButton(1, "creategroupicon", "Create AD Group"), 1, 0);
            t.Controls.Add(GetQuickLinkButton(2, "createcontacticon", "Create AD Contact"), 0, 1);
            t.Controls.Add(GetQuickLinkButton(3, "oupermissionicon", "OU Permissions"), 1, 1);
            this.tlpQuickLinks.Controls.Add(t, 1, 0);
        }

       

        /// <summary>
        /// Provides a button setup with the look-n-feel required for 
        /// Quick Links Work Panel.
        /// </summary>
        /// <param name="index">Index of the source object type</param>
        /// <param name="imageName">Button Image</param>
        /// <param name="text">Button text/label</param>
        /// <returns></returns>
        private Button GetQuickLinkButton(int index, string imageName, string text)
        {
            Button b = new Button();
            b.FlatStyle = FlatStyle.Flat;
            b.Dock = DockStyle.Fill;
            b.Text = text;
            b.FlatAppearance.BorderSize = 0;
            b.FlatAppearance.MouseOverBackColor= Color.Transparent;
            b.Font = new Font(this.Font, FontStyle.Regular);
            b.Tag = index;
            b.Name = imageName;
            b.Image = (Image)ADAccountManager.Properties.Resources.ResourceManager.GetObject(imageName.ToLower()); 
            b.TextImageRelation = TextImageRelation.ImageBeforeText;
            b.Cursor = Cursors.Hand;
            b.MouseEnter += new System.EventHandler(btnNav_MouseHover);
            b.MouseLeave+= new System.EventHandler(btnNav_MouseLeave);
            b.Click+= new EventHandler(btnNav_Click);
            return b;
        }

        /// <summary>
        /// shows the management page that the quick link names.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNav_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;
            int index=(int)b.Tag;

            switch (index)
            {
                case 0:
                    (this.ParentForm as FormMain).ShowMgmtPanel(0, ObjectType.User, ADAction.New);
                    break;
                case 1:
                    (this.ParentForm as FormMain).ShowMgmtPanel(0, ObjectType.Group, ADAction.New);
                    break;
                case 2:
                    (this.ParentForm as FormMain).ShowMgmtPanel(0, ObjectType.Contact, ADAction.New);
                    break;
                case 3:
                    (this.ParentForm as FormMain).ShowMgmtPanel(2, ObjectType.OrganizationalUnit, ADAction.Permissions);
                    break;
            }
        }

        /// <summary>
        /// Intimate all subscribers that component is about to perform some work
        /// which is going to take some time...
        /// </summary>
        /// <param name="progressText"></param>
        private void SetProgress(string progressText)
        {
            this.Invoke(new EventHandler((a, b) => {
                lblInfo.Text = progressText;
            }));
        }

        /// <summary>
        /// Move the mouse out from qquick links menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNav_MouseLeave(object sender, EventArgs e)
        {
            Button b = sender as Button;
            b.Image = (Image)ADAccountManager.Properties.Resources.ResourceManager.GetObject(b.Name.ToLower());
            b.Font=new Font(this.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Move the mouse over to qquick links menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNav_MouseHover(object sender, EventArgs e)
        {
            Button b = sender as Button;
            b.Image = (Image)ADAccountManager.Properties.Resources.ResourceManager.GetObject(string.Format(ADAccountManager.Properties.Settings.Default.ResourceExtensionFormat, b.Name.ToLower()));
            b.Font = new Font(this.Font, FontStyle.Bold);
        }

        #endregion

        #region background worker methods

        /// <summary>
        /// Event handler method for background worker DoWork event
        /// Performs the role of updating the dashboard with most recent results
        /// Executes in the context of a background thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            UpdateDashBoard d = LoadChart;
            DashBoardManager dashMgr = DashBoardManager.GetDashData();
            dashMgr = null == e.Argument ? dashMgr : null;

            this.Invoke(new EventHandler((a, b) =>
            {
                lnkRefreshChat.Enabled = false;
                lblServer.Text = "Connecting...";
            }));

            if (null != dashMgr)
            {
                this.Invoke(new EventHandler((a, b) =>
                {
                    lblInfo.Text = string.Format("Last updated: {0}", dashMgr.LastUpdated);
                }));

                foreach (DashBoardData i in dashMgr.dashData)
                {
                    Message1 = Message1+string.Format("{0} updated, {1} created today.\r\n", (i.ObjType).ToString(), (i.Values.ContainsKey("Today") ? i.Values["Today"] : 0));
                    LoadChart(i);
                }

                //Fetch MsgText
                this.Invoke(new EventHandler(delegate { FormMain.DisplayMessage1(this.Message1); }));
            }
            else
            {
                HelperUtil.DashBoadUpdater.UpdateDashBoard(SetProgress, d);
            }

            //Intimate subscribers that UI has been updated
            chartLoaded = true;

            //Intimate subscribers that background worker has completed
            this.Invoke(new EventHandler((a, b) =>
            {
                lnkRefreshChat.Enabled = true;
            }));

            string connectedServer = HelperUtil.ADUtil.GetConnectedDNS(CurrentSettings.CurrentScope);
            this.Invoke(new EventHandler((a, b) =>
            {
                lblServer.Text = string.Format("Connected to: {0}", connectedServer);
            }));
        }

        #endregion

        #region brace code

        private void UCHome_Load(object sender, EventArgs e)
        {
            this.bgwUpdate.RunWorkerAsync();
            LoadQuickLinks();
        }

        #endregion

        private void lblHeaderReports_Paint(object sender, PaintEventArgs e)
        {
            FormBase.PaintHeaderLabel(sender, e);
        }

        /// <summary>
        /// Event handler called upon the user action to refresh dashboard data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkRefreshChat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!this.bgwUpdate.IsBusy)
                this.bgwUpdate.RunWorkerAsync(true);
        }

        private void User_Paint(object sender, PaintEventArgs e)
        {
            if (!chartLoaded) return;
        }
    }
}
