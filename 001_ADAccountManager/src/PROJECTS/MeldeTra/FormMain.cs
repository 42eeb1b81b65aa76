using ADAccountManager.Helpers;
using System.Windows.Forms;
using ADAccountManager.UI;
using System.Diagnostics;
using System.Threading;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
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
            lblMsg2.SetText(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (br != null)
                    br.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
