/*
 * Round-trip tests for CSV and HTML output, settings classes that save to and load from per-domain
 * configuration folders, schedule XML serialization, and the licence trial check based on an
 * install date in the registry. Domain gives each test its own domain folder so that saved files
 * do not affect one another. Most tests save an instance, load it back and compare the fields,
 * including defaults for values left unset and encryption of stored passwords.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CommonLibrary;
using HelperUtil;
using Microsoft.Win32;
using WelleTor;
using Xunit;

public class LibraryTests
{
    /// <summary>
    /// Builds the name "lib-&lt;name&gt;.test" and creates the four subfolders that the settings
    /// classes write into, returning the name for use as the domain.
    /// </summary>
    static string Domain(string name)
    {
        string dom = "lib-" + name + ".test";
        foreach (string dir in new[] { "config", CommonVariables.PropertyFilesDirName, CommonVariables.ColumnsDirName, CommonVariables.ADObjectsCreateTemplateDirName })
            Directory.CreateDirectory(Path.Combine(CommonVariables.GetDomainConfigFolder(dom), dir));
        return dom;
    }

    /// <summary>
    /// The first row holds a comma and HTML markup, which exercise CSV quoting and HTML encoding.
    /// </summary>
    static DataTable Table()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("Name");
        dt.Columns.Add("Description");
        dt.Rows.Add("Smith, John", "<b>admin</b>");
        dt.Rows.Add("jdoe", "plain");
        return dt;
    }

    [Fact]
    public void Csv_ExportAndReadBack_KeepsQuotedCommas()
    {
        string file = Path.GetTempFileName();
        CSVUtil.CreateCsvFile(file, Table());
        DataTable back = CSVUtil.GetDatatableFromCSV(file);
        Assert.Equal(new[] { "Name", "Description" }, back.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(2, back.Rows.Count);
        // The comma stays inside a single field, so the name was quoted on write and unquoted on
        // read.
        Assert.Equal("Smith, John", back.Rows[0]["Name"]);
        Assert.Equal("<b>admin</b>", back.Rows[0]["Description"]);
        Assert.Equal("jdoe", back.Rows[1]["Name"]);
    }

    [Fact]
    public void Html_Export_WritesEncodedTable()
    {
        ExportParameter ep = new ExportParameter();
        ep.FileName = Path.GetTempFileName();
        ep.FileType = FileType.HTML;
        ep.ReportTitle = "Disabled users";
        ep.Theme = "TableBlueStyle";
        ep.tableDataSource = Table();
        HTMLUtil.CreateHTMLFile(ep);
        string html = File.ReadAllText(ep.FileName);
        Assert.Contains("<th>Description</th>", html);
        // Markup in a cell is written as entities, so "<b>" becomes "&lt;b&gt;".
        Assert.Contains("<td>Smith, John</td><td>&lt;b&gt;admin&lt;/b&gt;</td>", html);
        // The data table with class 'tb' must come after another table that has already been
        // closed.
        Assert.Matches("</table><table class='tb'><thead>.*</thead><tbody><tr>.*</tr></tbody></table>", html);
        // The chosen theme's style text is embedded in the page.
        Assert.Contains(HTMLUtil.TableBlueStyle, html);
    }

    [Fact]
    public void ADMgmtSettings_SaveAndLoad()
    {
        string dom = Domain("admgmt");
        ADMgmtSettings s = new ADMgmtSettings();
        s.CreationSettings.NoOfObjs = 7;
        s.CreationSettings.IsPwdMandatory = true;
        s.CreationSettings.AttrCreationMode = AttributeUpdationMode.ExitOnFailure;
        s.CreationSettings.CompAuthAccount = ObjectType.User;
        s.UpdationSettings.MacroMode = MacroResolveMode.ADOptional;
        s.UpdationSettings.DefMacroVal = "n/a";
        s.AttrEditSettings.AttrsNotAllowedToEdit = new List<string> { "sAMAccountName", "cn" };
        string msg;
        Assert.True(s.Save(dom, out msg), msg);

        ADMgmtSettings l = ADMgmtSettings.Load(dom);
        Assert.Equal(7, l.CreationSettings.NoOfObjs);
        Assert.True(l.CreationSettings.IsPwdMandatory);
        Assert.Equal(AttributeUpdationMode.ExitOnFailure, l.CreationSettings.AttrCreationMode);
        Assert.Equal(ObjectType.User, l.CreationSettings.CompAuthAccount);
        Assert.Equal(MacroResolveMode.ADOptional, l.UpdationSettings.MacroMode);
        Assert.Equal("n/a", l.UpdationSettings.DefMacroVal);
        Assert.Equal(new[] { "sAMAccountName", "cn" }, l.AttrEditSettings.AttrsNotAllowedToEdit);
    }

    [Fact]
    public void ADMgmtSettings_LoadOfPartialFile_UsesDefaults()
    {
        string dom = Domain("admgmt-partial");
        // Only NoOfObjs is written, and UpdationSettings is left empty, to check which values Load
        // fills in.
        new XElement("ADMgmtSettings", new XElement("CreationSettings", new XElement("NoOfObjs", 5)), new XElement("UpdationSettings"))
            .Save(Path.Combine(CommonVariables.GetDomainConfigFolder(dom), CommonVariables.ADMgmtSettingsFileName));
        ADMgmtSettings l = ADMgmtSettings.Load(dom);
        Assert.Equal(5, l.CreationSettings.NoOfObjs);
        // Missing elements load as defaults: false, Group, -1 and ContinueOnFailure.
        Assert.False(l.CreationSettings.IsPwdMandatory);
        Assert.Equal(ObjectType.Group, l.CreationSettings.CompAuthAccount);
        Assert.Equal(-1, l.UpdationSettings.NoOfObjs);
        Assert.Equal(AttributeUpdationMode.ContinueOnFailure, l.UpdationSettings.AttrUpdationMode);
    }

    [Fact]
    public void MailContentSettings_SaveAndLoad()
    {
        string dom = Domain("mailcontent");
        MailContentSettings s = new MailContentSettings();
        MailContentPars mc = new MailContentPars();
        mc.AdAction = ADAction.Unlock;
        mc.NotifyOption = NotificationOptions.Always;
        mc.Subject = "Unlocked";
        mc.Content = "Hello <name>";
        s.MailContents.Add(mc);
        s.AdminIdForFailedNotify = new List<string> { "a@x.test", "b@x.test" };
        s.ExportOption = ExportOptions.All;
        s.DeleteSetting.DeleteOption = DeleteOptions.DeleteAll;
        s.ExportParameter.Theme = "TableRedStyle";
        string msg;
        Assert.True(s.Save(dom, out msg), msg);

        MailContentSettings l = MailContentSettings.Load(false, dom);
        Assert.Equal(ADAction.Unlock, l.MailContents.Single().AdAction);
        Assert.Equal(NotificationOptions.Always, l.MailContents[0].NotifyOption);
        Assert.Equal("Hello <name>", l.MailContents[0].Content);
        Assert.Equal(s.AdminIdForFailedNotify, l.AdminIdForFailedNotify);
        Assert.Equal(ExportOptions.All, l.ExportOption);
        Assert.Equal(DeleteOptions.DeleteAll, l.DeleteSetting.DeleteOption);
        Assert.Equal("TableRedStyle", l.ExportParameter.Theme);
    }

    [Fact]
    public void MailServerConfiguration_SaveAndLoad_PasswordEncrypted()
    {
        string dom = Domain("mailserver");
        // This domain folder was never created, so Load returns null.
        Assert.Null(MailServerConfiguration.Load("lib-nowhere.test"));
        MailServerConfiguration s = new MailServerConfiguration();
        s.HostName = "localhost";
        s.Port = 2525;
        s.SenderId = "adm@x.test";
        s.LoginMailId = "adm";
        s.LoginPassword = "S3cret!pwd";
        s.EnableSSL = true;
        s.Save(dom);

        // The file sits in the domain's config subfolder, and the password must not appear in it
        // as plain text.
        string xml = File.ReadAllText(Path.Combine(CommonVariables.GetDomainConfigFolder(dom), "config", "MailServerConfiguration.xml"));
        Assert.DoesNotContain("S3cret!pwd", xml);
        MailServerConfiguration l = MailServerConfiguration.Load(dom);
        Assert.Equal("localhost", l.HostName);
        Assert.Equal(2525, l.Port);
        // TimeOut was never set and loads as 100.
        Assert.Equal(100, l.TimeOut);
        Assert.Equal("adm@x.test", l.SenderId);
        Assert.Equal("S3cret!pwd", l.LoginPassword);
        Assert.True(l.EnableSSL);
    }

    [Fact]
    public void MacroSettings_SaveAndLoad_KeepsDefaults()
    {
        string dom = Domain("macro");
        MacroSettings s = new MacroSettings();
        s.Macros["%DEPT%"] = "Department";
        string msg;
        Assert.True(s.Save(false, dom, out msg), msg);
        MacroSettings l = MacroSettings.Load(false, dom);
        Assert.Equal("Department", l.Macros["%DEPT%"]);
        // A default macro is still present after loading alongside the custom one.
        Assert.True(l.Macros.ContainsKey("%REPORTNAME%"));
    }

    [Fact]
    public void ADPropertiesTemplate_SaveAndLoad()
    {
        string dom = Domain("template");
        ADPropertiesTemplate t = new ADPropertiesTemplate();
        t.AccType = ObjectType.User;
        t.Name = "Staff";
        ADPropertiesTabConfig tab = new ADPropertiesTabConfig();
        tab.Name = "General";
        ADPropertyParameters p = new ADPropertyParameters();
        p.LdapName = "department";
        p.DisplayName = "Department";
        p.PropertyType = ADPropertyType.Dropdown;
        p.Options = new List<string> { "IT", "HR" };
        p.Editable = true;
        tab.AdPropertyParams.Add(p);
        t.AdPropertyTabs.Add(tab);
        string msg;
        // The return value of Save is not checked; the load below shows whether it worked.
        t.Save(true, dom, out msg);

        ADPropertiesTemplate l = ADPropertiesTemplate.Load(ObjectType.User, true, false, dom);
        Assert.Equal("Staff", l.Name);
        ADPropertyParameters lp = l.AdPropertyTabs.Single().AdPropertyParams.Single();
        Assert.Equal("department", lp.LdapName);
        Assert.Equal(ADPropertyType.Dropdown, lp.PropertyType);
        Assert.Equal(new[] { "IT", "HR" }, lp.Options);
        Assert.True(lp.Editable);
        // No template was saved for Contact, so the loaded template has no tabs.
        Assert.Empty(ADPropertiesTemplate.Load(ObjectType.Contact, true, false, dom).AdPropertyTabs);
    }

    [Fact]
    public void DomainSettings_SaveAndLoad_PasswordEncrypted()
    {
        // Domain settings live in one file shared by all domains, so its folder is created
        // directly.
        Directory.CreateDirectory(Path.GetDirectoryName(CommonVariables.GetDomainSettingsFilePath));
        DomainSettings s = DomainSettings.Load();
        // Removes an entry left by an earlier run, since Single below fails if the domain appears
        // twice.
        s.Scopes.RemoveAll(x => x.DomainName == "lib-scope.test");
        ScopeManagement scope = new ScopeManagement();
        scope.DomainName = "lib-scope.test";
        scope.Scope = "DC=lib-scope,DC=test";
        scope.Username = "cn=admin,DC=lib-scope,DC=test";
        scope.Password = "Pa$$w0rd";
        scope.DomainControllers = new List<string> { "127.0.0.1:3899" };
        s.Scopes.Add(scope);
        Assert.True(s.Save());

        // The stored file must not contain the password as plain text; Load decrypts it back.
        Assert.DoesNotContain("Pa$$w0rd", File.ReadAllText(CommonVariables.GetDomainSettingsFilePath));
        ScopeManagement l = DomainSettings.Load().Scopes.Single(x => x.DomainName == "lib-scope.test");
        Assert.Equal("Pa$$w0rd", l.Password);
        Assert.Equal("DC=lib-scope,DC=test", l.Scope);
        Assert.Equal(new[] { "127.0.0.1:3899" }, l.DomainControllers);
    }

    [Fact]
    public void SearchSetting_SaveAndLoad()
    {
        string dom = Domain("search");
        SearchSetting s = new SearchSetting();
        ObjTypeSearchSetting u = new ObjTypeSearchSetting();
        u.objType = ObjectType.User;
        u.isNeedAnd = true;
        u.propColList["Mail"] = "mail";
        // Two search modes are combined as flags into one int, and GetModesFromInt splits it back
        // into StartsWith then Equals.
        u.propertyWidSearchMode["mail"] = (int)(SearchMode.StartsWith | SearchMode.Equals);
        s.searchPars[ObjectType.User] = u;
        string msg;
        s.Save(dom, out msg);

        ObjTypeSearchSetting l = SearchSetting.Load(dom).searchPars[ObjectType.User];
        Assert.True(l.isNeedAnd);
        // Although the column was added with the key "Mail", it is read back with the lowercase
        // key "mail".
        Assert.Equal("mail", l.propColList["mail"]);
        Assert.Equal(new List<SearchMode> { SearchMode.StartsWith, SearchMode.Equals }, ObjTypeSearchSetting.GetModesFromInt(l.propertyWidSearchMode["mail"]));
    }

    [Fact]
    public void ReportColumnSettings_SaveAndLoad()
    {
        string dom = Domain("columns");
        ReportColumnSettings s = new ReportColumnSettings();
        s.AccType = ObjectType.Computer;
        s.AllFeatureColumns[AvailableFilters.Disabled] = new Dictionary<string, string> { { "operatingSystem", "OS" } };
        string msg;
        Assert.True(s.Save(dom, out msg), msg);

        ReportColumnSettings l = ReportColumnSettings.LoadFilterColumns(ObjectType.Computer, false, dom);
        Assert.Equal(ObjectType.Computer, l.AccType);
        // The attribute key is read back in lowercase; Group had no columns saved, so its map is
        // empty.
        Assert.Equal("OS", l.AllFeatureColumns[AvailableFilters.Disabled]["operatingsystem"]);
        Assert.Empty(ReportColumnSettings.LoadFilterColumns(ObjectType.Group, false, dom).AllFeatureColumns);
    }

    [Fact]
    public void Schedule_ToXmlAndBack_KeepsInfosAndPassword()
    {
        ADMSchedule s = new ADMSchedule();
        s.ScheduleName = "Weekly";
        s.TargetMailIds = new List<string> { "a@x.test", "b@x.test" };
        s.RunAs = "admin";
        s.Password = "Run4s!";
        s.MailSubject = "Report";
        s.EnableCompress = false;
        s.Info.Add(new ADMScheduleInfo { Scope = "OU=Staff,DC=x", FilterType = AvailableFilters.Disabled, ObjType = ObjectType.User, FileFormat = FileType.CSV });
        s.Info.Add(new ADMScheduleInfo { Scope = "DC=x", FilterType = AvailableFilters.NotLoggedOnInXDays, ObjType = ObjectType.Computer, FileFormat = FileType.Excel, Inputs = "30" });
        string xml = s.GetXmlStringFromInstance();
        // The serialized schedule must not contain the run-as password in plain text.
        Assert.DoesNotContain("Run4s!", xml);

        ADMSchedule l = ADMSchedule.GetInstanceFromXmlStr(xml);
        Assert.Equal("Weekly", l.ScheduleName);
        Assert.Equal(s.TargetMailIds, l.TargetMailIds);
        Assert.Equal("Run4s!", l.Password);
        Assert.False(l.EnableCompress);
        Assert.Equal(2, l.Info.Count);
        Assert.Equal(AvailableFilters.NotLoggedOnInXDays, l.Info[1].FilterType);
        Assert.Equal(ObjectType.Computer, l.Info[1].ObjType);
        // A schedule saved with FileType.Excel loads back as FileType.XLS.
        Assert.Equal(FileType.XLS, l.Info[1].FileFormat);
        Assert.Equal("30", l.Info[1].Inputs);
    }

    [Fact]
    public void ScheduleInfo_MissingAttributes_TakeDefaults()
    {
        // Only FilterType is given; ObjType, FileFormat and Scope take their defaults of User,
        // Xml200 and an empty string.
        ADMScheduleInfo i = ADMScheduleInfo.GetInstanceFromXmlStr("<JobScheduleInfo FilterType=\"Locked\" />");
        Assert.Equal(AvailableFilters.Locked, i.FilterType);
        Assert.Equal(ObjectType.User, i.ObjType);
        Assert.Equal(FileType.Xml200, i.FileFormat);
        Assert.Equal(string.Empty, i.Scope);
    }

    [Fact]
    public void Licence_InstallDateWrittenAtStart_BeginsTrial()
    {
        // Opens the registry view that matches the operating system's bitness.
        RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
        string path = @"Software\ADSecurity\Setting\ClassPaths";
        RegistryKey existing = root.OpenSubKey(path);
        // The handle only records whether the key existed before the test and is closed at once.
        if (existing != null) existing.Close();
        RegistryKey key = root.CreateSubKey(path);
        // The current default value is saved so the finally block can restore it.
        object saved = key.GetValue("");
        string msg;
        try
        {
            // The install date is stored encrypted in InvariantCulture format; today's date means
            // the trial has just begun, and the message mentions 30.
            key.SetValue("", GeneralLib.PasswordUtil.PasswordUtil.GetEncryptPasswordString(DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            Assert.Equal(LicStatus.Trial, LicenceUtil.IsValidLicense(null, out msg));
            Assert.Contains("30", msg);
            // A date 31 days back puts the install past the 30-day trial.
            key.SetValue("", GeneralLib.PasswordUtil.PasswordUtil.GetEncryptPasswordString(DateTime.Now.AddDays(-31).ToString(System.Globalization.CultureInfo.InvariantCulture)));
            Assert.Equal(LicStatus.TrialExpired, LicenceUtil.IsValidLicense(null, out msg));
        }
        finally
        {
            // Restores the earlier value or removes the test value, and deletes the key only if
            // the test created it.
            if (saved != null) key.SetValue("", saved); else key.DeleteValue("", false);
            key.Close();
            if (existing == null) root.DeleteSubKeyTree(path, false);
        }
    }
}
