/*
 * Reads and writes one XML file of per-domain notification and account-handling settings. Load
 * starts from a new instance whose field initializers act as defaults. It then overwrites only the
 * values found in the file's named sections; a missing file yields pure defaults. Save writes
 * every field under a Config root into the domain's folder and reports failure through its return
 * value and message instead of throwing. Load looks up each section and value by element name, so
 * the order Save writes them in does not affect a round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using WelleTor;

namespace CommonLibrary
{
    /// <summary>
    /// The field initializers are also what Load keeps when a section or file is absent, so
    /// changing one changes the result of loading an empty or partial file.
    /// </summary>
    public class MailContentSettings
    {
        /// <summary>
        /// Filled with one entry per child of the MailContents section; Save writes each entry back
        /// as a MailContent element.
        /// </summary>
        public List<MailContentPars> MailContents = new List<MailContentPars>();
        public string DefMacroValue = "";
        public bool UseDefMacroValue;
        /// <summary>
        /// Load resets this to "mail" when MacroValues exists but lacks the element, matching this
        /// initializer.
        /// </summary>
        public string UserNotifyLdapAttr = "mail";
        public bool EnableFailedNotifyToAdmins;
        /// <summary>
        /// Persisted as a single comma-separated string rather than one element per id.
        /// </summary>
        public List<string> AdminIdForFailedNotify = new List<string>();
        public RestoreSettings RestoreSetting = new RestoreSettings();
        public DeleteSettings DeleteSetting = new DeleteSettings();
        public bool CaseSensitiveSearch;
        public ExportOptions ExportOption = ExportOptions.OnlyVisible;
        public MailboxDisableSettings DisableSettings = new MailboxDisableSettings();
        public ExportParameter ExportParameter = new ExportParameter();

        /// <summary>
        /// When isDefault is true, domainName is ignored and the shared default file is read;
        /// otherwise the file sits in a subfolder named after the domain under the config
        /// directory.
        /// </summary>
        public static MailContentSettings Load(bool isDefault, string domainName)
        {
            var s = new MailContentSettings();
            var fileName = isDefault
                               ? CommonVariables.GetDefaultMailContentFilePath
                               : System.IO.Path.Combine(System.IO.Path.Combine(CommonVariables.GetConfigDirectory, domainName), CommonVariables.MailContentSettingsFileName);

            // A missing file is not an error: the caller gets an all-default instance.
            if (!System.IO.File.Exists(fileName))
                return s;

            // XElement.Load throws on unreadable or malformed XML, and nothing here catches it, so
            // that exception reaches the caller.
            var x = XElement.Load(fileName);

            var el = x.Element("MailContents");
            if (el != null)
            {
                // Every child element becomes an entry whatever its name, so a stray child also
                // produces a MailContentPars built from fallbacks.
                foreach (var xmc in el.Elements())
                {
                    var mc = new MailContentPars();
                    // Each lookup substitutes a throwaway element holding the fallback when the
                    // real one is missing, so .Value never sees null and a missing tag reads as
                    // the default.
                    mc.Subject = (xmc.Element("Subject") ?? new XElement("Subject", "")).Value;
                    // Enum.TryParse writes straight into the field; on failure it leaves
                    // default(T) there, which the ternary then replaces with the explicit
                    // fallback, e.g. a value "Bogus" ends as Optional.
                    mc.NotifyOption = Enum.TryParse((xmc.Element("NotifyOption") ?? new XElement("NotifyOption", NotificationOptions.Optional)).Value, out mc.NotifyOption) ? mc.NotifyOption : NotificationOptions.Optional;
                    mc.AdAction = Enum.TryParse((xmc.Element("AdAction") ?? new XElement("AdAction", ADAction.Reset)).Value, out mc.AdAction) ? mc.AdAction : ADAction.Reset;
                    mc.Content = (xmc.Element("Content") ?? new XElement("Content", "")).Value;
                    s.MailContents.Add(mc);
                }
            }

            el = x.Element("MacroValues");
            if (el != null)
            {
                s.DefMacroValue = (el.Element("DefMacroValue") ?? new XElement("DefMacroValue", "")).Value;
                // bool.TryParse accepts "true"/"false" in any case, so the lowercase text Save
                // writes parses back; any other text falls back to false.
                s.UseDefMacroValue = bool.TryParse((el.Element("UseDefMacroValue") ?? new XElement("UseDefMacroValue", bool.FalseString)).Value, out s.UseDefMacroValue) ? s.UseDefMacroValue : false;
                s.UserNotifyLdapAttr = (el.Element("UserNotifyLdapAttr") ?? new XElement("UserNotifyLdapAttr", "mail")).Value;
                s.EnableFailedNotifyToAdmins = bool.TryParse((el.Element("EnableFailedNotifyToAdmins") ?? new XElement("EnableFailedNotifyToAdmins", bool.FalseString)).Value, out s.EnableFailedNotifyToAdmins) ? s.EnableFailedNotifyToAdmins : false;
                // Spaces are stripped before splitting, so "a, b" becomes ["a","b"]; an empty or
                // missing value yields a one-item list holding an empty string, not an empty list.
                s.AdminIdForFailedNotify = (el.Element("AdminIdForFailedNotify") ?? new XElement("AdminIdForFailedNotify", "")).Value.Replace(" ", "").Split(',').ToList();
            }
            el = x.Element("RestoreSetting");
            if (el != null)
            {
                // Container values are kept as raw strings with an empty fallback, so a missing
                // element clears any previous value.
                s.RestoreSetting.AlwaysRestoreContainer = (el.Element("AlwaysRestoreContainer") ?? new XElement("AlwaysRestoreContainer", "")).Value;
                s.RestoreSetting.AlwaysRestoreToDefaultContainer = bool.TryParse((el.Element("AlwaysRestoreToDefaultContainer") ?? new XElement("AlwaysRestoreToDefaultContainer", bool.FalseString)).Value, out s.RestoreSetting.AlwaysRestoreToDefaultContainer) ? s.RestoreSetting.AlwaysRestoreToDefaultContainer : false;
                s.RestoreSetting.RestoreChildObjectsForContainer = bool.TryParse((el.Element("RestoreChildObjectsForContainer") ?? new XElement("RestoreChildObjectsForContainer", bool.FalseString)).Value, out s.RestoreSetting.RestoreChildObjectsForContainer) ? s.RestoreSetting.RestoreChildObjectsForContainer : false;
                s.RestoreSetting.RestoreOption = Enum.TryParse((el.Element("RestoreOption") ?? new XElement("RestoreOption", RestoreOptions.SkipRestore)).Value, out s.RestoreSetting.RestoreOption) ? s.RestoreSetting.RestoreOption : RestoreOptions.SkipRestore;
                s.RestoreSetting.UseThisContainerWhenLKPNotAvail = (el.Element("UseThisContainerWhenLKPNotAvail") ?? new XElement("UseThisContainerWhenLKPNotAvail", "")).Value;

            }
            el = x.Element("DeleteSetting");
            if (el != null)
            {
                s.DeleteSetting.AllowToDeleteContainers = bool.TryParse((el.Element("AllowToDeleteContainers") ?? new XElement("AllowToDeleteContainers", bool.FalseString)).Value, out s.DeleteSetting.AllowToDeleteContainers) ? s.DeleteSetting.AllowToDeleteContainers : false;
                s.DeleteSetting.DeleteOption = Enum.TryParse((el.Element("DeleteOption") ?? new XElement("DeleteOption", DeleteOptions.DoNotDeleteProtected)).Value, out s.DeleteSetting.DeleteOption) ? s.DeleteSetting.DeleteOption : DeleteOptions.DoNotDeleteProtected;
            }
            el = x.Element("DisableSettings");
            if (el != null)
            {
                s.DisableSettings.TargetScope = (el.Element("TargetScope") ?? new XElement("TargetScope", "")).Value;
                s.DisableSettings.MoveHomeDriveTo = (el.Element("MoveHomeDriveTo") ?? new XElement("MoveHomeDriveTo", "")).Value;
                s.DisableSettings.ExportPSTFolder = (el.Element("ExportPSTFolder") ?? new XElement("ExportPSTFolder", "")).Value;
                s.DisableSettings.ExportPSTFile = (el.Element("ExportPSTFile") ?? new XElement("ExportPSTFile", "")).Value;
                s.DisableSettings.DisableDescription = (el.Element("DisableDescription") ?? new XElement("DisableDescription", "")).Value;
                s.DisableSettings.DisableMailbox = bool.TryParse((el.Element("DisableMailbox") ?? new XElement("DisableMailbox", bool.FalseString)).Value, out s.DisableSettings.DisableMailbox) ? s.DisableSettings.DisableMailbox : false;
                // Unlike the other flags, this one falls back to true, both when the element is
                // missing and when its text fails to parse.
                s.DisableSettings.SetRandomPassword = bool.TryParse((el.Element("SetRandomPassword") ?? new XElement("SetRandomPassword", bool.TrueString)).Value, out s.DisableSettings.SetRandomPassword) ? s.DisableSettings.SetRandomPassword : true;
            }

            el = x.Element("ExportOption");
            // Whether the ExportOption section exists also decides, further down, if
            // ExportParameter is read at all.
            var hasExportOption = el != null;
            if (hasExportOption)
                s.ExportOption = Enum.TryParse((el.Element("ExportOption") ?? new XElement("ExportOption", ExportOptions.OnlyVisible)).Value, out s.ExportOption) ? s.ExportOption : ExportOptions.OnlyVisible;

            el = x.Element("Case");
            if (el != null)
                s.CaseSensitiveSearch = bool.TryParse((el.Element("CaseSensitiveSearch") ?? new XElement("CaseSensitiveSearch", bool.FalseString)).Value, out s.CaseSensitiveSearch) ? s.CaseSensitiveSearch : false;

            // An absent ExportParameter section is replaced by an empty element, so each lookup
            // below falls through to its own fallback.
            el = x.Element("ExportParameter") ?? new XElement("ExportParameter");
            // Files without an ExportOption section skip ExportParameter entirely and keep
            // whatever that class's own initializers give.
            if (!hasExportOption)
                return s;
            s.ExportParameter.ImageName = (el.Element("ImageName") ?? new XElement("ImageName", "")).Value;
            // Fallback strings here apply only when ExportOption is present but the individual
            // element is missing.
            s.ExportParameter.FooterText = (el.Element("FooterText") ?? new XElement("FooterText", "Only for Internal use")).Value;
            s.ExportParameter.Theme = (el.Element("Theme") ?? new XElement("Theme", "chrome")).Value;
            // bool.Parse throws FormatException on text other than true/false in any case, so a
            // malformed flag here makes the whole Load throw instead of falling back.
            s.ExportParameter.needLogo = bool.Parse((el.Element("needLogo") ?? new XElement("needLogo", true)).Value);
            s.ExportParameter.needFooter = bool.Parse((el.Element("needFooter") ?? new XElement("needFooter", true)).Value);
            s.ExportParameter.needPageNumber = bool.Parse((el.Element("needPageNumber") ?? new XElement("needPageNumber", true)).Value);
            s.ExportParameter.PageSize = (el.Element("PageSize") ?? new XElement("PageSize", "A4")).Value;

            return s;
        }

        /// <summary>
        /// Always targets the domain folder, so settings loaded from the default file are saved as
        /// that domain's own copy. Returns true with an empty message on success.
        /// </summary>
        public bool Save(string domainName, out string message)
        {
            bool rc = false;
            message = "";

            try
            {
                // Sections are rebuilt from scratch each time; nothing is merged with an existing
                // file, so elements Load would ignore are dropped.
                var x = new XElement("Config");
                var el = new XElement("MailContents");
                foreach (var mc in MailContents)
                {
                    var et = new XElement("MailContent");
                    et.Add(new XElement("AdAction", mc.AdAction));
                    et.Add(new XElement("Subject", mc.Subject));
                    et.Add(new XElement("NotifyOption", mc.NotifyOption));
                    et.Add(new XElement("Content", mc.Content));
                    el.Add(et);
                }
                x.Add(el);
                el = new XElement("MacroValues");
                // XElement renders bool content as lowercase "true"/"false", which both
                // bool.TryParse and bool.Parse in Load accept.
                el.Add(new XElement("UseDefMacroValue", UseDefMacroValue));
                el.Add(new XElement("DefMacroValue", DefMacroValue));
                // An empty list is written as an empty string, which Load reads back as one empty
                // id.
                el.Add(new XElement("AdminIdForFailedNotify", string.Join(",", AdminIdForFailedNotify.ToArray())));
                el.Add(new XElement("EnableFailedNotifyToAdmins", EnableFailedNotifyToAdmins));
                el.Add(new XElement("UserNotifyLdapAttr", UserNotifyLdapAttr));
                x.Add(el);
                el = new XElement("RestoreSetting");
                el.Add(new XElement("AlwaysRestoreContainer", RestoreSetting.AlwaysRestoreContainer));
                el.Add(new XElement("AlwaysRestoreToDefaultContainer", RestoreSetting.AlwaysRestoreToDefaultContainer));
                el.Add(new XElement("RestoreChildObjectsForContainer", RestoreSetting.RestoreChildObjectsForContainer));
                // Enum values are written by name, which is the form Load's Enum.TryParse
                // resolves.
                el.Add(new XElement("RestoreOption", RestoreSetting.RestoreOption));
                el.Add(new XElement("UseThisContainerWhenLKPNotAvail", RestoreSetting.UseThisContainerWhenLKPNotAvail));
                x.Add(el);
                el = new XElement("DisableSettings");
                el.Add(new XElement("TargetScope", DisableSettings.TargetScope));
                el.Add(new XElement("MoveHomeDriveTo", DisableSettings.MoveHomeDriveTo));
                el.Add(new XElement("ExportPSTFolder", DisableSettings.ExportPSTFolder));
                el.Add(new XElement("ExportPSTFile", DisableSettings.ExportPSTFile));
                el.Add(new XElement("DisableDescription", DisableSettings.DisableDescription));
                el.Add(new XElement("DisableMailbox", DisableSettings.DisableMailbox));
                el.Add(new XElement("SetRandomPassword", DisableSettings.SetRandomPassword));
                x.Add(el);
                el = new XElement("DeleteSetting");
                el.Add(new XElement("AllowToDeleteContainers", DeleteSetting.AllowToDeleteContainers));
                el.Add(new XElement("DeleteOption", DeleteSetting.DeleteOption));
                x.Add(el);
                el = new XElement("ExportOption");
                // Nested under a same-named section so Load's double lookup finds it; the
                // section's presence is also what lets Load read ExportParameter.
                el.Add(new XElement("ExportOption", ExportOption));
                x.Add(el);
                el = new XElement("ExportParameter");
                el.Add(new XElement("ImageName", ExportParameter.ImageName));
                el.Add(new XElement("FooterText", ExportParameter.FooterText));
                el.Add(new XElement("Theme", ExportParameter.Theme));
                el.Add(new XElement("needLogo", ExportParameter.needLogo));
                el.Add(new XElement("needFooter", ExportParameter.needFooter));
                el.Add(new XElement("needPageNumber", ExportParameter.needPageNumber));
                el.Add(new XElement("PageSize", ExportParameter.PageSize));
                x.Add(el);
                el = new XElement("Case");
                el.Add(new XElement("CaseSensitiveSearch", CaseSensitiveSearch));
                x.Add(el);
                // Same path as Load uses for a non-default domain; if the domain subfolder does
                // not exist, the write throws and ends up in message.
                var fileName = System.IO.Path.Combine(System.IO.Path.Combine(CommonVariables.GetConfigDirectory, domainName), CommonVariables.MailContentSettingsFileName);
                x.Save(fileName);
                message = "";
                rc = true;
            }
            catch (Exception ex)
            {
                // Any failure, from building or writing, is reported only through message, and rc
                // stays false.
                message = ex.Message;
            }
            return rc;
        }

    }
}
