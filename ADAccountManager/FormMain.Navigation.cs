/*
 * Switches the main window's content area between pages such as home, management, configuration,
 * reports, schedules, licences and help. The home, management, configuration and schedule handlers
 * each start with ClearPanel, which hides every child of pnlContent and blanks both message
 * labels. If the page's cached control exists, the handler shows it again. If not, the handler
 * stores the page's builder in clickOption and starts bgwMain through InvokeBgWorker. The public
 * Show…Panel methods first record the requested sub-page, object type, action or filter in
 * instance fields and then check the matching radio button, so the builders read those fields when
 * they run. Reports, schedules, licences and help are Forms embedded as child controls, not
 * UserControls.
 */
namespace ADAccountManager
{
    using CommonLibrary;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using HelperUtil;

    public partial class FormMain : FormBase
    {
        #region controls

        private TableLayoutPanel tableLayoutPanel1;
        private Panel pnlHeader;
        private RadioButton rbRegister;
        private RadioButton rbReports;
        private RadioButton rbMgmt;
        private RadioButton rbConfig;
        private RadioButton rbHome;
        private Panel pnlContent;
        private BackgroundWorker bgwMain;
        private ImageList ilMainMenu;
        private BindingNavigator bnTopRight;
        private ToolStripLabel tslLicStatus;
        private ToolStripLabel toolStripLabel1;
        private ToolStripDropDownButton tsddbTheme;
        private ToolStripMenuItem redToolStripMenuItem1;
        private ToolStripMenuItem grayToolStripMenuItem1;
        private ToolStripMenuItem blueToolStripMenuItem1;
        private ToolStripMenuItem greenToolStripMenuItem1;
        private ToolStripButton tsbAbout;
        private ToolStripDropDownButton tsddbDomains;
        private BackgroundWorker bgwLoad;
        private ToolStripLabel toolStripLabel2;
        private BackgroundWorker bgwUpdateChecker;
        private RadioButton rbSchedule;
        private RadioButton rbHelp;
        private Label lblHeadSplit;
        private Label lblMsg2;
        private LinkLabel lnkWebsite;
        private Label lblMsg1;
        #endregion

        #region vars
        private UCHome ucHome;
        private FormReport ucReport;
        private FormSchedules formSchedules;
        private UCMainMgmtPanel ucMgmt;
        private UCMainConfig ucConfig;
        private FormRegisteredLicenses formLics;
        private FormHelp formHelp;

        /// <summary>
        /// Static, so one pair of message delegates is shared by every FormMain instance and by any
        /// code holding the type; tests assign them directly to capture messages.
        /// </summary>
        public static Message1 DisplayMessage1, DisplayMessage2;

        public string SetResultText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {               
            }
        }

        /// <summary>
        /// Set by ShowMgmtPanel so that rbMgmt_CheckedChanged rebuilds an existing management panel
        /// with the requested index instead of just showing it again; cleared at the end of every
        /// checked management selection.
        /// </summary>
        private bool showMgmtWithIndex = false;

        /// <summary>
        /// -1 means the default management panel, and 2 picks the constructor that also takes
        /// adAction. Nothing here resets it, so a later rebuild reuses the last requested index.
        /// </summary>
        private int mgmtIndex = -1;
        
        /// <summary>
        /// Chooses the filtered FormReport constructor in ClickReports; cleared after each report
        /// build, so only the first build after ShowReportPanel(objType, filter) is filtered.
        /// </summary>
        private bool reportSelected = false;

        /// <summary>
        /// Passed to UCMainConfig only when the configuration page is first built; while ucConfig
        /// is cached, changing it has no visible effect.
        /// </summary>
        private int configIndex = 0;
        
        private bool reportSelectedHome = false;

        private ObjectType objType = ObjectType.Undefined;
        private ADAction adAction = ADAction.Undefined;

        private CommonLibrary.AvailableFilters filter = 
            CommonLibrary.AvailableFilters.Undefined;

        private delegate void DelClickedOption();
        /// <summary>
        /// Builder for the page being opened, replaced just before each bgwMain start, so it names
        /// the most recent page request.
        /// </summary>
        DelClickedOption clickOption;

        private bool refreshNeeded = false;

        private FormProgress formProgress;

        /// <summary>
        /// Guards the home page: while false, rbHome_CheckedChanged unchecks itself and shows
        /// nothing.
        /// </summary>
        private bool workLoaded = false;

        private bool isFirstLoad = true;

        public static bool GlobalChangesApplicable = true;
        
        #endregion

        #region methods
        /// <summary>
        /// Stores the index, type and action, then checks rbMgmt; the resulting CheckedChanged
        /// either rebuilds a cached panel or queues ClickMgmt. Example: ShowMgmtPanel(2, type,
        /// action) makes ClickMgmt use the three-argument constructor. CheckedChanged fires only
        /// when the value changes, so with rbMgmt already checked the request sits in the fields
        /// until the next selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowMgmtPanel(int mgmtIndex, CommonLibrary.ObjectType objType, CommonLibrary.ADAction adAction)
        {
            this.mgmtIndex = mgmtIndex;

            this.objType = objType;
            this.adAction = adAction;
            this.showMgmtWithIndex = true;
            rbMgmt.Checked = true;
        }

        /// <summary>
        /// Stores the type and filter and sets reportSelected so the next ClickReports builds the
        /// filtered FormReport, then selects the reports page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowReportPanel(ObjectType objType, CommonLibrary.AvailableFilters filter)
        {
            this.objType = objType;
            this.filter = filter;
            this.reportSelected = true;
            this.reportSelectedHome = true;

            rbReports.Checked = true;
        }

        /// <summary>
        /// Selects the reports page with whatever report state is already stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowReportPanel()
        {
            rbReports.Checked = true;
        }

        /// <summary>
        /// The index matters only for the first build of ucConfig, since an existing configuration
        /// panel is just made visible again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowConfigPanel(int configIndex)
        {
            this.configIndex = configIndex;
            rbConfig.Checked = true;
        }

        private string loadErrMessage = "";
        private List<string> domains = new List<string>();

        public LicStatus licStatus;
        public string licMessage;

        /// <summary>
        /// Hides rather than removes the pages, so cached pages keep their state between
        /// selections. Off the UI thread, each change goes through InvokeIfRequired; on it, the
        /// controls are set directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearPanel()
        {
            if (this.pnlContent.InvokeRequired)
            {
                foreach (Control ctrl in this.pnlContent.Controls)
                    ctrl.InvokeIfRequired(c => c.Visible = false);
                
                this.InvokeIfRequired(x => {
                    lblMsg1.Text = string.Empty; lblMsg2.Text = string.Empty;
                });
            }
            else
            {            
                foreach (Control ctrl in this.pnlContent.Controls)
                    ctrl.Visible = false;
                
                this.lblMsg1.Text = string.Empty; this.lblMsg2.Text = string.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClickMgmt()
        {
            // Example: index -1 gives the parameterless panel, 2 adds adAction to the constructor,
            // and any other index passes only the index and object type.
            if (this.mgmtIndex != -1)
                ucMgmt = this.mgmtIndex != 2 ? new UCMainMgmtPanel(this.mgmtIndex, this.objType) :
                    new UCMainMgmtPanel(this.mgmtIndex, this.objType, this.adAction);
            else
                ucMgmt = new UCMainMgmtPanel();

            // Docked before it is added so it fills pnlContent at once.
            ucMgmt.Dock = DockStyle.Fill;

            pnlContent.Controls.Add(ucMgmt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClickConfig()
        {
            ucConfig = new UCMainConfig(this.configIndex);
            ucConfig.Dock = DockStyle.Fill;

            pnlContent.Controls.Add(ucConfig);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClickReports()
        {
            ucReport = this.reportSelected == false ? new FormReport() :
                new FormReport(objType, filter);
            
            ucReport.FormBorderStyle = FormBorderStyle.None;

            // A Form must stop being top-level before it can be added to another control's
            // Controls; otherwise WinForms throws.
            ucReport.TopLevel = false;

            ucReport.Dock = DockStyle.Fill;
                        
            this.pnlContent.Controls.Add(ucReport);

            // An embedded Form stays hidden until Show is called.
            ucReport.Show();

            // Reset so later report builds use the plain constructor unless
            // ShowReportPanel(objType, filter) asks again.
            this.reportSelected = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClickHome()
        {
            ucHome = new UCHome();
            ucHome.Dock = DockStyle.Fill;

            this.pnlContent.Controls.Add(ucHome);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClickSchedules()
        {
            // Built like the report page: borderless, non-top-level, docked, added and then shown.
            formSchedules = new FormSchedules();
            formSchedules.FormBorderStyle = FormBorderStyle.None;

            formSchedules.TopLevel = false;

            formSchedules.Dock = DockStyle.Fill;

            this.pnlContent.Controls.Add(formSchedules);

            formSchedules.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClickLicense()
        {
            formLics = new FormRegisteredLicenses();
            formLics.FormBorderStyle = FormBorderStyle.None;

            formLics.TopLevel = false;
            formLics.Dock = DockStyle.Fill;
            
            this.pnlContent.Controls.Add(formLics);

            formLics.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClickHelp()
        {
            formHelp = new FormHelp();

            formHelp.FormBorderStyle = FormBorderStyle.None;

            formHelp.TopLevel = false;
            formHelp.Dock = DockStyle.Fill;
            
            this.pnlContent.Controls.Add(formHelp);

            formHelp.Show();
        }
                
        /// <summary>
        /// Dims the window to 93% opacity and disables it, so no other page can be picked while a
        /// builder is pending. If bgwMain is already busy, no second run starts, even though
        /// clickOption already holds the newer builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InvokeBgWorker()
        {
            this.Opacity = 0.93;
            this.Enabled = false;

            if (!this.bgwMain.IsBusy)
                this.bgwMain.RunWorkerAsync();
        }

        #endregion

        #region eventhandlers
        /// <summary>
        /// Runs on both checking and unchecking; only the newly checked button acts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbHome_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            
            if (rb.Checked)
            {
                if (!this.workLoaded)
                {
                    // Unchecking raises CheckedChanged again with Checked false, which the outer
                    // test ignores.
                    rbHome.Checked = false;
                    return;
                }

                this.ClearPanel();

                // A cached home page has its saved messages applied again, because ClearPanel has
                // just blanked the labels.
                if(ucHome != null)
                {
                    ucHome.Visible = true;
                    this.SetMessage1(ucHome.Message1);
                    this.SetMessage2(ucHome.Message2);
                }
                else
                {
                    this.clickOption = new DelClickedOption(ClickHome);

                    this.InvokeBgWorker();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbMgmt_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;

            if (rb.Checked)
            {
                this.ClearPanel();

                if (ucMgmt != null)
                {
                    ucMgmt.Visible = true;

                    // A requested index replaces the cached panel at once through ClickMgmt,
                    // without bgwMain; Dispose also takes the old panel out of pnlContent.
                    if (this.showMgmtWithIndex)
                    {
                        ucMgmt.Dispose();
                        this.ClickMgmt();
                    }
                }
                else
                {
                    this.clickOption = new DelClickedOption(ClickMgmt);

                    this.InvokeBgWorker();
                }

                // Cleared on both branches; a queued ClickMgmt reads mgmtIndex rather than this
                // flag, so the request still applies.
                this.showMgmtWithIndex = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbConfig_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;

            if (rb.Checked)
            {
                this.ClearPanel();

                // An existing configuration panel is shown as it was left; configIndex is not
                // applied again.
                if (ucConfig != null)
                {
                    ucConfig.Visible = true;
                }
                else
                {
                    this.clickOption = new DelClickedOption(ClickConfig);

                    this.InvokeBgWorker();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbSchedule_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;

            if (rb.Checked)
            {                
                this.ClearPanel();

                if (this.formSchedules != null)
                {
                    formSchedules.Visible = true;
                }
                else
                {
                    this.clickOption = new DelClickedOption(ClickSchedules);

                    this.InvokeBgWorker();
                }
            }
        }
        #endregion
    }
}
