/*
 * Main-form helpers that open a link label's text as a web address, set text on two status labels,
 * and release the form's components container before the base form's own cleanup.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.DirectoryServices;
using System.Diagnostics.CodeAnalysis;
using System.Timers;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.CompilerServices;
using Timer = System.Windows.Forms.Timer;

namespace ADAccountManager
{
    public partial class FormMain : FormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The label's displayed text gets an http scheme prefix, and the shell opens the
            // result with its default handler.
            Process.Start("http://" + (sender as LinkLabel).Text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMessage1(string message)
        {
            lblMsg1.SetText(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMessage2(string message)
        {
            // The second message label is set on its own, so setting it leaves the first label's
            // text unchanged.
            lblMsg2.SetText(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer;
            // the base call after this block runs either way.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
