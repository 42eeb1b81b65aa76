/*
 * Shows a web address as a link and opens it with the shell when clicked. The string, Uri and flag
 * constructors all end in the string one, which sets the link text; the flag chooses between an
 * update-check address that carries the running assembly version and the home page.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace ADAccountManager
{
    public partial class FormWeb : FormBase
    {
        public FormWeb(string url)
        {
            InitializeComponent();
            lnkUrl.Text = url;
        }

        public FormWeb(Uri uri)
            : this(uri.ToString())
        {
        }

        /// <summary>
        /// The chained constructor runs first; for an update check the info label is then replaced
        /// to show the installed version.
        /// </summary>
        public FormWeb(bool checkUpdates)
            : this(checkUpdates ? "https://updates.example/checkupdate?version=" + Assembly.GetExecutingAssembly().GetName().Version : "https://www.admanager.example")
        {
            if (checkUpdates)
                lblInfo.Text = "Installed version: " + Assembly.GetExecutingAssembly().GetName().Version + ". Newer versions are listed at:";
        }

        private void lnkUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Process.Start hands the URL to the shell; any failure is shown in a message box
                // titled with the form's caption.
                Process.Start(lnkUrl.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
