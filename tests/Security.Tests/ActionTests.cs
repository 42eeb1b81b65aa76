/*
 * Exercises FormActions end to end against a local LDAP directory. A shared fixture makes sure a
 * directory server answers, sets the static settings the forms read, and creates a fresh OU for
 * the run. Each test creates its objects there with New, drives the form through Run (show, fill
 * inputs, click btnAction), then checks directory attributes and the result grid. Modal dialogs
 * are dismissed by WinForms timers that poll Application.OpenForms, and mail tests capture traffic
 * with an in-process SMTP listener. Tests share static state (CurrentSettings, FormBase flags,
 * dialogText), so they assume they run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ADAccountManager;
using CommonLibrary;
using HelperUtil;
using Xunit;

/// <summary>
/// xUnit builds one AdFixture before the first test and disposes it after the last, so every test
/// writes into the same run OU and relies on the global settings the fixture assigns.
/// </summary>
public class ActionTests : IClassFixture<ActionTests.AdFixture>
{
    public class AdFixture : IDisposable
    {
        /// <summary>
        /// These connection details serve both the creation utility and the direct DirectoryEntry
        /// lookups below, and ConnectedDC must match the port probed in the constructor.
        /// </summary>
        public readonly ScopeManagement Scope = new ScopeManagement { DomainName = "adm.local", Scope = "DC=adm,DC=local", Username = "CN=Administrator,CN=Users,DC=adm,DC=local", Password = "Passw0rd!", ConnectedDC = "127.0.0.1:3899" };
        /// <summary>
        /// The Ticks suffix gives each run its own OU, so objects left by an earlier run cannot
        /// clash with the fixed cn values the tests use.
        /// </summary>
        public readonly string Ou = "OU=ActionTests" + DateTime.Now.Ticks + ",DC=adm,DC=local";

        public AdFixture()
        {
            // A successful connect means a server is already listening, so the start script is
            // skipped.
            try { new TcpClient("127.0.0.1", 3899).Close(); }
            catch (SocketException)
            {
                // Walk up from the test binaries until a folder holds the stub script; TrimEnd
                // drops a trailing '/' so GetDirectoryName yields the parent rather than the same
                // folder.
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "stubs/ad/start.sh")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                // WaitForExit blocks until the script returns, so the settings and OU creation
                // below only run afterwards.
                Process.Start(new ProcessStartInfo("sh", Path.Combine(dir, "stubs/ad/start.sh")) { UseShellExecute = false }).WaitForExit();
            }
            // The code under test reads these statics and environment variables rather than taking
            // parameters, so they must be set before the first object is created.
            CurrentSettings.CurrentScope = Scope;
            CurrentSettings.CurrentDomainName = "adm.local";
            FormBase.CurrentDomainScope = Scope.Scope;
            Environment.SetEnvironmentVariable("PS_LOGON_USER", Scope.Username);
            Environment.SetEnvironmentVariable("PS_LOGON_PASSWORD", Scope.Password);
            // Split(',')[0] is "OU=ActionTests<ticks>" and Substring(3) strips "OU=", leaving the
            // bare ou value to create under the domain root; a false result fails the whole
            // fixture.
            Assert.True(ADObjectCreationUtil.CreateObject(new Dictionary<string, object> { { "ou", Ou.Split(',')[0].Substring(3) } }, ObjectType.OrganizationalUnit, "DC=adm,DC=local", null, AttributeUpdationMode.ExitOnFailure, Scope, false));
            // The Target OU is the destination of the move test.
            Assert.True(ADObjectCreationUtil.CreateObject(new Dictionary<string, object> { { "ou", "Target" } }, ObjectType.OrganizationalUnit, Ou, null, AttributeUpdationMode.ExitOnFailure, Scope, false));
        }

        public void Dispose()
        {
            // Removing the run OU clears everything the tests created under it.
            Delete(new DirectoryEntry("LDAP://127.0.0.1:3899/" + Ou, Scope.Username, Scope.Password));
        }

        /// <summary>
        /// Depth-first: each child subtree is removed before its parent's DeleteTree call.
        /// </summary>
        private static void Delete(DirectoryEntry entry)
        {
            foreach (DirectoryEntry child in entry.Children)
                Delete(child);
            entry.DeleteTree();
        }
    }

    private readonly AdFixture ad;

    /// <summary>
    /// xUnit creates a new instance per test, so this resets the scope and trial flag before each
    /// one.
    /// </summary>
    public ActionTests(AdFixture ad)
    {
        this.ad = ad;
        CurrentSettings.CurrentScope = ad.Scope;
        // With the trial flag on, the form processes only two rows (see TrialStopsAfterTwoRows),
        // so most tests pass at most two objects.
        FormBase.IsTrialVersion = true;
    }

    /// <summary>
    /// Creates an object in the run OU and returns its distinguished name as the server reports it.
    /// Extra attributes come as name/value pairs, so an odd-length attrs throws
    /// IndexOutOfRangeException.
    /// </summary>
    private string New(ObjectType type, string cn, params string[] attrs)
    {
        Dictionary<string, object> values = new Dictionary<string, object> { { "cn", cn } };
        if (type == ObjectType.User)
            values["samaccountname"] = cn.Replace(" ", "");
        for (int i = 0; i < attrs.Length; i += 2)
            values[attrs[i]] = attrs[i + 1];
        Assert.True(ADObjectCreationUtil.CreateObject(values, type, ad.Ou, null, AttributeUpdationMode.ExitOnFailure, ad.Scope, false));
        // A base-scope search on the new entry returns the stored DN, so later comparisons with
        // grid cells and member lists use the server's spelling.
        using (DirectoryEntry entry = new DirectoryEntry("LDAP://127.0.0.1:3899/CN=" + cn + "," + ad.Ou, ad.Scope.Username, ad.Scope.Password))
        using (DirectorySearcher searcher = new DirectorySearcher(entry, "(objectClass=*)", new[] { "distinguishedName" }, SearchScope.Base))
            return searcher.FindOne().Properties["distinguishedName"][0].ToString();
    }

    /// <summary>
    /// The tests treat an empty result as "object or attribute absent", as the delete and mismatch
    /// assertions show.
    /// </summary>
    private static string Get(string dn, string attr)
    {
        return ADObjectCreationUtil.GetAttributeValue(dn, attr);
    }

    private static T Ctl<T>(Form form, string name) where T : Control
    {
        // Find searches nested containers; it takes the first match, throws if none exists, and
        // the cast throws if the control has another type.
        return (T)form.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// Show creates the form's controls before setup fills them. The checks after each call read
    /// the directory at once, so they rely on the action being finished when PerformClick returns.
    /// </summary>
    private static FormActions Run(ObjectType type, ADAction action, Action<FormActions> setup, params string[] dns)
    {
        FormActions form = new FormActions(type, action, dns.ToList());
        form.Show();
        if (setup != null)
            setup(form);
        Ctl<Button>(form, "btnAction").PerformClick();
        return form;
    }

    private static string Result(FormActions form, int row)
    {
        // Convert.ToString turns a null cell into "", which is how rows the action never reached
        // compare equal to "".
        return Convert.ToString(Ctl<DataGridView>(form, "dgvData").Rows[row].Cells["colResult"].Value);
    }

    /// <summary>
    /// Written by CloseNextDialog's timer on the UI thread and read by tests after the dialog has
    /// been closed.
    /// </summary>
    private static string dialogText;

    /// <summary>
    /// Timer ticks only fire while a message loop runs, such as the loop of a modal dialog shown
    /// during the click, so this can close a message box the action raises.
    /// </summary>
    private static void CloseNextDialog()
    {
        dialogText = null;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
        timer.Tick += delegate
        {
            // FormProgress is also modal, so it is excluded to avoid closing the progress window
            // instead of the message.
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is FormProgress));
            if (dialog == null)
                return;
            // The message text sits in a private msgbox_text field and is read by reflection; a
            // modal form without that field is still closed, but the timer keeps polling for a
            // dialog that has it.
            System.Reflection.FieldInfo text = dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            dialogText = dialog.Text + "|" + (text == null ? null : text.GetValue(dialog));
            if (text != null)
                timer.Stop();
            dialog.Close();
        };
        timer.Start();
    }

    private static bool Disabled(string dn)
    {
        // Bit 2 is the ACCOUNTDISABLE flag of userAccountControl; int.Parse throws if the
        // attribute comes back empty.
        return (int.Parse(Get(dn, "userAccountControl")) & 2) != 0;
    }

    [Fact]
    public void DisablesAndEnablesSeveralUsers()
    {
        string a = New(ObjectType.User, "Dis One"), b = New(ObjectType.User, "Dis Two");
        // Enabling first gives both accounts a known starting state whatever the creation defaults
        // are.
        Run(ObjectType.User, ADAction.Enable, null, a, b);
        Assert.False(Disabled(a) || Disabled(b));
        FormActions form = Run(ObjectType.User, ADAction.Disable, null, a, b);
        Assert.True(Disabled(a) && Disabled(b));
        // Row 1 is the second DN, which checks that the result reaches later rows, not only the
        // first.
        Assert.Equal("Account disabled", Result(form, 1));
    }

    [Fact]
    public void UnlocksSeveralUsers()
    {
        // A non-zero lockoutTime marks the accounts locked; unlocking is expected to write "0".
        string a = New(ObjectType.User, "Lck One", "lockoutTime", "132000000000000000"), b = New(ObjectType.User, "Lck Two", "lockoutTime", "132000000000000000");
        FormActions form = Run(ObjectType.User, ADAction.Unlock, null, a, b);
        Assert.Equal(new[] { "0", "0" }, new[] { Get(a, "lockoutTime"), Get(b, "lockoutTime") });
        Assert.Equal("Unlock Completed", Result(form, 0));
    }

    private static string Password(string dn)
    {
        // Each char of the returned string carries one byte, so casting to byte rebuilds the raw
        // value, which is decoded as UTF-16LE and stripped of the surrounding quotes the
        // unicodePwd format uses.
        string quoted = Encoding.Unicode.GetString(Get(dn, "unicodePwd").Select(c => (byte)c).ToArray());
        return quoted.Trim('"');
    }

    [Fact]
    public void ResetsTypedPasswordWithChangeAtNextLogon()
    {
        string a = New(ObjectType.User, "Pwd One"), b = New(ObjectType.User, "Pwd Two");
        Run(ObjectType.User, ADAction.Reset, f =>
        {
            Ctl<TextBox>(f, "tbPwd").Text = Ctl<TextBox>(f, "tbConfirmPwd").Text = "Typed-Pw1!";
            // Checking cbPwdOptions with the default option must set pwdLastSet to 0, the "change
            // at next logon" marker asserted below.
            Ctl<CheckBox>(f, "cbPwdOptions").Checked = true;
        }, a, b);
        Assert.Equal(new[] { "Typed-Pw1!", "Typed-Pw1!" }, new[] { Password(a), Password(b) });
        Assert.Equal(new[] { "0", "0" }, new[] { Get(a, "pwdLastSet"), Get(b, "pwdLastSet") });
        Run(ObjectType.User, ADAction.Reset, f =>
        {
            Ctl<TextBox>(f, "tbPwd").Text = Ctl<TextBox>(f, "tbConfirmPwd").Text = "Typed-Pw2!";
            // The second reset selects rbPwdNeverExpires, which must set the DONT_EXPIRE_PASSWORD
            // bit (0x10000) checked below.
            Ctl<CheckBox>(f, "cbPwdOptions").Checked = Ctl<RadioButton>(f, "rbPwdNeverExpires").Checked = true;
        }, a, b);
        Assert.True(new[] { a, b }.All(dn => (int.Parse(Get(dn, "userAccountControl")) & 0x10000) != 0));
    }

    [Fact]
    public void ResetsRandomPasswordsOfTheLengthSetInFormRandomPassword()
    {
        FormRandomPassword settings = new FormRandomPassword();
        settings.Show();
        // Equal minimum and maximum pin the generated length to 11, and OK stores the setting that
        // the Reset action later reads.
        Ctl<NumericUpDown>(settings, "nudMin").Value = Ctl<NumericUpDown>(settings, "nudMax").Value = 11;
        Ctl<Button>(settings, "btnOK").PerformClick();
        string a = New(ObjectType.User, "Rnd One"), b = New(ObjectType.User, "Rnd Two");
        Run(ObjectType.User, ADAction.Reset, f => Ctl<RadioButton>(f, "rbDynamic").Checked = true, a, b);
        Assert.Equal(new[] { 11, 11 }, new[] { Password(a).Length, Password(b).Length });
        // Different values show that each row gets its own generated password.
        Assert.NotEqual(Password(a), Password(b));
        // The stored policy file is removed so other tests see the default password settings.
        File.Delete(Path.Combine(CommonVariables.GetDomainConfigFolder("adm.local"), "PasswordPolicy.xml"));
    }

    [Fact]
    public void TypedPasswordsMustMatch()
    {
        string a = New(ObjectType.User, "Pwd Bad");
        CloseNextDialog();
        // Mismatched inputs must stop the reset with a message and leave unicodePwd unset.
        Run(ObjectType.User, ADAction.Reset, f => { Ctl<TextBox>(f, "tbPwd").Text = "One-Pw1!"; Ctl<TextBox>(f, "tbConfirmPwd").Text = "Two-Pw1!"; }, a);
        Assert.Equal("", Get(a, "unicodePwd"));
        Assert.EndsWith("The passwords do not match.", dialogText);
    }

    [Fact]
    public void MovesSeveralObjectsToAnOu()
    {
        // A contact is passed to a User-typed form, showing that the action works per DN
        // regardless of the form's object type.
        string a = New(ObjectType.User, "Mov One"), b = New(ObjectType.Contact, "Mov Two");
        string target = "OU=Target," + ad.Ou;
        FormActions form = Run(ObjectType.User, ADAction.Move, f => Ctl<TextBox>(f, "tbTarget").Text = target, a, b);
        Assert.Equal("Move successful.", Result(form, 1));
        // The old DNs no longer exist, so the moved objects are read back under the target OU.
        Assert.Equal("Mov One", Get("CN=Mov One," + target, "cn"));
        Assert.Equal("Mov Two", Get("CN=Mov Two," + target, "cn"));
    }

    [Fact]
    public void DeletesSeveralObjectsButNotAContainerWithChildren()
    {
        string a = New(ObjectType.User, "Del One");
        string ou = "OU=Full," + ad.Ou;
        Assert.True(ADObjectCreationUtil.CreateObject(new Dictionary<string, object> { { "ou", "Full" } }, ObjectType.OrganizationalUnit, ad.Ou, null, AttributeUpdationMode.ExitOnFailure, ad.Scope, false));
        Assert.True(ADObjectCreationUtil.CreateObject(new Dictionary<string, object> { { "cn", "Child" } }, ObjectType.Contact, ou, null, AttributeUpdationMode.ExitOnFailure, ad.Scope, false));
        // Row 0 is a plain user and is deleted; row 1 is an OU that still holds a contact, so it
        // must be refused and kept.
        FormActions form = Run(ObjectType.User, ADAction.Delete, null, a, ou);
        Assert.Equal("", Get(a, "cn"));
        Assert.Equal("The object has subordinate objects. Please delete them first.", Result(form, 1));
        Assert.Equal("Full", Get(ou, "ou"));
    }

    [Fact]
    public void ProtectsSeveralObjectsFromAccidentalDeletion()
    {
        string a = New(ObjectType.User, "Prt One"), b = New(ObjectType.Group, "Prt Two");
        FormActions form = Run(ObjectType.User, ADAction.accidentalDeletion, null, a, b);
        Assert.Equal("AD object protected from accidental deletion", Result(form, 1));
        foreach (string dn in new[] { a, b })
        {
            byte[] sd = Get(dn, "nTSecurityDescriptor").Select(c => (byte)c).ToArray();
            Assert.Contains(new System.Security.AccessControl.RawSecurityDescriptor(sd, 0).DiscretionaryAcl.Cast<System.Security.AccessControl.CommonAce>(), ace => ace.AceQualifier == System.Security.AccessControl.AceQualifier.AccessDenied && ace.SecurityIdentifier.Value == "S-1-1-0");
        }
    }

    /// <summary>
    /// Reads the member values straight from the directory with the fixture's credentials.
    /// </summary>
    private static List<string> Members(string group)
    {
        using (DirectoryEntry entry = new DirectoryEntry("LDAP://127.0.0.1:3899/" + group, "CN=Administrator,CN=Users,DC=adm,DC=local", "Passw0rd!"))
            return entry.Properties["member"].Cast<object>().Select(x => x.ToString()).ToList();
    }

    [Fact]
    public void JoinsAndLeavesGroups()
    {
        string a = New(ObjectType.User, "Grp One"), b = New(ObjectType.User, "Grp Two");
        string g1 = New(ObjectType.Group, "G One"), g2 = New(ObjectType.Group, "G Two");
        // tbTarget takes several groups separated by ';'. Intersect keeps the order of Members, so
        // these Equal checks assume the server returns members in the order they were added.
        Run(ObjectType.User, ADAction.Join, f => Ctl<TextBox>(f, "tbTarget").Text = g1 + ";" + g2, a, b);
        Assert.Equal(new[] { a, b }, Members(g1).Intersect(new[] { a, b }));
        Assert.Equal(new[] { a, b }, Members(g2).Intersect(new[] { a, b }));
        FormActions form = Run(ObjectType.User, ADAction.Unjoin, f => Ctl<TextBox>(f, "tbTarget").Text = g2, a, b);
        Assert.Empty(Members(g2).Intersect(new[] { a, b }));
        Assert.Equal(2, Members(g1).Intersect(new[] { a, b }).Count());
        Assert.StartsWith("Object successfully removed from", Result(form, 0));
    }

    [Fact]
    public void AddsAndRemovesGroupMembersAndListsMemberships()
    {
        string a = New(ObjectType.User, "Mem One"), b = New(ObjectType.Contact, "Mem Two");
        string g = New(ObjectType.Group, "G Mem");
        Run(ObjectType.Group, ADAction.AddMembers, f => Ctl<TextBox>(f, "tbTarget").Text = g, a, b);
        Assert.Equal(2, Members(g).Intersect(new[] { a, b }).Count());

        // GroupsExistent rows are passed as "name;;;dn"; the grid gets one column per group whose
        // ToolTipText is the group DN, and Single throws unless exactly one column matches.
        FormActions list = Run(ObjectType.User, ADAction.GroupsExistent, f => Ctl<CheckBox>(f, "cbNotifiy").Checked = true, "Mem One;;;" + a, "Mem Two;;;" + b);
        DataGridView grid = Ctl<DataGridView>(list, "dgvData");
        DataGridViewColumn col = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.ToolTipText == g);
        Assert.Equal(new[] { "Yes", "Yes" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[col.Index].Value));

        // Only the contact is removed, so the user must remain the sole test member.
        Run(ObjectType.Group, ADAction.RemoveMembers, f => Ctl<TextBox>(f, "tbTarget").Text = g, b);
        Assert.Equal(new[] { a }, Members(g).Intersect(new[] { a, b }));
    }

    /// <summary>
    /// Port 0 lets the OS pick a free port, which the mail settings then point at. Clearing
    /// ADActionUtil's static client by reflection makes the next send build a client for this port
    /// rather than reuse an old one.
    /// </summary>
    private static List<string> Smtp(Action send)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        CurrentSettings.MailServerSettings = new MailServerConfiguration { HostName = "127.0.0.1", Port = ((IPEndPoint)listener.LocalEndpoint).Port, SenderId = "admin@adm.local", LoginMailId = "admin@adm.local" };
        typeof(ADActionUtil).GetField("client", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        List<string> lines = new List<string>();
        Thread server = new Thread(() =>
        {
            while (true)
            {
                TcpClient c;
                // Stop makes the blocked AcceptTcpClient throw SocketException, which is the
                // thread's only way out of the loop.
                try { c = listener.AcceptTcpClient(); } catch (SocketException) { return; }
                using (c)
                using (StreamReader r = new StreamReader(c.GetStream()))
                using (StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    w.WriteLine("220 localhost");
                    for (string l; (l = r.ReadLine()) != null;)
                    {
                        // The lock guards the shared list while the test thread may also be
                        // touching it.
                        lock (lines) lines.Add(l);
                        // After DATA, body lines are recorded up to the lone "." terminator; every
                        // other command gets 250 except QUIT, which ends that connection.
                        if (l == "DATA") { w.WriteLine("354 go"); while ((l = r.ReadLine()) != "." && l != null) lock (lines) lines.Add(l); w.WriteLine("250 ok"); }
                        else if (l == "QUIT") { w.WriteLine("221 bye"); break; }
                        else w.WriteLine("250 ok");
                    }
                }
            }
        });
        server.Start();
        // send runs on the calling thread so the form's UI work stays there; Join makes sure the
        // server has finished with lines before they are returned.
        send();
        listener.Stop();
        server.Join();
        return lines;
    }

    [Fact]
    public void SendsMailToSeveralObjects()
    {
        string a = New(ObjectType.User, "Mail One", "mail", "one@adm.local"), b = New(ObjectType.Contact, "Mail Two", "mail", "two@adm.local");
        FormActions form = null;
        List<string> lines = Smtp(() => form = Run(ObjectType.User, ADAction.SendMail, f => { Ctl<TextBox>(f, "tbSubject").Text = "Hello"; Ctl<TextBox>(f, "tbContent").Text = "Body text"; }, a, b));
        Assert.Contains("RCPT TO:<one@adm.local>", lines);
        Assert.Contains("RCPT TO:<two@adm.local>", lines);
        Assert.Contains("Subject: Hello", lines);
        // Row 1 is the contact, and its result must be shown in green.
        Assert.Equal("Mail sent to two@adm.local", Result(form, 1));
        Assert.Equal(System.Drawing.Color.Green, Ctl<DataGridView>(form, "dgvData").Rows[1].Cells["colResult"].Style.ForeColor);
    }

    [Fact]
    public void NotifiesByMailWhenAsked()
    {
        string a = New(ObjectType.User, "Ntf One", "mail", "ntf@adm.local");
        MailContentSettings settings = MailContentSettings.Load(false, "adm.local");
        // Any stored Disable template is replaced by a known one, and the config folder is created
        // first so Save has somewhere to write.
        settings.MailContents.RemoveAll(x => x.AdAction == ADAction.Disable);
        settings.MailContents.Add(new MailContentPars { AdAction = ADAction.Disable, Subject = "Account disabled", Content = "Your account was disabled." });
        string message;
        Directory.CreateDirectory(Path.Combine(CommonVariables.GetConfigDirectory, "adm.local", "config"));
        Assert.True(settings.Save("adm.local", out message), message);
        FormActions form = null;
        // Checking cbNotifiy makes the Disable action send the template to the account's mail
        // address.
        List<string> lines = Smtp(() => form = Run(ObjectType.User, ADAction.Disable, f => Ctl<CheckBox>(f, "cbNotifiy").Checked = true, a));
        Assert.Contains("RCPT TO:<ntf@adm.local>", lines);
        Assert.Contains("Notification sent to mail", Result(form, 0));

        // The <password> placeholder must be replaced by the typed password in the sent body.
        settings.MailContents.Add(new MailContentPars { AdAction = ADAction.Reset, Subject = "Password reset", Content = "Your new password is <password>" });
        Assert.True(settings.Save("adm.local", out message), message);
        lines = Smtp(() => Run(ObjectType.User, ADAction.Reset, f =>
        {
            Ctl<TextBox>(f, "tbPwd").Text = Ctl<TextBox>(f, "tbConfirmPwd").Text = "Typed-Pw3!";
            Ctl<CheckBox>(f, "cbNotifiy").Checked = true;
        }, a));
        Assert.Contains(lines, l => l.Contains("Your new password is Typed-Pw3!"));
        // Both test templates are removed so other tests send no notifications.
        settings.MailContents.RemoveAll(x => x.AdAction == ADAction.Disable || x.AdAction == ADAction.Reset);
        settings.Save("adm.local", out message);
    }

    [Fact]
    public void ModifyPropertiesAndPermissionsOpenTheirWindowsOnTheObjects()
    {
        string a = New(ObjectType.Group, "Mpp One"), b = New(ObjectType.Group, "Mpp Two");
        ADPropertiesTemplate template = new ADPropertiesTemplate { AccType = ObjectType.Group };
        // A Group template with one editable description field is saved so FormProperties has a
        // field to edit; the resulting Group.xml is deleted afterwards.
        template.AdPropertyTabs.Add(new ADPropertiesTabConfig { Name = "General", AdPropertyParams = new List<ADPropertyParameters> { new ADPropertyParameters { LdapName = "description", DisplayName = "Description", PropertyType = ADPropertyType.Text, Editable = true } } });
        string message;
        template.Save(false, "adm.local", out message);
        // No-op message handlers and the licensed flag let the windows open without needing the
        // main form.
        FormMain.DisplayMessage1 = FormMain.DisplayMessage2 = m => { };
        FormBase.IsLicensed = true;
        List<string> seen = new List<string>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
        timer.Tick += delegate
        {
            // Each modal window is handled once: Tag marks it as seen, its type and grid row count
            // are logged, and FormProperties edits and saves while the other windows are just
            // closed.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible && x.Tag == null).ToList())
            {
                f.Tag = 1;
                Control[] grid = f.Controls.Find("dgvData", true);
                seen.Add(f.GetType().Name + (grid.Length == 0 ? "" : " " + ((DataGridView)grid[0]).Rows.Count));
                if (f is FormProperties)
                {
                    Ctl<CheckBox>(f, "cbEdit").Checked = true;
                    Ctl<TextBox>(f, "tbValue").Text = "Saved from Properties";
                    Ctl<Button>(f, "btnSave").PerformClick();
                }
                else
                    f.Close();
            }
        };
        timer.Start();
        Run(ObjectType.Group, ADAction.Modify, null, a, b);
        Run(ObjectType.Group, ADAction.Properties, null, a);
        Run(ObjectType.Group, ADAction.Permissions, null, a);
        timer.Stop();
        File.Delete(Path.Combine(CommonVariables.GetConfigDirectory, "adm.local", CommonVariables.PropertyFilesDirName, "Group.xml"));
        // The expected log shows Modify opening one window holding both rows, then Properties and
        // then Permissions for a single object.
        Assert.Equal(new[] { "FormModifyAccounts 2", "FormProperties", "FormListPermissions" }, seen);
        Assert.Equal("Saved from Properties", Get(a, "description"));
    }

    [Fact]
    public void DisablingAMailboxAsksForTheExchangeServerFirst()
    {
        string a = New(ObjectType.User, "Exs One");
        // With no Exchange server name set, the mailbox action must prompt and leave row 0
        // untouched.
        ExchangeActionUtil.ExchServerName = string.Empty;
        CloseNextDialog();
        FormActions form = Run(ObjectType.Exch_MailBox, ADAction.Disable, null, a);
        Assert.EndsWith("Please enter your Exchange server name. Leave FQDN blank to add your domain suffix automatically.", dialogText);
        Assert.Equal("", Result(form, 0));
    }

    [Fact]
    public void TrialStopsAfterTwoRows()
    {
        string[] dns = { New(ObjectType.User, "Trl One"), New(ObjectType.User, "Trl Two"), New(ObjectType.User, "Trl Three") };
        CloseNextDialog();
        FormActions form = Run(ObjectType.User, ADAction.Enable, null, dns);
        // The created users start disabled; only the first two rows are enabled before the trial
        // limit stops the run.
        Assert.Equal(new[] { false, false, true }, dns.Select(Disabled));
        Assert.Contains("trial version", dialogText);
        Assert.Equal("", Result(form, 2));
    }

    /// <summary>
    /// Fills in the next open-file dialog: the first modal form found stops the timer, all nested
    /// controls are collected, the path goes into the editable combo box and Open is clicked, with
    /// '&amp;' removed from the button text.
    /// </summary>
    private static void OpenFile(string path, bool thenCloseMessage = false)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
        timer.Tick += delegate
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (dialog == null)
                return;
            timer.Stop();
            List<Control> all = new List<Control>();
            Action<Control> walk = null;
            walk = c => { all.Add(c); foreach (Control x in c.Controls) walk(x); };
            walk(dialog);
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            // Arming CloseNextDialog only now keeps it from catching the file dialog itself, so it
            // closes the message shown after the file is read.
            if (thenCloseMessage)
                CloseNextDialog();
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        };
        timer.Start();
    }

    [Fact]
    public void ImportsSamAccountNamesFromCsvAndEnablesThem()
    {
        string a = New(ObjectType.User, "Csv One"), b = New(ObjectType.User, "Csv Two");
        string csv = Path.Combine(Path.GetTempPath(), "actions" + DateTime.Now.Ticks + ".csv");
        // The sAMAccountName values match the names New builds; the grid must resolve them to the
        // DNs in file order.
        File.WriteAllText(csv, "sAMAccountName,description\r\nCsvOne,x\r\nCsvTwo,y\r\n");
        FormActions form = new FormActions(ObjectType.User, ADAction.Enable, new List<string>());
        form.Show();
        OpenFile(csv);
        Ctl<Button>(form, "btnImport").PerformClick();
        Assert.Equal(new[] { a, b }, Ctl<DataGridView>(form, "dgvData").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        Ctl<Button>(form, "btnAction").PerformClick();
        Assert.False(Disabled(a) || Disabled(b));
    }

    [Fact]
    public void ACsvWithoutTheKeyColumnIsRefused()
    {
        string csv = Path.Combine(Path.GetTempPath(), "actions" + DateTime.Now.Ticks + ".csv");
        // Without a sAMAccountName or distinguishedName column the import must fail with the
        // incorrect-CSV message and add no rows.
        File.WriteAllText(csv, "name,description\r\nCsv Three,x\r\n");
        FormActions form = new FormActions(ObjectType.User, ADAction.Disable, new List<string>());
        form.Show();
        OpenFile(csv, true);
        Ctl<Button>(form, "btnImport").PerformClick();
        Assert.Equal(CommonVariables.ApplicationName + "|" + Messages.ErrorIncorrectCSV, dialogText);
        Assert.Equal(0, Ctl<DataGridView>(form, "dgvData").Rows.Count);
    }

    [Fact]
    public void DeletesObjectsListedByDistinguishedNameInACsv()
    {
        string a = New(ObjectType.User, "Csv Del One"), b = New(ObjectType.User, "Csv Del Two");
        string csv = Path.Combine(Path.GetTempPath(), "actions" + DateTime.Now.Ticks + ".csv");
        // The DNs are quoted because they contain commas, which would otherwise split the CSV
        // fields.
        File.WriteAllText(csv, "distinguishedName,description\r\n\"" + a + "\",x\r\n\"" + b + "\",y\r\n");
        FormActions form = new FormActions(ObjectType.User, ADAction.Delete, new List<string>());
        form.Show();
        OpenFile(csv);
        Ctl<Button>(form, "btnImport").PerformClick();
        Assert.Equal(new[] { a, b }, Ctl<DataGridView>(form, "dgvData").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        Ctl<Button>(form, "btnAction").PerformClick();
        Assert.Equal(new[] { "", "" }, new[] { Get(a, "cn"), Get(b, "cn") });
    }
}
