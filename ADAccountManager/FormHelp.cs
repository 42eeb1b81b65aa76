/*
 * Presents a help window whose header radio buttons act as tabs, each showing one page in the
 * content panel. Every handler acts only for the button that became checked: it hides all pages,
 * sets the column layout through SetView, and then either builds its page once as a borderless
 * embedded form or shows the page already built. Pages stay in the panel after they are hidden, so
 * each keeps its state between tab switches. The help page spans the full width, while every other
 * page sits in a centred 600-pixel column.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormHelp :FormBase
    {
        #region Variabile globale

        /// <summary>
        /// Each page field stays null until its tab is first chosen, and the handlers use that null
        /// check to decide whether to create the page or reuse it.
        /// </summary>
        private FormWeb formChat;
        private FormWeb formUpdate;
        private FormViewHelp formViewHelp;
        private UcWebService ucIssue, ucEvaluation, ucFeatureReq;
        #endregion

        public FormHelp()
        {
            InitializeComponent();
            // InitializeComponent has already wired the handlers, so setting this raises
            // rbHelpContent_CheckedChanged and the form opens on the full-width help page.
            rbHelpContent.Checked = true;
        }

        #region Methods declaration

        private void HideControls()
        {
            // Hides every child rather than only the current page, so no field is needed to track
            // which page is showing.
            foreach (Control c in pnlContent.Controls)
            {
                c.Visible = false;
            }
        }

        /// <summary>
        /// When true, the side columns become 0 percent and the middle becomes 100 percent, so the
        /// content fills the width. When false, the layout goes back to 50 percent, 600 pixels and
        /// 50 percent. On the 1007-pixel client, that leaves about 203 pixels on each side.
        /// </summary>
        private void SetView(Boolean elapsed)
        {
            tableLayoutPanel1.ColumnStyles[0].Width = elapsed ? 0 : 50;
            tableLayoutPanel1.ColumnStyles[1].Width = elapsed ? 100 : 600;
            tableLayoutPanel1.ColumnStyles[1].SizeType = elapsed ? SizeType.Percent : SizeType.Absolute;
            tableLayoutPanel1.ColumnStyles[2].Width = elapsed ? 0 : 50;
        }

        #endregion

        private void rbHelpContent_CheckedChanged(object sender, EventArgs e)
        {
            // Switching tabs raises CheckedChanged on both the old and the new button, and this
            // guard keeps the button being unchecked from doing anything.
            if (rbHelpContent.Checked)
            {
                HideControls();
                SetView(true);
                if (formViewHelp == null)
                {
                    formViewHelp = new FormViewHelp();
                    // A Form must stop being top-level before it can be added to another control's
                    // Controls collection; otherwise WinForms throws.
                    formViewHelp.TopLevel = false;
                    formViewHelp.FormBorderStyle = FormBorderStyle.None;
                    formViewHelp.Dock = DockStyle.Fill;
                    pnlContent.Controls.Add(formViewHelp);
                    formViewHelp.Show();
                }
                else
                {
                    formViewHelp.Visible = true;
                }
            }
        }

        private void rbLiveChat_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLiveChat.Checked)
            {
                SetView(false); HideControls();
                if (formChat == null)
                {
                    // Builds the chat address by formatting the localized string with the current
                    // domain name.
                    formChat = new FormWeb(new Uri(string.Format(Localization.Strings.HelpOnlineChatHttpsPrefix, CommonLibrary.CurrentSettings.CurrentDomainName)));
                    formChat.TopLevel = false;
                    formChat.FormBorderStyle = FormBorderStyle.None;
                    formChat.Dock = DockStyle.Fill;
                    pnlContent.Controls.Add(formChat);
                    formChat.Show();
                }
                else
                {
                    formChat.Visible = true;
                }
            }
        }


        private void rbSubmitIssue_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSubmitIssue.Checked)
            {
                SetView(false);
                HideControls();
                if (ucIssue == null)
                {
                    // The three UcWebService pages differ only in this constructor argument: 0
                    // here, 1 for feature requests and 2 for evaluation.
                    ucIssue = new UcWebService(0);
                    ucIssue.TopLevel = false;
                    ucIssue.FormBorderStyle = FormBorderStyle.None;
                    ucIssue.Dock = DockStyle.Fill;
                    pnlContent.Controls.Add(ucIssue);
                    ucIssue.Show();
                }
                else
                {
                    ucIssue.Visible = true;
                }
            }
        }

        private void rbUpdates_CheckedChanged(object sender, EventArgs e)
        {
            if (rbUpdates.Checked)
            {
                SetView(false);
                HideControls();
                if (formUpdate == null)
                {
                    // This page is built from a flag rather than a Uri, unlike the chat page.
                    formUpdate = new FormWeb(true);
                    formUpdate.TopLevel = false;
                    formUpdate.FormBorderStyle = FormBorderStyle.None;
                    formUpdate.Dock = DockStyle.Fill;
                    pnlContent.Controls.Add(formUpdate);
                    formUpdate.Show();
                }
                else
                {
                    formUpdate.Visible = true;
                }
            }
        }

        private void rbRequestFeature_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRequestFeature.Checked)
            {
                SetView(false);
                HideControls();
                if (ucFeatureReq == null)
                {
                    ucFeatureReq = new UcWebService(1);
                    ucFeatureReq.TopLevel = false;
                    ucFeatureReq.FormBorderStyle = FormBorderStyle.None;
                    ucFeatureReq.Dock = DockStyle.Fill;
                    pnlContent.Controls.Add(ucFeatureReq);
                    ucFeatureReq.Show();
                }
                else
                {
                    ucFeatureReq.Visible = true;
                }

            }
        }

        private void rbEvaluation_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEvaluation.Checked)
            {
                SetView(false);
                HideControls();
                if (ucEvaluation == null)
                {
                    // As with the other tabs, this page is added to the panel once and only
                    // toggled visible after that.
                    ucEvaluation = new UcWebService(2);
                    ucEvaluation.TopLevel = false;
                    ucEvaluation.FormBorderStyle = FormBorderStyle.None;
                    ucEvaluation.Dock = DockStyle.Fill;
                    pnlContent.Controls.Add(ucEvaluation);
                    ucEvaluation.Show();
                }
                else
                {
                    ucEvaluation.Visible = true;
                }
            }
        }
    }
}
