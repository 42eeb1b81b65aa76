/*
 * Exercises the configuration forms by driving their private event handlers directly and checking
 * what they persist for a throwaway domain. Each test builds a form, reads its controls with F and
 * runs handlers such as Load or Save with Call, which passes a null sender and EventArgs.Empty. It
 * then either reloads a fresh form or a settings loader to see the saved values, or checks for
 * error text and, through Saved, that no file was written. The constructor resets that domain's
 * folder and swaps three global settings, and Dispose puts them back. Answering handles the modal
 * dialogs a handler opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ADAccountManager;
using CommonLibrary;
using HelperUtil;
using Xunit;

/// <summary>
/// xUnit makes a new instance for every test, so the constructor and Dispose wrap each test, while
/// the AdFixture is shared by all of them.
/// </summary>
public class ConfigTests : IClassFixture<EngineTests.AdFixture>, IDisposable
{
    /// <summary>
    /// All files saved during the tests land under this domain's config folder, not under the
    /// domain that was current before.
    /// </summary>
    const string Dom = "cfg.test";
    /// <summary>
    /// Field initializers run before the constructor body overwrites these globals, so these three
    /// fields hold the values from before the test, and Dispose restores them.
    /// </summary>
    readonly string domain = CurrentSettings.CurrentDomainName;
    readonly ScopeManagement scope = CurrentSettings.CurrentScope;
    readonly bool licensed = FormBase.IsLicensed;

    public ConfigTests(EngineTests.AdFixture ad)
    {
        // Deleting the folder removes files saved by earlier tests; the SavesNothing tests rely on
        // Saved returning null here.
        if (Directory.Exists(CommonVariables.GetDomainConfigFolder(Dom)))
            Directory.Delete(CommonVariables.GetDomainConfigFolder(Dom), true);
        // The domain folder and these three subfolders exist, empty, before any form saves into
        // them.
        foreach (string dir in new[] { CommonVariables.PropertyFilesDirName, CommonVariables.ColumnsDirName, CommonVariables.ADObjectsCreateTemplateDirName })
            Directory.CreateDirectory(Path.Combine(CommonVariables.GetDomainConfigFolder(Dom), dir));
        // The licence flag is forced on so licence-gated controls such as the settings Save button
        // are enabled; the licence theory overrides it per case.
        CurrentSettings.CurrentDomainName = Dom;
        CurrentSettings.CurrentScope = ad.Scope;
        FormBase.IsLicensed = true;
    }

    public void Dispose()
    {
        CurrentSettings.CurrentDomainName = domain;
        CurrentSettings.CurrentScope = scope;
        FormBase.IsLicensed = licensed;
    }

    /// <summary>
    /// Walks from the runtime type up through base types because GetField with NonPublic does not
    /// return private fields declared on a base class; the first match wins, and the cast to T
    /// throws if the field has another type.
    /// </summary>
    static T F<T>(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null)
                return (T)f.GetValue(o);
        }
        throw new MissingFieldException(name);
    }

    /// <summary>
    /// Looks only on the runtime type for a non-public instance method; a wrong name makes
    /// GetMethod return null and Invoke throw NullReferenceException, and exceptions thrown inside
    /// the handler arrive wrapped in TargetInvocationException.
    /// </summary>
    static void Call(object o, string name)
    {
        o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
    }

    // runs act; while it waits in a dialog, answers the open forms once: message boxes are closed, the rest go to answer
    static int Answering(Action act, Action<Form> answer = null)
    {
        // Counts only the message boxes the timer closed; tests assert this number, e.g. a
        // successful save that shows one confirmation returns 1.
        int boxes = 0;
        // A form seen a second time is closed instead of answered again, so a dialog that the
        // answer callback leaves open cannot block act forever.
        var answered = new System.Collections.Generic.HashSet<Form>();
        // A WinForms timer ticks on the UI thread; a modal dialog runs its own message loop, so
        // ticks keep firing while act is blocked inside it.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += delegate
        {
            // The list is copied first because closing a form changes Application.OpenForms during
            // the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal).ToList())
            {
                // Message boxes are matched by the type name only.
                if (f.GetType().Name == "MessageBoxForm") { boxes++; f.Close(); }
                else if (!answered.Add(f) || answer == null) f.Close();
                else answer(f);
            }
        };
        timer.Start();
        // The timer is disposed even when act throws, so it cannot keep closing forms in later
        // tests.
        try { act(); }
        finally { timer.Dispose(); }
        return boxes;
    }

    static string Saved(string fileName)
    {
        string file = Path.Combine(CommonVariables.GetDomainConfigFolder(Dom), fileName);
        return File.Exists(file) ? File.ReadAllText(file) : null;
    }

    [Fact]
    public void SchemaAttributes_AreReadFromTheStandInSchema()
    {
        // The user attribute list must contain the listed names and must not contain the
        // group-only member attribute.
        var user = ServiceHelpUtil.LoadSchemaAttributes(ObjectType.User);
        Assert.Contains("samaccountname", user);
        Assert.Contains("department", user);
        Assert.Contains("cn", user);
        Assert.Contains("member", ServiceHelpUtil.LoadSchemaAttributes(ObjectType.Group));
        Assert.DoesNotContain("member", user);
    }

    [Theory]
    [InlineData("rbSearch", typeof(FormSearchSettings))]
    [InlineData("rbSMTP", typeof(FormMail))]
    [InlineData("rbCreateModifySettings", typeof(FormADMgmtSettings))]
    [InlineData("rbMgmtSettings", typeof(FormMailContent))]
    [InlineData("rbProbConfig", typeof(UCPropertiesConfig))]
    [InlineData("rbMacrosConfig", typeof(UCMainMacros))]
    [InlineData("rbColumns", typeof(FormReportColumns))]
    [InlineData("rbCloneAttrSettings", typeof(FormConfigCopyAttrs))]
    public void MainConfig_RadioButtonOpensItsPage(string radio, Type page)
    {
        // The control is put on a host form that the using block disposes together with it.
        using (FormBase host = new FormBase())
        {
            UCMainConfig uc = new UCMainConfig(0);
            host.Controls.Add(uc);
            // Checking the radio button alone has to swap the page into pnlContent; the theory
            // cases list the page type expected for each button.
            F<RadioButton>(uc, radio).Checked = true;
            Assert.Contains(F<Panel>(uc, "pnlContent").Controls.Cast<Control>(), c => c.GetType() == page);
        }
    }

    [Fact]
    public void ADMgmtSettings_SavedValuesAreThereAfterReload()
    {
        FormADMgmtSettings f = new FormADMgmtSettings();
        Call(f, "FormADMgmtSettings_Load");
        F<RadioButton>(f, "rbCreateCount").Checked = true;
        F<TextBox>(f, "tbCreateCount").Text = "25";
        F<CheckBox>(f, "cbPwdUser").Checked = true;
        F<ListBox>(f, "lbAttrsMacro").Items.Add("department");
        // Exactly one message box is expected while saving; the second form below reads the values
        // back from disk, not from the first form.
        Assert.Equal(1, Answering(() => Call(f, "btnSave_Click")));

        f = new FormADMgmtSettings();
        Call(f, "FormADMgmtSettings_Load");
        Assert.Equal("25", F<TextBox>(f, "tbCreateCount").Text);
        Assert.True(F<CheckBox>(f, "cbPwdUser").Checked);
        Assert.Contains("department", F<ListBox>(f, "lbAttrsMacro").Items.Cast<object>());
    }

    [Fact]
    public void ADMgmtSettings_BadCount_SavesNothing()
    {
        FormADMgmtSettings f = new FormADMgmtSettings();
        Call(f, "FormADMgmtSettings_Load");
        F<RadioButton>(f, "rbCreateCount").Checked = true;
        F<TextBox>(f, "tbCreateCount").Text = "many";
        // "many" is not a number, so save must show no message box, set an error on the count
        // label and leave the settings file absent.
        Assert.Equal(0, Answering(() => Call(f, "btnSave_Click")));
        Assert.NotEmpty(F<ErrorProvider>(f, "ep").GetError(F<Label>(f, "lblCreateCount")));
        Assert.Null(Saved(CommonVariables.ADMgmtSettingsFileName));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ADMgmtSettings_SaveIsEnabledAsTheLicenceSays(bool licensed)
    {
        FormBase.IsLicensed = licensed;
        FormADMgmtSettings f = new FormADMgmtSettings();
        Call(f, "FormADMgmtSettings_Load");
        Assert.Equal(licensed, F<Button>(f, "btnSave").Enabled);
    }

    /// <summary>
    /// Returns a loaded mail form with host, port and a fixed sender filled in; callers then set
    /// any other fields and call a handler.
    /// </summary>
    static FormMail Mail(string host, string port)
    {
        FormMail f = new FormMail();
        Call(f, "FormMail_Load");
        F<TextBox>(f, "tbHost").Text = host;
        F<TextBox>(f, "tbPort").Text = port;
        F<TextBox>(f, "tbSender").Text = "adm@adm.local";
        return f;
    }

    [Fact]
    public void Mail_SavedServerIsThereAfterReload()
    {
        FormMail f = Mail("127.0.0.1", "2525");
        F<TextBox>(f, "tbPassword").Text = "secret";
        Call(f, "btnSave_Click");

        f = new FormMail();
        Call(f, "FormMail_Load");
        Assert.Equal("127.0.0.1", F<TextBox>(f, "tbHost").Text);
        Assert.Equal("2525", F<TextBox>(f, "tbPort").Text);
        Assert.Equal("secret", F<TextBox>(f, "tbPassword").Text);
        // Besides the reloaded text boxes, the global mail settings must hold the port parsed as
        // the number 2525.
        Assert.Equal(2525, CurrentSettings.MailServerSettings.Port);
    }

    /// <summary>
    /// The cases cover an empty host, port 70000 (above the TCP maximum of 65535) and a non-numeric
    /// port; field names the control that must carry the error.
    /// </summary>
    [Theory]
    [InlineData("", "25", "tbHost")]
    [InlineData("127.0.0.1", "70000", "tbPort")]
    [InlineData("127.0.0.1", "smtp", "tbPort")]
    public void Mail_EmptyServerOrBadPort_SavesNothing(string host, string port, string field)
    {
        FormMail f = Mail(host, port);
        Call(f, "btnSave_Click");
        Assert.NotEmpty(F<ErrorProvider>(f, "ep").GetError(F<TextBox>(f, field)));
        Assert.Null(Saved(CommonVariables.MailServerConfigurationFileName));
    }

    [Fact]
    public void Mail_TestMailGoesToTheServer()
    {
        // Port 0 lets the OS pick a free loopback port, which is read back from LocalEndpoint when
        // the form is filled in.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        StringBuilder received = new StringBuilder();
        Thread server = new Thread(() =>
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (StreamReader r = new StreamReader(client.GetStream()))
            using (StreamWriter w = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
            {
                // The greeting comes first because an SMTP client waits for it before sending any
                // command.
                w.WriteLine("220 localhost");
                bool data = false;
                // Every line is recorded; in data mode only a lone "." ends the message with 250,
                // DATA switches into data mode with 354, QUIT replies 221 and stops, and any other
                // command such as EHLO, MAIL FROM or RCPT TO gets 250 OK.
                for (string line = r.ReadLine(); line != null; line = r.ReadLine())
                {
                    received.AppendLine(line);
                    if (data) { if (line == ".") { data = false; w.WriteLine("250 queued"); } }
                    else if (line.StartsWith("DATA")) { data = true; w.WriteLine("354 go on"); }
                    else if (line.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
                    else w.WriteLine("250 OK");
                }
            }
        });
        server.Start();
        FormMail f = Mail("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
        F<TextBox>(f, "tbTestTo").Text = "admin@adm.local";
        Call(f, "btnTest_Click");
        // The five-second timeout keeps the test from hanging if the client never sends QUIT.
        server.Join(5000);
        listener.Stop();
        Assert.Equal("The test mail was sent.", F<Label>(f, "lblResult").Text);
        // The recipient must reach the server as an RCPT TO command and the subject line inside
        // the message data.
        Assert.Contains("RCPT TO:<admin@adm.local>", received.ToString());
        Assert.Contains("Subject: Test mail", received.ToString());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Macros_SavedMacrosAreThereAfterReload(bool isNotify)
    {
        // Both values of the first constructor argument are tested; MacroSettings.Load takes the
        // same flag, so each set is saved and reloaded on its own.
        FormMacros f = new FormMacros(isNotify, false);
        Call(f, "FormMacros_Load");
        F<DataGridView>(f, "dgvMacros").Rows.Add("%DEPT%", "Department");
        Call(f, "btnSave_Click");

        f = new FormMacros(isNotify, false);
        Call(f, "FormMacros_Load");
        Assert.Contains(F<DataGridView>(f, "dgvMacros").Rows.Cast<DataGridViewRow>(), r => "%DEPT%".Equals(r.Cells[0].Value) && "Department".Equals(r.Cells[1].Value));
        Assert.Equal("Department", MacroSettings.Load(isNotify, Dom).Macros["%DEPT%"]);
    }

    [Fact]
    public void Macros_EmptyName_SavesNothing()
    {
        FormMacros f = new FormMacros(false, false);
        Call(f, "FormMacros_Load");
        F<DataGridView>(f, "dgvMacros").Rows.Add("", "no name");
        Call(f, "btnSave_Click");
        Assert.NotEmpty(F<Label>(f, "lblResult").Text);
        // A row with an empty macro name must produce result text and leave the macro file
        // unwritten.
        Assert.Null(Saved(CommonVariables.MacroMgmtFileName));
    }

    [Fact]
    public void SearchSettings_SavedAttributesAreThereAfterReload()
    {
        FormSearchSettings f = new FormSearchSettings();
        Call(f, "FormSearchSettings_Load");
        // Group is selected so the saved attribute lands under ObjectType.Group, which is the
        // entry checked after saving.
        F<ComboBox>(f, "cmbObjType").SelectedItem = ObjectType.Group;
        UCSearchSettings uc = F<UCSearchSettings>(f, "ucSearchSettings");
        Answering(() => Call(uc, "btnAddQueryAttr_Click"), d =>
        {
            F<ComboBox>(d, "cmbAttribute").Text = "description";
            // Going by the assertions in these tests, index 1 of clbModes stands for
            // SearchMode.Contains and index 0 for SearchMode.StartsWith.
            F<CheckedListBox>(d, "clbModes").SetItemChecked(1, true);
            Call(d, "btnOK_Click");
        });
        F<CheckBox>(uc, "cbSatisfyConditions").Checked = true;
        Call(f, "btnSave_Click");

        // The saved result is read through SearchSetting.Load instead of by reopening the form.
        ObjTypeSearchSetting group = SearchSetting.Load(Dom).searchPars[ObjectType.Group];
        Assert.Equal((int)SearchMode.Contains, group.propertyWidSearchMode["description"]);
        Assert.True(group.isNeedAnd);
    }

    [Fact]
    public void SearchAttribute_NeedsAnAttributeAndACondition()
    {
        // OK is pressed three times: with nothing set, then with only an attribute, and both must
        // be refused; then with attribute and condition, which must give OK and code StartsWith.
        FormSearchAttribute f = new FormSearchAttribute(ObjectType.User, true);
        Call(f, "btnOK_Click");
        Assert.NotEqual(DialogResult.OK, f.DialogResult);
        F<ComboBox>(f, "cmbAttribute").Text = "cn";
        Call(f, "btnOK_Click");
        Assert.NotEqual(DialogResult.OK, f.DialogResult);
        F<CheckedListBox>(f, "clbModes").SetItemChecked(0, true);
        Call(f, "btnOK_Click");
        Assert.Equal(DialogResult.OK, f.DialogResult);
        Assert.Equal((int)SearchMode.StartsWith, f.ConditionsCode);
    }

    [Fact]
    public void MailContent_SavedContentIsThereAfterReload()
    {
        // The form is built for the user Unlock action, and the reloaded form uses the same pair
        // so it reads the same entry back.
        FormMailContent f = new FormMailContent(ObjectType.User, ADAction.Unlock);
        Call(f, "FormMailContent_Load");
        F<RadioButton>(f, "rbNotifyAlways").Checked = true;
        F<TextBox>(f, "tbSubject").Text = "Account unlocked";
        F<CheckBox>(f, "cbEnableAdminNotify").Checked = true;
        F<TextBox>(f, "tbAdminMails").Text = "admin@adm.local";
        Call(f, "btnSave_Click");

        f = new FormMailContent(ObjectType.User, ADAction.Unlock);
        Call(f, "FormMailContent_Load");
        Assert.Equal("Account unlocked", F<TextBox>(f, "tbSubject").Text);
        Assert.True(F<RadioButton>(f, "rbNotifyAlways").Checked);
        Assert.Equal("admin@adm.local", F<TextBox>(f, "tbAdminMails").Text);
    }

    [Fact]
    public void MailContent_AlwaysNotifyWithoutSubject_SavesNothing()
    {
        // Always-notify with an empty subject must put the error on the subject box and write no
        // mail content file.
        FormMailContent f = new FormMailContent(ObjectType.User);
        Call(f, "FormMailContent_Load");
        F<RadioButton>(f, "rbNotifyAlways").Checked = true;
        F<TextBox>(f, "tbSubject").Text = "";
        Call(f, "btnSave_Click");
        Assert.NotEmpty(F<ErrorProvider>(f, "ep").GetError(F<TextBox>(f, "tbSubject")));
        Assert.Null(Saved(CommonVariables.MailContentSettingsFileName));
    }

    [Fact]
    public void AttrConfig_TabAndAttributeAreThereAfterReload()
    {
        FormAttrConfig f = new FormAttrConfig(ObjectType.Contact, false);
        // The tab dialog opened by btnAddTab_Click is answered with one row whose name and display
        // text are both "General".
        Answering(() => Call(f, "btnAddTab_Click"), d =>
        {
            F<DataGridView>(d, "dgvTabs").Rows.Add("General", "General");
            Call(d, "btnOK_Click");
        });
        ComboBox tabs = F<ComboBox>(f, "cmbTabs");
        tabs.SelectedItem = "General";
        // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the handler is
        // called directly to make the new tab current before adding an attribute.
        Call(f, "cmbTabs_SelectionChangeCommitted");
        Answering(() => Call(f, "btnAddAttr_Click"), d =>
        {
            F<ComboBox>(d, "cmbLdap").Text = "department";
            F<TextBox>(d, "tbDisplay").Text = "Department";
            Call(d, "btnOK_Click");
        });
        // One message box is expected on save; the template is then loaded from disk and a fresh
        // form must list the tab.
        Assert.Equal(1, Answering(() => Call(f, "btnSaveTop_Click")));

        ADPropertiesTemplate t = ADPropertiesTemplate.Load(ObjectType.Contact, false, false, Dom);
        Assert.Equal("department", t.AdPropertyTabs.Single(x => x.Name == "General").AdPropertyParams.Single().LdapName);
        Assert.Contains("General", F<ComboBox>(new FormAttrConfig(ObjectType.Contact, false), "cmbTabs").Items.Cast<object>());
    }

    [Fact]
    public void AttrTab_EmptyOrTwiceNamedTab_IsRefused()
    {
        // The new row names "general", which differs only in case from the existing "General", and
        // has empty display text; only the refusal and its message are checked.
        FormAttrTab f = new FormAttrTab(new System.Collections.Generic.Dictionary<string, string> { { "General", "General" } });
        F<DataGridView>(f, "dgvTabs").Rows.Add("general", "");
        Call(f, "btnOK_Click");
        Assert.NotEqual(DialogResult.OK, f.DialogResult);
        Assert.NotEmpty(F<Label>(f, "lblResult").Text);
    }

    [Fact]
    public void ReportColumns_SavedColumnsAreThereAfterReload()
    {
        object changed = null;
        FormReportColumns f = new FormReportColumns(AvailableFilters.All, ObjectType.Computer);
        // okClicked must be invoked with a non-null value when the save succeeds.
        f.okClicked = x => changed = x;
        DataGridView cols = F<DataGridView>(f, "dgvCols");
        // Existing rows are cleared so the saved list is exactly the two rows added here.
        cols.Rows.Clear();
        cols.Rows.Add("cn", "Name");
        cols.Rows.Add("operatingSystem", "OS");
        Call(f, "btnSave_Click");

        Assert.NotNull(changed);
        cols = F<DataGridView>(new FormReportColumns(AvailableFilters.All, ObjectType.Computer), "dgvCols");
        // "operatingSystem" reads back as "operatingsystem", so the column name is lower-cased
        // somewhere between save and load, while the display text "OS" keeps its case.
        Assert.Equal(new[] { "cn", "operatingsystem" }, cols.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        Assert.Equal("OS", cols.Rows[1].Cells[1].Value);
    }

    [Fact]
    public void ReportColumns_EmptyColumnName_SavesNothing()
    {
        FormReportColumns f = new FormReportColumns(AvailableFilters.All, ObjectType.Contact);
        F<DataGridView>(f, "dgvCols").Rows.Add("mail", "");
        Call(f, "btnSave_Click");
        Assert.NotEmpty(F<Label>(f, "lblResult").Text);
        // An empty display name must leave no Contact.xml in the columns folder.
        Assert.False(File.Exists(Path.Combine(CommonVariables.GetDomainConfigFolder(Dom), CommonVariables.ColumnsDirName, "Contact.xml")));
    }

    [Fact]
    public void CopyAttrs_SavedAttributesAreThereAfterReload()
    {
        FormConfigCopyAttrs f = new FormConfigCopyAttrs(ObjectType.User);
        Call(f, "FormConfigCopyAttrs_Load");
        F<RadioButton>(f, "rbCopySelected").Checked = true;
        CheckedListBox attrs = F<CheckedListBox>(f, "clbAttrs");
        // Only department and company end up checked and every other item is unchecked, so the
        // saved list should hold exactly these two.
        for (int i = 0; i < attrs.Items.Count; i++)
            attrs.SetItemChecked(i, "department".Equals(attrs.Items[i]) || "company".Equals(attrs.Items[i]));
        Call(f, "btnSave_Click");

        CopyAttributeSettings s = CopyAttributeSettings.Load(Dom);
        Assert.True(s.CopySelectedAttrs);
        // Sorting makes the comparison independent of the order in which the attributes were
        // saved.
        Assert.Equal(new[] { "company", "department" }, s.AttrsToBeCopied[ObjectType.User].OrderBy(x => x));
        f = new FormConfigCopyAttrs(ObjectType.User);
        Call(f, "FormConfigCopyAttrs_Load");
        Assert.Equal(2, F<CheckedListBox>(f, "clbAttrs").CheckedItems.Count);
    }

    [Fact]
    public void CopyAttrs_SelectedWithoutAttributes_SavesNothing()
    {
        FormConfigCopyAttrs f = new FormConfigCopyAttrs(ObjectType.Group);
        Call(f, "FormConfigCopyAttrs_Load");
        F<RadioButton>(f, "rbCopySelected").Checked = true;
        // Copy-selected mode with no attribute checked must produce result text and write no
        // copy-attributes file.
        Call(f, "btnSave_Click");
        Assert.NotEmpty(F<Label>(f, "lblResult").Text);
        Assert.Null(Saved(CommonVariables.GetCopyAttrsXmlFileName));
    }
}
