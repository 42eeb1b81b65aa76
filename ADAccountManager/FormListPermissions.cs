/*
 * Dialog that shows, in a read-only grid, the permissions returned for one directory object,
 * titled by its DN or by its name when the DN is empty.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormListPermissions : FormBase
    {
        private string objectDn;

        public FormListPermissions(ObjectType objType, string dn, string name, string server)
        {
            InitializeComponent();
            this.objectDn = dn;
            this.Text = string.Format("Permissions - {0}", string.IsNullOrEmpty(dn) ? name : dn);
        }

        private void FormListPermissions_Load(object sender, EventArgs e)
        {
            // The query runs on load with the DN the constructor stored.
            dgvPermissions.DataSource = ADReportUtil.GetObjectPermissions(objectDn, CurrentSettings.CurrentScope);
        }
    }
}
