/*
 * Keeps a progress form above the main window and handles clicks on the license status label. When
 * the window is first shown, the content panel is styled, the progress form gets the main font, a
 * white background and no taskbar entry, and it is shown only when reportSelectedHome is false.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormMain : FormBase
    {
        #region Form Events

        private void FormMain_Shown(object sender, EventArgs e)
        {
            SetControlStyles(pnlContent);
            formProgress.Font = this.Font;
            formProgress.BackColor = Color.White;
            formProgress.ShowInTaskbar = false;

            if (!reportSelectedHome)
                formProgress.Show();
        }

        private void FormMain_MouseClick(object sender, EventArgs e)
        {
            // Clicking, moving or resizing the main window can put it over the progress form, so
            // each of these handlers raises the progress form again.
            formProgress.BringToFront();
        }

        private void FormMain_Move(object sender, EventArgs e)
        {
            formProgress.BringToFront();
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            formProgress.BringToFront();
        }

        #endregion

        #region License

        /// <summary>
        /// Shows the trial information unless the license is valid, then refreshes
        /// the license status label.
        /// </summary>
        private void tslLicStatus_Click(object sender, EventArgs e)
        {
            // A Valid license skips the dialog, but the label is still refreshed below.
            if (licStatus != LicStatus.Valid)
            {
                FormTrialInfo formTrialInfo = new FormTrialInfo(licStatus, licMessage);
                DialogResult result = formTrialInfo.ShowDialog();

                // Yes opens the purchase page, No opens the web service dialog, and any other
                // result only closes the dialog.
                switch (result)
                {
                    case DialogResult.Yes:
                        Process.Start("https://www.vendor.example/purchase");
                        break;
                    case DialogResult.No:
                        UcWebService webService = new UcWebService(2);
                        webService.ShowDialog();
                        break;
                }
            }

            // This runs whether or not the dialog was shown.
            tslLicStatus.Text = licStatus.ToString();
            tslLicStatus.ToolTipText = licMessage;
        }

        #endregion
    }
}
