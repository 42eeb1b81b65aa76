/*
 * Provides a configuration screen with a header row of button-style radio buttons above a content
 * panel, where each button selects one settings page. When a button becomes checked, its handler
 * hides everything in the content panel, creates that button's page the first time it is chosen,
 * and embeds it docked to fill the panel. The page is then kept in a field, so choosing the button
 * again re-shows the same instance with its state intact. The constructor picks the starting page
 * by index, and it does so by setting Checked, which runs the same handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelleTor;
using CommonLibrary;
using System.Diagnostics.CodeAnalysis;

namespace ADAccountManager
{
    public class UCMainConfig : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Cached page instances, one per header button. Each stays null until its button is first
        /// checked, then lives in pnlContent for the rest of this control's lifetime.
        /// </summary>
        private FormScopes formScopes = null;
        private FormSearchSettings formSearch = null;
        private FormMail formMail = null;
        private FormADMgmtSettings formAdMgmt = null;
        private FormMailContent formCreateModifySettings = null;
        private UCPropertiesConfig ucProperties = null;
        private UCMainMacros ucMacros = null;
        private FormReportColumns formCols = null;
        private FormConfigCopyAttrs formCopyAttrs = null;

        #region Constructor for the ConfigMainForm. Receives the configIndex which configuration page should be openned first.
        /// <summary>
        /// Constructor for the ConfigMainForm. Receives the configIndex which configuration page should be openned first.
        /// </summary>
        /// <param name="configIndex"></param>
        public UCMainConfig(int configIndex)
        {
            // This call must come first: it creates the controls and attaches the CheckedChanged
            // handlers. Without it, setting Checked in the switch below would not load a page.
            InitializeComponent();
            FormBase.ApplySecondMenuDesign(pnlHeaderConfig);
            cmsDescription.Renderer = new ASNRenderer();
            // Setting Checked fires the matching CheckedChanged handler, which builds and shows
            // the page. For example, configIndex 3 checks rbCreateModifySettings, whose handler
            // creates FormADMgmtSettings. Any index outside 0 to 7 falls back to the Domains page,
            // and no index selects rbCloneAttrSettings.
            switch (configIndex)
            {
                case 0:
                    rbDomains.Checked = true;
                    break;
                case 1:
                    rbSearch.Checked = true;
                    break;
                case 2:
                    rbSMTP.Checked = true;
                    break;
                case 3:
                    rbCreateModifySettings.Checked = true;
                    break;
                case 4:
                    rbMgmtSettings.Checked = true;
                    break;
                case 5:
                    rbProbConfig.Checked = true;
                    break;
                case 6:
                    rbMacrosConfig.Checked = true;
                    break;
                case 7:
                    rbColumns.Checked = true;
                    break;
                default:
                    rbDomains.Checked = true;
                    break;
            }
            // lblContentSplit fills the 5-pixel row between the header and the content panel, so
            // its colour acts as a divider line.
            lblContentSplit.BackColor = FormBase.themeManager.DataGridViewSelectedCellBackColor;
        }
        #endregion


        #region Method to hide all the components of the UCMainConfig
        /// <summary>
        /// Hides every child of pnlContent, including the page shown last. Pages are never removed
        /// or disposed here, so they keep their edits between switches.
        /// </summary>
        private void HideControls()
        {
            foreach (Control c in pnlContent.Controls)
            {
                c.Visible = false;
            }
        }
        #endregion

        #region Event handler for the rbSearch - responsable to load the SearchSettingsForm in the pnlContent
        /// <summary>
        /// Event handler for the rbSearch - responsable to load the SearchSettingsForm in the pnlContent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbSearch_CheckedChanged(object sender, EventArgs e)
        {
            
            // CheckedChanged fires both on the button that is unchecked and on the one that
            // becomes checked. The Checked test below makes only the newly selected button change
            // the content.
            bool firstTime = false;

            if (rbSearch.Checked)
            {
                HideControls();
                if (formSearch == null)
                {
                    formSearch = new FormSearchSettings();
                    firstTime = true;
                }
                
                if (firstTime)
                {
                    // A Form must have TopLevel set to false before it can be added to another
                    // control's Controls collection, otherwise WinForms rejects the add. Removing
                    // the border and docking to Fill makes it look like an inline panel.
                    formSearch.TopLevel = false;
                    formSearch.Dock = DockStyle.Fill;
                    formSearch.FormBorderStyle = FormBorderStyle.None;
                    pnlContent.Controls.Add(formSearch);
                    formSearch.Show();
                }
                else
                    formSearch.Show();
            }
            
        }
        #endregion

        #region Event handler for the rbSMTP - responsable to load the MailForm in the pnlContent
        /// <summary>
        /// Event handler for the rbSMTP - responsable to load the MailForm in the pnlContent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbSMTP_CheckedChanged(object sender, EventArgs e)
        {
            // Same lazy create-then-embed pattern as the Search page, applied to the SMTP server
            // page held in formMail.
            bool firstTime = false;
            if (rbSMTP.Checked)
            {
                HideControls();
                if (formMail == null)
                {
                    formMail = new FormMail();
                    firstTime = true;
                }

                if (firstTime)
                {
                    formMail.TopLevel = false;
                    formMail.Dock = DockStyle.Fill;
                    formMail.FormBorderStyle = FormBorderStyle.None;
                    pnlContent.Controls.Add(formMail);
                    formMail.Show();
                }
                else
                    formMail.Show();
            }
        }
        #endregion

        #region Event handler for the rbCreateModifySettings - responsable to load the ADMgmtSettingsForm in the pnlContent
        /// <summary>
        /// Event handler for the rbCreateModifySettings - responsable to load the ADMgmtSettingsForm in the pnlContent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbCreateModifySettings_CheckedChanged(object sender, EventArgs e)
        {
            // The Create / Modify Settings button loads FormADMgmtSettings, not the mail content
            // form. Keep this mapping in mind when changing either handler.
            bool firstTime = false;
            if (rbCreateModifySettings.Checked)
            {
                HideControls();
                if (formAdMgmt == null)
                {
                    formAdMgmt = new FormADMgmtSettings();
                    firstTime = true;
                }
                
                if (firstTime)
                {
                    formAdMgmt.TopLevel = false;
                    formAdMgmt.Dock = DockStyle.Fill;
                    formAdMgmt.FormBorderStyle = FormBorderStyle.None;
                    pnlContent.Controls.Add(formAdMgmt);
                    formAdMgmt.Show();
                }
                else
                    formAdMgmt.Show();
            }
        }
        #endregion

        #region Event handler for the rbMgmtSettings - responsable to load the MailContentForm in the pnlContent
        /// <summary>
        /// Event handler for the rbMgmtSettings - responsable to load the MailContentForm in the pnlContent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbMgmtSettings_CheckedChanged(object sender, EventArgs e)
        {
            // The Mail Content button owns the formCreateModifySettings field, which holds a
            // FormMailContent built for ObjectType.User.
            bool firstTime = false;
            if (rbMgmtSettings.Checked)
            {
                HideControls();
                if (formCreateModifySettings == null)
                {
                    formCreateModifySettings = new FormMailContent(ObjectType.User);
                    firstTime = true;
                }

                if (firstTime)
                {
                    formCreateModifySettings.TopLevel = false;
                    formCreateModifySettings.Dock = DockStyle.Fill;
                    formCreateModifySettings.FormBorderStyle = FormBorderStyle.None;
                    pnlContent.Controls.Add(formCreateModifySettings);
                    formCreateModifySettings.Show();
                }
                else
                    formCreateModifySettings.Show();
            }
        }
        #endregion

        #region Event handler for the rbProbConfig - responsable to load the Properties in the pnlContent
        /// <summary>
        /// Event handler for the rbProbConfig - responsable to load the Properties in the pnlContent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbProbConfig_CheckedChanged(object sender, EventArgs e)
        {
            bool firstTime = false;
            if (rbProbConfig.Checked)
            {
                // The Properties page is a user control, so it needs no TopLevel or border
                // changes.
                HideControls();
                if (ucProperties == null)
                {
                    ucProperties = new UCPropertiesConfig();
                    firstTime = true;
                }

                // No Show call is needed on first load, because a newly created control is already
                // visible when added. On later selections HideControls has set it invisible, which
                // is why the else branch calls Show.
                if (firstTime)
                {
                    ucProperties.Dock = DockStyle.Fill;
                    pnlContent.Controls.Add(ucProperties);
                }
                else
                    ucProperties.Show();
            }
        }
        #endregion

        #region Event handler for the rbMacrosConfig - responsable to load the UCMainMacros in the pnlContent
        /// <summary>
        /// Event handler for the rbMacrosConfig - responsable to load the UCMainMacros in the pnlContent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbMacrosConfig_CheckedChanged(object sender, EventArgs e)
        {
            bool firstTime = false;
            if (rbMacrosConfig.Checked)
            {
                // Same pattern as the Properties page: a user control added visible on first use
                // and re-shown afterwards.
                HideControls();
                if (ucMacros == null)
                {
                    ucMacros = new UCMainMacros();
                    firstTime = true;
                }

                if (firstTime)
                {
                    ucMacros.Dock = DockStyle.Fill;
                    pnlContent.Controls.Add(ucMacros);
                }
                else
                    ucMacros.Show();
            }
        }
        #endregion

        #region Event handler for the rbColumns - responsable to load the Report Columns Settings in the pnlContent
        /// <summary>
        /// Event handler for the rbColumns - responsable to load the Report Columns Settings in the pnlContent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbColumns_CheckedChanged(object sender, EventArgs e)
        {
            bool firstTime = false;
            if (rbColumns.Checked)
            {
                // Report Columns is added without the TopLevel and border changes the Form-based
                // pages get.
                HideControls();
                if (formCols == null)
                {
                    formCols = new FormReportColumns();
                    firstTime = true;
                }
                if (firstTime)
                {
                    (this.ParentForm as FormBase).SetControlStyles(formCols);
                    formCols.Dock = DockStyle.Fill;
                    pnlContent.Controls.Add(formCols);
                }
                else
                    formCols.Show();
            }
        }
        #endregion

        #region Event handler for the rbDomains - responsable to load the Domains Form in the pnlContent
        /// <summary>
        /// Event handler for the rbDomains - responsable to load the Domains Form in the pnlContent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbDomains_CheckedChanged(object sender, EventArgs e)
        {
            // Default page: the constructor's default case lands here, as do index 0 and any
            // unrecognised index.
            bool firstTime = false;

            if (rbDomains.Checked)
            {
                HideControls();
                if (formScopes == null)
                {
                    formScopes = new FormScopes();
                    firstTime = true;
                }

                if (firstTime)
                {
                    // Here border and dock are set in a different order than on the other form
                    // pages; both come before the form is added to pnlContent.
                    formScopes.TopLevel = false;
                    formScopes.FormBorderStyle = FormBorderStyle.None;
                    formScopes.Dock = DockStyle.Fill;
                    pnlContent.Controls.Add(formScopes);
                    formScopes.Show();
                }
                else
                    formScopes.Show();
            }

        }
        #endregion

        #region Event handler for the rbCloneAttrSettings - responsable to load the FormConfigCopyAttrs Form in the pnlContent
        /// <summary>
        /// Event handler for the rbCloneAttrSettings - responsable to load the FormConfigCopyAttrs Form in the pnlContent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbCloneAttrSettings_CheckedChanged(object sender, EventArgs e)
        {
            bool firstTime = false;

            // This page can only be reached by clicking its header button, since the constructor
            // has no index for it.
            if (rbCloneAttrSettings.Checked)
            {
                HideControls();
                if (formCopyAttrs == null)
                {
                    // Like the Mail Content page, this form is created for ObjectType.User only.
                    formCopyAttrs = new FormConfigCopyAttrs(ObjectType.User);
                    firstTime = true;
                }

                if (firstTime)
                {
                    formCopyAttrs.TopLevel = false;
                    formCopyAttrs.FormBorderStyle = FormBorderStyle.None;
                    formCopyAttrs.Dock = DockStyle.Fill;
                    pnlContent.Controls.Add(formCopyAttrs);
                    formCopyAttrs.Show();
                }
                else
                    formCopyAttrs.Show();
            }

        }
        #endregion

        #region Dispose(bool disposing)
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns designer-created items such as cmsDescription. The cached pages live
            // in pnlContent, so base.Dispose releases them as child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Container passed to the ContextMenuStrip constructor, so disposing it disposes
        /// cmsDescription.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Single-column layout with three rows: a 23-pixel header, a 5-pixel divider, and a
        /// content row that takes the remaining height.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlHeaderConfig;
        private System.Windows.Forms.RadioButton rbSearch;
        private System.Windows.Forms.RadioButton rbCreateModifySettings;
        private System.Windows.Forms.RadioButton rbSMTP;
        /// <summary>
        /// Has no designer children; its children are only the pages the CheckedChanged handlers
        /// add.
        /// </summary>
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.RadioButton rbMacrosConfig;
        private System.Windows.Forms.RadioButton rbProbConfig;
        private System.Windows.Forms.RadioButton rbMgmtSettings;
        private System.Windows.Forms.RadioButton rbColumns;
        private System.Windows.Forms.RadioButton rbDomains;
        private System.Windows.Forms.Label lblContentSplit;
        /// <summary>
        /// Its CheckedChanged handler is wired like the others, but its button is placed last at x
        /// 1128 and its TabIndex is 12, the highest in the header.
        /// </summary>
        private System.Windows.Forms.RadioButton rbCloneAttrSettings;
        /// <summary>
        /// Gets its renderer in the constructor after InitializeComponent runs.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsDescription;

        /// <summary> 
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHeaderConfig = new System.Windows.Forms.Panel();
            this.rbCloneAttrSettings = new System.Windows.Forms.RadioButton();
            this.rbDomains = new System.Windows.Forms.RadioButton();
            this.rbColumns = new System.Windows.Forms.RadioButton();
            this.rbMacrosConfig = new System.Windows.Forms.RadioButton();
            this.rbProbConfig = new System.Windows.Forms.RadioButton();
            this.rbMgmtSettings = new System.Windows.Forms.RadioButton();
            this.rbCreateModifySettings = new System.Windows.Forms.RadioButton();
            this.rbSMTP = new System.Windows.Forms.RadioButton();
            this.rbSearch = new System.Windows.Forms.RadioButton();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblContentSplit = new System.Windows.Forms.Label();
            this.cmsDescription = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlHeaderConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlHeaderConfig, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlContent, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblContentSplit, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1298, 414);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlHeaderConfig
            // 
            this.pnlHeaderConfig.Controls.Add(this.rbCloneAttrSettings);
            this.pnlHeaderConfig.Controls.Add(this.rbDomains);
            this.pnlHeaderConfig.Controls.Add(this.rbColumns);
            this.pnlHeaderConfig.Controls.Add(this.rbMacrosConfig);
            this.pnlHeaderConfig.Controls.Add(this.rbProbConfig);
            this.pnlHeaderConfig.Controls.Add(this.rbMgmtSettings);
            this.pnlHeaderConfig.Controls.Add(this.rbCreateModifySettings);
            this.pnlHeaderConfig.Controls.Add(this.rbSMTP);
            this.pnlHeaderConfig.Controls.Add(this.rbSearch);
            this.pnlHeaderConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeaderConfig.Location = new System.Drawing.Point(0, 0);
            this.pnlHeaderConfig.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeaderConfig.Name = "";
            this.pnlHeaderConfig.Size = new System.Drawing.Size(1298, 23);
            this.pnlHeaderConfig.TabIndex = 0;
            this.pnlHeaderConfig.Tag = "";
            // 
            // rbCloneAttrSettings
            // 
            this.rbCloneAttrSettings.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbCloneAttrSettings.AutoSize = true;
            this.rbCloneAttrSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbCloneAttrSettings.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCloneAttrSettings.Location = new System.Drawing.Point(1128, 0);
            this.rbCloneAttrSettings.Margin = new System.Windows.Forms.Padding(0);
            this.rbCloneAttrSettings.Name = "";
            this.rbCloneAttrSettings.Size = new System.Drawing.Size(146, 25);
            this.rbCloneAttrSettings.TabIndex = 12;
            this.rbCloneAttrSettings.TabStop = true;
            this.rbCloneAttrSettings.Text = "Clone Attributes";
            this.rbCloneAttrSettings.UseVisualStyleBackColor = true;
            this.rbCloneAttrSettings.CheckedChanged += new System.EventHandler(this.rbCloneAttrSettings_CheckedChanged);
            // 
            // rbDomains
            // 
            this.rbDomains.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbDomains.AutoSize = true;
            this.rbDomains.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbDomains.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDomains.Location = new System.Drawing.Point(0, 0);
            this.rbDomains.Margin = new System.Windows.Forms.Padding(0);
            this.rbDomains.Name = "";
            this.rbDomains.Size = new System.Drawing.Size(116, 25);
            this.rbDomains.TabIndex = 11;
            this.rbDomains.TabStop = true;
            this.rbDomains.Text = "Domains";
            this.rbDomains.UseVisualStyleBackColor = true;
            this.rbDomains.CheckedChanged += new System.EventHandler(this.rbDomains_CheckedChanged);
            // 
            // rbColumns
            // 
            this.rbColumns.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbColumns.AutoSize = true;
            this.rbColumns.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbColumns.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbColumns.Location = new System.Drawing.Point(966, 0);
            this.rbColumns.Margin = new System.Windows.Forms.Padding(0);
            this.rbColumns.Name = "";
            this.rbColumns.Size = new System.Drawing.Size(156, 25);
            this.rbColumns.TabIndex = 10;
            this.rbColumns.TabStop = true;
            this.rbColumns.Text = "Report Columns";
            this.rbColumns.UseVisualStyleBackColor = true;
            this.rbColumns.CheckedChanged += new System.EventHandler(this.rbColumns_CheckedChanged);
            // 
            // rbMacrosConfig
            // 
            this.rbMacrosConfig.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbMacrosConfig.AutoSize = true;
            this.rbMacrosConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbMacrosConfig.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbMacrosConfig.Location = new System.Drawing.Point(846, 0);
            this.rbMacrosConfig.Margin = new System.Windows.Forms.Padding(0);
            this.rbMacrosConfig.Name = "";
            this.rbMacrosConfig.Size = new System.Drawing.Size(118, 25);
            this.rbMacrosConfig.TabIndex = 9;
            this.rbMacrosConfig.TabStop = true;
            this.rbMacrosConfig.Text = "Macros";
            this.rbMacrosConfig.UseVisualStyleBackColor = true;
            this.rbMacrosConfig.CheckedChanged += new System.EventHandler(this.rbMacrosConfig_CheckedChanged);
            // 
            // rbProbConfig
            // 
            this.rbProbConfig.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbProbConfig.AutoSize = true;
            this.rbProbConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbProbConfig.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbProbConfig.Location = new System.Drawing.Point(709, 0);
            this.rbProbConfig.Margin = new System.Windows.Forms.Padding(0);
            this.rbProbConfig.Name = "";
            this.rbProbConfig.Size = new System.Drawing.Size(134, 25);
            this.rbProbConfig.TabIndex = 8;
            this.rbProbConfig.TabStop = true;
            this.rbProbConfig.Text = "Properties";
            this.rbProbConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbProbConfig.UseVisualStyleBackColor = true;
            this.rbProbConfig.CheckedChanged += new System.EventHandler(this.rbProbConfig_CheckedChanged);
            // 
            // rbMgmtSettings
            // 
            this.rbMgmtSettings.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbMgmtSettings.AutoSize = true;
            this.rbMgmtSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbMgmtSettings.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbMgmtSettings.Location = new System.Drawing.Point(587, 0);
            this.rbMgmtSettings.Margin = new System.Windows.Forms.Padding(0);
            this.rbMgmtSettings.Name = "";
            this.rbMgmtSettings.Size = new System.Drawing.Size(120, 25);
            this.rbMgmtSettings.TabIndex = 7;
            this.rbMgmtSettings.TabStop = true;
            this.rbMgmtSettings.Text = "Mail Content";
            this.rbMgmtSettings.UseVisualStyleBackColor = true;
            this.rbMgmtSettings.CheckedChanged += new System.EventHandler(this.rbMgmtSettings_CheckedChanged);
            // 
            // rbCreateModifySettings
            // 
            this.rbCreateModifySettings.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbCreateModifySettings.AutoSize = true;
            this.rbCreateModifySettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbCreateModifySettings.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCreateModifySettings.Location = new System.Drawing.Point(334, 0);
            this.rbCreateModifySettings.Margin = new System.Windows.Forms.Padding(0);
            this.rbCreateModifySettings.Name = "";
            this.rbCreateModifySettings.Size = new System.Drawing.Size(250, 25);
            this.rbCreateModifySettings.TabIndex = 6;
            this.rbCreateModifySettings.TabStop = true;
            this.rbCreateModifySettings.Text = "Create / Modify Settings";
            this.rbCreateModifySettings.UseVisualStyleBackColor = true;
            this.rbCreateModifySettings.CheckedChanged += new System.EventHandler(this.rbCreateModifySettings_CheckedChanged);
            // 
            // rbSMTP
            // 
            this.rbSMTP.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbSMTP.AutoSize = true;
            this.rbSMTP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbSMTP.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSMTP.Location = new System.Drawing.Point(230, 0);
            this.rbSMTP.Margin = new System.Windows.Forms.Padding(0);
            this.rbSMTP.Name = "";
            this.rbSMTP.Size = new System.Drawing.Size(101, 25);
            this.rbSMTP.TabIndex = 5;
            this.rbSMTP.TabStop = true;
            this.rbSMTP.Text = "SMTP Server";
            this.rbSMTP.UseVisualStyleBackColor = true;
            this.rbSMTP.CheckedChanged += new System.EventHandler(this.rbSMTP_CheckedChanged);
            // 
            // rbSearch
            // 
            this.rbSearch.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbSearch.AutoSize = true;
            this.rbSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbSearch.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSearch.Location = new System.Drawing.Point(120, 0);
            this.rbSearch.Margin = new System.Windows.Forms.Padding(0);
            this.rbSearch.Name = "";
            this.rbSearch.Size = new System.Drawing.Size(107, 25);
            this.rbSearch.TabIndex = 4;
            this.rbSearch.TabStop = true;
            this.rbSearch.Text = "Search";
            this.rbSearch.UseVisualStyleBackColor = true;
            this.rbSearch.CheckedChanged += new System.EventHandler(this.rbSearch_CheckedChanged);
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 28);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "";
            this.pnlContent.Size = new System.Drawing.Size(1298, 386);
            this.pnlContent.TabIndex = 1;
            // 
            // lblContentSplit
            // 
            this.lblContentSplit.AutoSize = true;
            this.lblContentSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContentSplit.Location = new System.Drawing.Point(0, 23);
            this.lblContentSplit.Margin = new System.Windows.Forms.Padding(0);
            this.lblContentSplit.Name = "";
            this.lblContentSplit.Size = new System.Drawing.Size(1298, 5);
            this.lblContentSplit.TabIndex = 2;
            this.lblContentSplit.Tag = "";
            // 
            // cmsDescription
            // 
            this.cmsDescription.Name = "";
            this.cmsDescription.Size = new System.Drawing.Size(61, 4);
            // 
            // UCMainConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "";
            this.Size = new System.Drawing.Size(1298, 414);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlHeaderConfig.ResumeLayout(false);
            this.pnlHeaderConfig.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
