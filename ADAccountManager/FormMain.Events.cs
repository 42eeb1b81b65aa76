/*
 * Handles FormMain's UI events. Each of the three navigation radio buttons clears the content
 * panel and either re-shows its existing view or, on first use, stores a loader delegate in
 * clickOption and calls InvokeBgWorker. The bgwMain DoWork handler passes ShowClock and then that
 * delegate to InvokeIfRequired. On completion, the form returns to full opacity, its controls are
 * re-enabled, the progress form is removed and reportSelectedHome is reset. Other handlers paint
 * the header gradient, start bgwLoad on load or on domain choice, apply a chosen theme and show
 * the about box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security.Principal;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormMain : ADAccountManager.FormBase
    {
        #region Control Events

        private void rbRegister_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button losing and gaining its check, so returning
            // on uncheck lets only the newly selected button act.
            if (rbRegister.Checked == false) return;
            ClearPanel();
            if (formLics == null)
            {
                // clickOption must be assigned before InvokeBgWorker, since bgwMain_DoWork reads
                // it to decide which view to load.
                clickOption = new DelClickedOption(ClickLicense);
                InvokeBgWorker();
            }
            else FormMakeVisible(formLics, true);
        }

        private void rbHelp_CheckedChanged(object sender, EventArgs e)
        {
            if (rbHelp.Checked == false) return;
            ClearPanel();
            if (formHelp == null)
            {
                clickOption = new DelClickedOption(ClickHelp);
                InvokeBgWorker();
            }
            else FormMakeVisible(formHelp, true);
        }

        void rbReports_CheckedChanged(object sender, EventArgs e)
        {
            // Same uncheck guard as the other buttons, read through sender rather than the field.
            if ((sender as RadioButton).Checked == true)
            {
                ClearPanel();
                if (ucReport == null)
                {
                    clickOption = new DelClickedOption(ClickReports);
                    InvokeBgWorker();
                }
                else
                {
                    FormMakeVisible(ucReport, true);
                    // Restores the status messages the cached report control kept, since
                    // ClearPanel ran before it was re-shown.
                    SetMessage1(ucReport.Message1);
                    SetMessage2(ucReport.Message2);
                }
            }
        }

        private void bgwMain_DoWork(object sender, DoWorkEventArgs e)
        {
            this.InvokeIfRequired(new EventHandler(ShowClock));
            // Runs whichever loader the last radio button stored, after the clock is shown.
            this.InvokeIfRequired(clickOption);
        }

        private void bgwMain_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Opacity = 1;
            EnableControls(this, true);
            pnlContent.SelectAndPerformNextControl();
            FormRemove(formProgress);
            reportSelectedHome = false;
        }

        private void pnlHeader_Paint(object sender, PaintEventArgs e)
        {
            LinearGradientBrush topDown;
            Color DarkBlue = SystemColors.InactiveCaption;
            Color Blue = SystemColors.Highlight;
            Color DarkPink = "#ACCBE6".ToColor();
            ColorBlend topDownColorBlend = new ColorBlend();
            // With a horizontal brush, the first three quarters of the width blend InactiveCaption
            // into Highlight and the last quarter blends into the hex colour. The black colours
            // given to the constructor are replaced by this blend.
            topDownColorBlend.Positions = new[] { 0, 0.75f, 1f };
            topDownColorBlend.Colors = new[] { DarkBlue, Blue, DarkPink };
            topDown = new LinearGradientBrush(pnlHeader.ClientRectangle, Color.Black, Color.Black, LinearGradientMode.Horizontal);
            topDown.InterpolationColors = topDownColorBlend;
            e.Graphics.FillRectangle(topDown, pnlHeader.ClientRectangle);
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Double buffering with all painting in WM_PAINT keeps the full-width gradient repaint
            // from flickering.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            pnlHeader.Invalidate();
            tsddbTheme.Text = "Theme: " + themeManager.theme;
            formProgress = new FormProgress("Master Manager", false);
            bgwLoad.RunWorkerAsync();
        }

        private void cmsThemes_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void tsddbTheme_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ASNThemes themeSelected;
            DisplaySettings displaySettings;
            // Parsing ignores case, so item text such as "blue" still matches; text that is not a
            // member name throws ArgumentException.
            themeSelected = (ASNThemes)Enum.Parse(typeof(ASNThemes), e.ClickedItem.Text, true);
            themeManager = new ASNThemeManager(themeSelected);
            tsddbTheme.Text = "Theme: " + themeManager.theme;
            displaySettings = new DisplaySettings();
            displaySettings.Theme = themeSelected;
            // Restyling comes before invalidating the header and reformatting, so both use the new
            // themeManager.
            SetControlStyles();
            pnlHeader.Invalidate();
            Format(this, true);
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
        }

        private void tsbAbout_Click(object sender, EventArgs e)
        {
            AboutBox1 aboutBox = new AboutBox1();
            ShowChildDialog(this, aboutBox);
        }

        private void tsddbDomains_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            formProgress = new FormProgress("Selecting Domain: '" + e.ClickedItem.Text + "'...", false);
            // The clicked domain name is passed as the worker argument; RunWorkerAsync throws
            // InvalidOperationException if bgwLoad is still busy.
            bgwLoad.RunWorkerAsync(e.ClickedItem.Text);
            FormRemove(formProgress);
        }

        #endregion   
    }
}
