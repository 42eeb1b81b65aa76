/*
 * About dialog whose version label shows the executing assembly's version, set at construction.
 */
using System.Reflection;

namespace ADAccountManager
{
    public partial class AboutBox1 : FormBase
    {
        public AboutBox1()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
