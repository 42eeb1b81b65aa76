using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using HelperUtil;
using COMMON_VARIABLES = CommonLibrary.CommonVariables;

namespace ADAccountManager {
	/// <summary>
	/// Class containing methods and members for AD Account Manager
	/// </summary>
	public partial class FormMain : FormBase {

		#region Event Handlers

		private void bgwLoad_RunWorkerCompleted(object sender,
			RunWorkerCompletedEventArgs e) {
			if (refreshNeeded) {
				if (rbHome.Checked) {
					rbRegister.Checked = true;
				}
				RefreshMainControls();
				rbHome.Checked = true;
				refreshNeeded = false;
			}
			if (isFirstLoad) {
				bgwUpdateChecker.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Refreshes the controls on the main form
		/// </summary>
		private void RefreshMainControls() {
			this.ucMgmt = null;
			this.ucConfig = null;
			this.ucHome = null;
			this.ucReport = null;
			this.formSchedules = null;
			this.formLics = null;
		}

		/// <summary>
		/// call to check license.
		/// </summary>
		public void CheckLicense() {
			this.licStatus = HelperUtil.LicenceUtil
				.IsValidTrialorLicensedVersion(CommonLibrary.CurrentSettings
				.CurrentDomainName, out this.licMessage);
			FormBase.IsTrialVersion = this.licStatus
					== CommonLibrary.LicStatus.Trial;
			if (this.licStatus == CommonLibrary.LicStatus.Trial
				|| this.licStatus == CommonLibrary.LicStatus.Valid
				|| this.licStatus == CommonLibrary.LicStatus.TrialLic) {
				FormBase.IsLicensed = true;
			} else {
				FormBase.IsLicensed = false;
			}
			this.InvokeIfRequired(x => tslLicStatus.Text = this.licMessage);
			this.Activated += new
							EventHandler(rbRegister_CheckedChanged);
		}

		/// <summary>
		/// Background worker to check for any update
		/// </summary>
		/// <param name="sender">Contains a reference to the control/object that
		/// raised the event.</param>
		/// <param name="e">Contains the event data.</param>
		private void bgwUpdateChecker_DoWork(object sender,
		   DoWorkEventArgs e) {
#if !DEBUG
			try {
#endif
				isFirstLoad = false;
				string url = "https://updates.example/checkupdate?version=" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
				WebRequest req = HttpWebRequest.Create(url);
				req.Method = "POST";

				// Assuming the request has content-type of "x-www-form-urlencoded
				// This is always the case for HTML forms
				string strResponse;
				req.ContentType = "application/x-www-form-urlencoded";

				using (StreamReader reader = new StreamReader((req.GetResponse().GetResponseStream()))) {
					strResponse = reader.ReadToEnd();
				}
				if (!strResponse.Equals("no",
					StringComparison.InvariantCultureIgnoreCase)) {
					this.Activated += delegate {
					};
				}

#if !DEBUG
			} catch {
				// Ignore this exception and avoid stopping the user from using
				// the software due to an exception. An example could be a
				// failure to connect to the url.
			}
#endif

		}

		#endregion
	}

}
