/*
 * Loads the domain list and switches the active domain for the main form, keeping the shared
 * CurrentSettings and FormBase connection fields in step with the domain dropdown. DoLoadWork
 * gathers configured scope domains plus the machine's own domain, or falls back to the first
 * reachable scope when that domain cannot be read. bgwLoad_DoWork then shows the result on the UI
 * thread, or, when given a clicked domain name, asks the user and rebinds the current scope,
 * domain controller and directory scope. UpdateDomains rebuilds the dropdown from a given set of
 * scope settings.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms.DataVisualization.Charting;
using System.Net.Mail;
using System.Security.AccessControl;
using GeneralLib;
using System.Security.Cryptography;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormMain : FormBase
    {
        /// <summary>
        /// Runs as a background worker; every control change is marshalled through Invoke because
        /// the worker is not on the UI thread.
        /// </summary>
        private void bgwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            // A non-string argument marks the first load, which only shows what DoLoadWork left in
            // domains and loadErrMessage, so DoLoadWork has to run first.
            if (!(e.Argument is string))
            {
                this.Invoke(new EventHandler((a, b) => {
                    foreach (string domainName in domains)
                    {
                        tsddbDomains.DropDownItems.Add(domainName);
                    }

                    tsddbDomains.Text = CurrentSettings.CurrentDomainName;
                    // Switching is only offered with at least two entries, e.g. two domains gives
                    // true and one gives false.
                    GlobalChangesApplicable = tsddbDomains.DropDownItems.Count > 1;
                    if (!string.IsNullOrEmpty(loadErrMessage))
                    {
                        MessageBox.Show(loadErrMessage, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // On a load error the configuration view is selected instead of the home
                        // view, and the license check is skipped.
                        workLoaded = true;
                        configIndex = 0;
                        rbConfig.Checked = true;
                    }
                    else
                    {
                        workLoaded = true;
                        rbHome.Checked = true;
                        CheckLicense();
                    }
                }));

                return;
            }

            // From here the argument is the domain name picked in the dropdown.
            string clickedDomain = e.Argument.ToString();
            string message = null;
            DomainSettings settings = DomainSettings.Load();
            // Case-insensitive match; scope is null when the picked domain has no configured
            // scope.
            ScopeManagement scope = settings.Scopes.Find(s => string.Equals(s.DomainName, clickedDomain, StringComparison.InvariantCultureIgnoreCase));

            // Picking the domain already shown means a reload rather than a switch.
            if (string.Equals(tsddbDomains.Text, clickedDomain, StringComparison.InvariantCultureIgnoreCase))
            {
                // The local domain with its own configured scope needs no reload, so the progress
                // form just closes.
                if (null != scope && string.Equals(CurrentSettings.LocalDomainName, clickedDomain, StringComparison.InvariantCultureIgnoreCase))
                {
                    this.Invoke(new EventHandler((a, b) => {
                        tsddbDomains.Text = clickedDomain;
                        formProgress.Close();
                    }));

                    return;
                }

                if (DialogResult.OK != MessageBox.Show("Reload settings for the current domain?", CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    this.Invoke(new EventHandler((a, b) => {
                        formProgress.Close();
                    }));

                    return;
                }

                // A configured scope must pass a status check, which also yields the domain
                // controller to bind to.
                if (null != scope)
                {
                    string domainController;
                    if (!HelperUtil.ServiceHelpUtil.CheckScopeStatus(scope, out message, out domainController))
                    {
                        this.Invoke(new EventHandler((a, b) => {
                            formProgress.Close();
                            MessageBox.Show(message, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));
                    }
                    else
                    {
                        this.Invoke(new EventHandler((a, b) => {
                            CurrentSettings.CurrentDomainName = clickedDomain;
                            CurrentSettings.CurrentScope = scope;
                            FormBase.CurrentDomainController = domainController;
                            CurrentSettings.CurrentScope.ConnectedDC = domainController;
                            FormBase.CurrentDomainScope = scope.Scope;
                            tsddbDomains.Text = clickedDomain;
                            CheckLicense();
                            formProgress.Close();
                        }));
                    }

                    return;
                }

                // With no scope, settings come from the machine's domain: its distinguishedName
                // becomes the search root, the controller is cleared, and the ignored OUs,
                // attributes and schedules are reloaded from their null defaults.
                Domain localDomain = Domain.GetCurrentDomain();
                CurrentSettings.CurrentDomainName = localDomain.Name;
                FormBase.CurrentDomainScope = localDomain.GetDirectoryEntry().Properties["distinguishedName"][0].ToString();
                FormBase.CurrentDomainController = string.Empty;
                CurrentSettings.CurrentScope = null;
                LoadIgnoreOu(null);
                LoadAttributeSettings(null);
                LoadScheduleSettings(null);
                CheckLicense();
                // Flags the views to be refreshed for the new domain.
                refreshNeeded = true;
                this.Invoke(new EventHandler((a, b) => {
                    tsddbDomains.Text = localDomain.Name;
                    formProgress.Close();
                }));

                return;
            }

            // A different domain with no configured scope is switched using the machine's current
            // domain, so the dropdown then shows that domain's name.
            if (null == scope)
            {
                if (DialogResult.OK != MessageBox.Show("Use inferred scope options for " + clickedDomain, CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    this.Invoke(new EventHandler((a, b) => {
                        formProgress.Close();
                    }));

                    return;
                }

                Domain domain = Domain.GetCurrentDomain();
                CurrentSettings.CurrentDomainName = domain.Name;
                FormBase.CurrentDomainScope = domain.GetDirectoryEntry().Properties["distinguishedName"][0].ToString();
                FormBase.CurrentDomainController = string.Empty;
                CurrentSettings.CurrentScope = null;
                LoadIgnoreOu(null);
                LoadAttributeSettings(null);
                LoadScheduleSettings(null);
                CheckLicense();
                refreshNeeded = true;
                this.Invoke(new EventHandler((a, b) => {
                    tsddbDomains.Text = domain.Name;
                }));

                this.Invoke(new EventHandler((a, b) => {
                    formProgress.Close();
                }));

                return;
            }

            // Starts as Cancel; Invoke waits until the delegate has run, so the line after it
            // reads the user's real answer.
            DialogResult dlgRslt = DialogResult.Cancel;
            this.Invoke(new EventHandler((a, b) => {
                dlgRslt = MessageBox.Show("Connect to " + clickedDomain + " using the configured scope?", CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            }));

            if (dlgRslt != DialogResult.OK)
            {
                this.Invoke(new EventHandler((a, b) => {
                    formProgress.Close();
                }));

                return;
            }

            string scopeController;
            // On failure message holds the reason to show and nothing in the current settings is
            // changed.
            if (!HelperUtil.ServiceHelpUtil.CheckScopeStatus(scope, out message, out scopeController))
            {
                this.Invoke(new EventHandler((a, b) => {
                    formProgress.Close();
                    MessageBox.Show(message, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            else
            {
                this.Invoke(new EventHandler((a, b) => {
                    // All shared connection state is set together on the UI thread so the
                    // dropdown, scope and controller agree before the license check.
                    CurrentSettings.CurrentDomainName = clickedDomain;
                    CurrentSettings.CurrentScope = scope;
                    FormBase.CurrentDomainController = scopeController;
                    CurrentSettings.CurrentScope.ConnectedDC = scopeController;
                    FormBase.CurrentDomainScope = scope.Scope;
                    tsddbDomains.Text = clickedDomain;
                    CheckLicense();
                    formProgress.Close();
                }));
            }
        }
        /// <summary>
        /// Rebuilds the dropdown from the given scopes, then appends the machine's domain if no
        /// scope already names it.
        /// </summary>
        public void UpdateDomains(DomainSettings domainSettings)
        {
            tsddbDomains.DropDownItems.Clear();
            foreach (ScopeManagement scopemgmt in domainSettings.Scopes)
            {
                tsddbDomains.DropDownItems.Add(scopemgmt.DomainName);
            }

            // Reading the machine's domain throws when it cannot be reached; the exception is
            // swallowed, leaving only configured entries and LocalDomainName unchanged.
            try
            {
                Domain domain = Domain.GetCurrentDomain();
                CurrentSettings.LocalDomainName = domain.Name;
                ScopeManagement useScope = domainSettings.Scopes.Find(s => string.Equals(s.DomainName, domain.Name, StringComparison.InvariantCultureIgnoreCase));
                if (null == useScope)
                {
                    tsddbDomains.DropDownItems.Add(domain.Name);
                }
                domain.Dispose();
            }
            catch { }
            GlobalChangesApplicable = tsddbDomains.DropDownItems.Count > 1;
        }
        /// <summary>
        /// Fills domains and the current connection state at startup; on failure it sets
        /// loadErrMessage instead of throwing, for bgwLoad_DoWork to report.
        /// </summary>
        public void DoLoadWork()
        {
            DomainSettings settings = DomainSettings.Load();
            foreach (ScopeManagement sm in settings.Scopes)
            {
                domains.Add(sm.DomainName);
            }

            try
            {
                Domain domain = Domain.GetCurrentDomain();
                CurrentSettings.CurrentDomainName = domain.Name;
                CurrentSettings.LocalDomainName = domain.Name;

                // The domain's distinguishedName becomes the directory scope, and a null
                // CurrentScope marks a direct connection without a configured scope.
                FormBase.CurrentDomainScope = domain.GetDirectoryEntry().Properties["distinguishedName"][0].ToString();
                CurrentSettings.CurrentScope = null;

                this.DoCopyExistingSettingsToDomainFolder(domain.Name);
                // The machine's domain is added only if no configured scope already lists it.
                bool foundMatch = domains.Contains(domain.Name, new GeneralLib.ExtendedStringComparer(false));
                if (!foundMatch)
                    domains.Add(domain.Name);
            }
            catch (Exception)
            {
                // Without any configured scope there is nothing to fall back on.
                if (settings.Scopes.Count == 0)
                {
                    loadErrMessage = "Configuration is empty. Unable to load any settings.";
                }
                else
                {
                    string message;
                    // Tries scopes in configured order and keeps the first that passes; e.g. with
                    // A failing and B passing, B becomes current with its controller stored as
                    // ConnectedDC.
                    foreach (ScopeManagement sm in settings.Scopes)
                    {
                        CurrentSettings.CurrentScope = sm;
                        FormBase.CurrentDomainScope = sm.Scope;
                        CurrentSettings.CurrentDomainName = sm.DomainName;
                        // Each attempt writes straight into the shared controller field, so a
                        // later failed attempt overwrites an earlier value.
                        if (HelperUtil.ServiceHelpUtil.CheckScopeStatus(sm, out message, out FormBase.CurrentDomainController))
                        {
                            CurrentSettings.CurrentScope.ConnectedDC = FormBase.CurrentDomainController;
                            break;
                        }
                    }
                }
                // A controller still empty after every attempt means no scope passed; CurrentScope
                // is cleared but CurrentDomainName keeps the last scope tried.
                if (string.IsNullOrEmpty(loadErrMessage) && string.IsNullOrEmpty(FormBase.CurrentDomainController))
                {
                    CurrentSettings.CurrentScope = null;
                    loadErrMessage = "Unable to contact ADAccountManager service.";
                }
            }
        }
    }
}
