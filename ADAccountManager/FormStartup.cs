/*
 * Shows a borderless splash form that runs startup work on a BackgroundWorker and then hands
 * control to the main form. Load creates FormMain, links its closing to this form's closing, and
 * starts the worker. The worker does the service check, service start and service pack extraction
 * on its own thread. It sends each label update, the registry and license setup, and
 * FormMain.DoLoadWork to the UI thread through Invoke. When the worker ends, any error is shown,
 * then the main form is shown and this form is hidden.
 */
using CommonLibrary;
using GeneralLib;
using GeneralLib.FileUtil;
using GeneralLib.Install;
using HelperUtil;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Font = System.Drawing.Font;

namespace ADAccountManager
{
    public class FormStartup : Form
    {
        /// <summary>
        /// Set in Load before the worker starts; DoWork and RunWorkerCompleted both dereference it,
        /// so it must exist before RunWorkerAsync is called.
        /// </summary>
        private FormMain formMain = null;
        private IContainer components = null;
        private LinkLabel lnkCancel;
        private BackgroundWorker bgwInit;
        private Label label1;

        public FormStartup()
        {
            this.InitializeComponent();
        }

        private void FormStartup_Paint(object sender, PaintEventArgs e)
        {
        }

        private void bgwInit_DoWork(object sender, DoWorkEventArgs e)
        {
            ServiceState serviceState;

            // A fixed two-second pause before any work begins; it runs on the worker thread, so
            // the splash stays responsive meanwhile.
            System.Threading.Thread.Sleep(2000);

            this.Invoke(new EventHandler(delegate(object a, EventArgs b)
            {
                label1.Text = Properties.Resources.StartingInitialization;
                // RegisterApplication touches the registry and license file, yet runs on the UI
                // thread here; its bool result is discarded.
                RegisterApplication();
            }));

            this.Invoke(new EventHandler(delegate(object a, EventArgs b)
            {
                label1.Text = "Checking the service state...";
            }));

            serviceState = ServiceHelpUtil.GetServiceState();
            // Any state other than starting or started, such as stopped, leads to StartService.
            if (serviceState != ServiceState.Starting && serviceState != ServiceState.Started)
            {
                this.Invoke(new EventHandler(delegate(object a, EventArgs b)
                {
                    label1.Text = "Starting the service...";
                }));
                ServiceHelpUtil.StartService();
            }

            this.Invoke(new EventHandler(delegate(object a, EventArgs b)
            {
                label1.Text = Properties.Resources.ApplyingSettings;
            }));

            string servicePackPath = Path.Combine(CommonVariables.GetExeDirectory, CommonVariables.ServicePackConf);
            string servicePackFolder = Path.Combine(CommonVariables.GetExeDirectory, CommonVariables.ServicePack);

            // Extraction happens only when the archive exists and the target folder does not, so
            // an existing folder is never overwritten.
            if (File.Exists(servicePackPath) && !Directory.Exists(servicePackFolder))
            {
                CompressUtil.ExtractZip(servicePackPath, servicePackFolder);
            }

            this.Invoke(new EventHandler(delegate(object a, EventArgs b)
            {
                label1.Text = Properties.Resources.InitializeServiceLogSetting;
                // Runs through Invoke, so FormMain's load work happens on the UI thread where the
                // form was created.
                this.formMain.DoLoadWork();
            }));

            this.Invoke(new EventHandler(delegate(object a, EventArgs b)
            {
                label1.Text = "Initialization completed.";
            }));
        }

        private void lnkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Application.Exit();
        }

        private void FormStartup_Load(object sender, EventArgs e)
        {
            this.formMain = new FormMain();
            // Subscribed before the worker starts, so the handler is in place however the main
            // form later closes.
            this.formMain.FormClosed += new FormClosedEventHandler(formMain_FormClosed);
            this.bgwInit.RunWorkerAsync();
        }

        private void formMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // After handoff the splash is only hidden; this closes it once the main form closes.
            this.Close();
        }

        private void bgwInit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here as e.Error; the main form is still shown
            // afterwards, even if initialization stopped partway.
            if (e.Error != null)
                MessageBox.Show(e.Error.Message, "Initialization", MessageBoxButtons.OK, MessageBoxIcon.Error);

            this.formMain.Show();
            this.Hide();
        }

        /// <summary>
        /// Returns true only when the ClassPaths key is written: on first creation, when Version is
        /// missing, or when the assembly version is newer than the stored one. Registry exceptions
        /// are swallowed. The license step runs regardless and does not affect the result.
        /// </summary>
        private static bool RegisterApplication()
        {
            bool result = false;

            RegistryKey hKeyClasses = null;
            RegistryKey hKeyResult = null;

            try
            {
                // Picks the registry view that matches the OS bitness, so a 32-bit process on
                // 64-bit Windows still uses the 64-bit view.
                if (Environment.Is64BitOperatingSystem)
                {
                    hKeyClasses = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry64);
                }
                else
                {
                    hKeyClasses = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32);
                }

                hKeyResult = hKeyClasses.OpenSubKey(@"Software\ADSecurity\Setting\ClassPaths", true);

                Version assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;

                if (hKeyResult == null)
                {
                    hKeyResult = hKeyClasses.CreateSubKey(@"Software\ADSecurity\Setting\ClassPaths", RegistryKeyPermissionCheck.ReadWriteSubTree);

                    if (hKeyResult != null)
                    {
                        // The key's default value holds the encrypted current time, formatted with
                        // the invariant culture.
                        hKeyResult.SetValue("", GeneralLib.PasswordUtil.PasswordUtil.GetEncryptPasswordString(DateTime.Now.ToString(CultureInfo.InvariantCulture)));
                        hKeyResult.SetValue("Version", assemblyVersion.ToString(), RegistryValueKind.String);

                        result = true;
                    }
                }
                else if (hKeyResult.GetValue("Version") == null)
                {
                    hKeyResult.SetValue("Version", assemblyVersion.ToString(), RegistryValueKind.String);

                    result = true;
                }
                else
                {
                    Version currentVersionNumber;

                    if (Version.TryParse(hKeyResult.GetValue("Version").ToString(), out currentVersionNumber) == false)
                        currentVersionNumber = new Version(4, 0);

                    if (assemblyVersion > currentVersionNumber)
                    {
                        hKeyResult.SetValue("Version", assemblyVersion.ToString(), RegistryValueKind.String);
                        hKeyResult.SetValue("", GeneralLib.PasswordUtil.PasswordUtil.GetEncryptPasswordString(DateTime.Now.ToString(CultureInfo.InvariantCulture)));

                        result = true;
                    }
                }

                if (hKeyResult != null)
                    hKeyResult.Close();
                hKeyClasses.Close();
            }
            catch (Exception)
            {
            }

            if (File.Exists(CommonVariables.GetLicenseFilePath))
            {
                try
                {
                    System.Xml.Linq.XElement licXElement = System.Xml.Linq.XElement.Load(CommonVariables.GetLicenseFilePath);

                    // A file not already in Licenses XML form is read as a single license key and
                    // rewritten as a Licenses document that contains it. Any exception leaves the
                    // file unchanged.
                    if (!Licenses.IsValidXml(licXElement))
                    {
                        Licenses newLic = new Licenses();
                        newLic.RegdLicenses.Add(LicenseInfo.ConvertLicKeyStrToClass(licXElement.ToString()));

                        newLic.GetXmlFromInstance().Save(CommonVariables.GetLicenseFilePath);
                    }
                }
                catch
                {
                }
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the splash: the Cancel link exits the whole application, and the worker's
        /// DoWork and completion handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lnkCancel = new System.Windows.Forms.LinkLabel();
            this.bgwInit = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lnkCancel
            // 
            this.lnkCancel.AutoSize = true;
            this.lnkCancel.BackColor = System.Drawing.Color.Transparent;
            this.lnkCancel.ForeColor = System.Drawing.Color.Coral;
            this.lnkCancel.LinkColor = System.Drawing.Color.Coral;
            this.lnkCancel.Location = new System.Drawing.Point(372, 200);
            this.lnkCancel.Name = "lnkCancel";
            this.lnkCancel.Size = new System.Drawing.Size(40, 13);
            this.lnkCancel.TabIndex = 0;
            this.lnkCancel.TabStop = true;
            this.lnkCancel.Text = "Cancel";
            this.lnkCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCancel_LinkClicked);
            // 
            // bgwInit
            // 
            this.bgwInit.WorkerReportsProgress = true;
            this.bgwInit.WorkerSupportsCancellation = true;
            this.bgwInit.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwInit_DoWork);
            this.bgwInit.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwInit_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(147, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Initializing...";
            // 
            // FormStartup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::ADAccountManager.Properties.Resources.admstartup;
            this.ClientSize = new System.Drawing.Size(424, 222);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lnkCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormStartup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormStartup";
            this.Load += new System.EventHandler(this.FormStartup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
