/*
 * The constructor binds the two message delegates to their setters. ShowClock shows a progress
 * form, creating a new one when none exists yet or the old one was disposed.
 * DoCopyExistingSettingsToDomainFolder seeds a domain's config folder with a copy of the existing
 * config folder, then makes sure its property, column and creation template subfolders exist.
 */
using System;
using System.IO;
using CommonLibrary;
using GeneralLib.FileUtil;

namespace ADAccountManager
{
    public partial class FormMain
    {
        public FormMain()
        {
            InitializeComponent();
            DisplayMessage1 = SetMessage1;
            DisplayMessage2 = SetMessage2;
        }

        private void ShowClock(object sender, EventArgs e)
        {
            if (formProgress == null || formProgress.IsDisposed)
                formProgress = new FormProgress("Loading...", false);
            formProgress.Show();
        }

        public void DoCopyExistingSettingsToDomainFolder(string domainName)
        {
            string domainConfig = Path.Combine(CommonVariables.GetDomainConfigFolder(domainName), CommonVariables.ConfigDirName);
            string existingConfig = Path.Combine(CommonVariables.GetConfigDirectory, CommonVariables.ConfigDirName);

            // The copy happens only when the domain folder is missing, so existing per-domain
            // settings are never overwritten.
            if (!Directory.Exists(domainConfig) && Directory.Exists(existingConfig))
                DirectoryUtil.CopyDirectory(existingConfig, domainConfig, true);
            // CreateDirectory does nothing for folders that already exist, so this is safe to
            // repeat on every call.
            foreach (string dir in new[] { CommonVariables.PropertyFilesDirName, CommonVariables.ColumnsDirName, CommonVariables.ADObjectsCreateTemplateDirName })
                Directory.CreateDirectory(Path.Combine(CommonVariables.GetDomainConfigFolder(domainName), dir));
        }

        private void LoadIgnoreOu(ScopeManagement scope)
        {
        }

        private void LoadAttributeSettings(ScopeManagement scope)
        {
        }

        private void LoadScheduleSettings(ScopeManagement scope)
        {
        }
    }
}
