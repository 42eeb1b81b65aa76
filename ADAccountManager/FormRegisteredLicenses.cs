/*
 * Shows the overall license status for the current domain and lists each registered license with
 * its own validation result. AddLicenseFile reads a license file and rejects it unless it has a
 * key and validates. An accepted license replaces any stored license for the same domain before
 * the store is saved. The grid is then reloaded and, when hosted in FormMain, the main form
 * rechecks licensing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormRegisteredLicenses : FormBase
    {
        public FormRegisteredLicenses()
        {
            InitializeComponent();
        }

        private void FormRegisteredLicenses_Load(object sender, EventArgs e)
        {
            LoadLicenses();
        }

        private static Licenses GetLicenses()
        {
            // With no store on disk, an empty Licenses object is returned, so the grid shows no
            // rows and adding starts a new store.
            if (!File.Exists(CommonVariables.GetLicenseFilePath))
                return new Licenses();
            return Licenses.GetLicensesFromXml(XElement.Load(CommonVariables.GetLicenseFilePath));
        }

        private void LoadLicenses()
        {
            string message;
            LicStatus status = LicenceUtil.IsValidTrialorLicensedVersion(CurrentSettings.CurrentDomainName, out message);
            lblStatus.Text = "License status: " + status + ". " + message;
            dgvLicenses.Rows.Clear();
            foreach (LicenseInfo lic in GetLicenses().RegdLicenses)
            {
                status = LicenceUtil.IsValidLicense(lic, out message);
                // A license count of 0 is shown as "Unlimited". Each row's status and message come
                // from validating that license alone.
                dgvLicenses.Rows.Add(lic.DomainName, lic.NoOfLics == 0 ? "Unlimited" : lic.NoOfLics.ToString(),
                    lic.ValidFrom.ToShortDateString(), lic.ValidUntil.ToShortDateString(), status.ToString(), message);
            }
        }

        public bool AddLicenseFile(string fileName)
        {
            // Default message used when the file has no key. In that case IsValidLicense is never
            // called, so the message isn't overwritten.
            string message = "The file holds no license.";
            LicenseInfo lic = LicenseInfo.ConvertLicKeyStrToClass(File.ReadAllText(fileName));
            if (string.IsNullOrEmpty(lic.LicKey) || LicenceUtil.IsValidLicense(lic, out message) != LicStatus.Valid)
            {
                lblResult.Text = "The license file was refused. " + message;
                return false;
            }
            Licenses lics = GetLicenses();
            // Domain names match case-insensitively, so registering a license for a domain drops
            // any earlier one and keeps at most one per domain.
            lics.RegdLicenses.RemoveAll(x => string.Equals(x.DomainName, lic.DomainName, StringComparison.InvariantCultureIgnoreCase));
            lics.RegdLicenses.Add(lic);
            // Ensures the store's folder exists before the whole list is rewritten to disk.
            Directory.CreateDirectory(Path.GetDirectoryName(CommonVariables.GetLicenseFilePath));
            lics.GetXmlFromInstance().Save(CommonVariables.GetLicenseFilePath);
            // Appends the validation message from the check above to the success text.
            lblResult.Text = "The license has been registered. " + message;
            LoadLicenses();
            FormMain main = ParentForm as FormMain;
            // Only a FormMain host is told to recheck licensing, so other hosts skip this step.
            if (main != null)
                main.CheckLicense();
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "License files (*.xml;*.lic)|*.xml;*.lic|All files (*.*)|*.*";
                if (ofd.ShowDialog(this) == DialogResult.OK)
                    AddLicenseFile(ofd.FileName);
            }
        }
    }
}
