/*
 * UI tests that host the management panel in a shown Form, click its menu items, and drive the
 * forms it opens by invoking their private handlers through reflection. A WinForms Timer runs
 * Watch every 200 ms while modal dialogs block the test. Watch records message box texts and
 * closes those boxes with OK, and hands any other new modal form except FormProgress to the next
 * queued action. Each test queues dialog actions before the call that opens the dialog, in the
 * order the dialogs appear. Outcomes are read back from the directory of the shared AdFixture
 * through AdTool and the utility classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ADAccountManager;
using CommonLibrary;
using HelperUtil;
using Xunit;

// FormCreateExchObjects (with FormExchServers), FormPasswordPolicyGenerator and FormMainPasswordPolicy,
// opened from the Management panel and driven through their handlers over the AD and PowerShell stand-ins.
public class ExchangeFormsTests : IClassFixture<EngineTests.AdFixture>, IDisposable
{
    /// <summary>
    /// Reaches private fields and handlers as well as public ones.
    /// </summary>
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    private readonly EngineTests.AdFixture ad;
    /// <summary>
    /// xUnit creates a new instance for each test, so each test prefixes its object names with its
    /// own tag; tick counts ending in 12345 give 'x12345'.
    /// </summary>
    private readonly string tag = "x" + DateTime.Now.Ticks % 100000;
    private readonly Form host = new Form();
    private readonly UCMainMgmtPanel panel;
    private readonly List<string> messages = new List<string>();
    /// <summary>
    /// A queue of handlers for modal forms. Watch removes the first before running it, so a handler
    /// can Insert(0, ...) one for a dialog it opens itself.
    /// </summary>
    private readonly List<Action<Form>> dialogs = new List<Action<Form>>();
    /// <summary>
    /// A WinForms Timer ticks on the UI thread even while a modal dialog's message loop runs, which
    /// lets Watch act on dialogs that block the test's own call.
    /// </summary>
    private readonly Timer watcher = new Timer { Interval = 200 };

    public ExchangeFormsTests(EngineTests.AdFixture ad)
    {
        this.ad = ad;
        CurrentSettings.CurrentScope = ad.Scope;
        CurrentSettings.CurrentDomainName = "adm.local";
        Environment.SetEnvironmentVariable("PS_LOGON_USER", AdTool.Admin);
        Environment.SetEnvironmentVariable("PS_LOGON_PASSWORD", AdTool.Password);
        // The field is static, so it is reset to empty for each test.
        ExchangeActionUtil.ExchServerName = string.Empty;
        // Trial mode stays on for every test; the contacts test relies on it to reach the usage
        // limit.
        FormBase.IsTrialVersion = true;
        FormBase.IsLicensed = true;
        panel = new UCMainMgmtPanel { Dock = DockStyle.Fill };
        host.Size = new System.Drawing.Size(1200, 600);
        host.Controls.Add(panel);
        host.Show();
        watcher.Tick += Watch;
        watcher.Start();
    }

    public void Dispose()
    {
        // The timer goes first so no tick runs against forms already disposed.
        watcher.Dispose();
        host.Dispose();
    }

    private void Watch(object sender, EventArgs e)
    {
        // ToList snapshots the open forms because handlers open and close forms. Setting Tag marks
        // a form as seen, so each dialog is handled once, and forms whose Tag is already set are
        // skipped.
        foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal && x.Tag == null).ToList())
        {
            f.Tag = true;
            if (f.GetType().Name == "MessageBoxForm")
            {
                // Reads the text from the message box's private msgbox_text field, then closes the
                // box by setting DialogResult.
                messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                f.DialogResult = DialogResult.OK;
            }
            else if (dialogs.Count > 0 && !(f is FormProgress))
            {
                // The action is removed before it runs, so a nested dialog it opens is matched to
                // the next queued action when Watch runs again from that dialog's message loop.
                Action<Form> act = dialogs[0];
                dialogs.RemoveAt(0);
                act(f);
            }
        }
    }

    /// <summary>
    /// Click passes the object itself as sender. All yields descendants depth-first, and Find
    /// throws if no descendant has the given Name.
    /// </summary>
    private static object Get(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
    private static void Click(object o, string name) { o.GetType().GetMethod(name, Any).Invoke(o, new object[] { o, EventArgs.Empty }); }
    private static IEnumerable<Control> All(Control c) { foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; } }
    private static T Find<T>(Control c, string name) where T : Control { return (T)All(c).First(x => x.Name == name); }
    private static void Set(Control f, string nud, int value) { Find<NumericUpDown>(f, nud).Value = value; }

    /// <summary>
    /// Clicks the item keyed by the ObjectType's name in the panel's drop-down field.
    /// </summary>
    private void Menu(string button, ObjectType type)
    {
        ((ToolStripDropDownButton)Get(panel, button)).DropDownItems[type.ToString()].PerformClick();
    }

    /// <summary>
    /// Opens the create form for type, sets its scope to the test OU, writes csv to a temp file
    /// named after tag, and imports that file. The scope picker action selects the node whose text
    /// matches the OU name under the first root node. The file dialog action types the path into
    /// the topmost plain ComboBox and clicks Open.
    /// </summary>
    private FormCreateExchObjects OpenWithRows(ObjectType type, string csv)
    {
        Menu("tsddbCreate", type);
        FormCreateExchObjects form = (FormCreateExchObjects)((Panel)Get(panel, "pnlContent")).Controls[0];
        string ouName = ad.Ou.Split(',')[0].Substring(3);
        dialogs.Add(f =>
        {
            TreeView tv = Find<TreeView>(f, "tvScopes");
            tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == ouName);
            Click(f, "btnOK_Click");
        });
        Click(form, "tsbSelectScope_Click");
        string file = Path.Combine(Path.GetTempPath(), tag + ".csv");
        File.WriteAllText(file, csv);
        Click(form, "tsddbModes_DropDownOpening");
        Control modes = ((ToolStripControlHost)((ToolStripMenuItem)Get(form, "tsmImportCSV")).DropDownItems[0]).Control;
        dialogs.Add(f =>
        {
            // The exact type check skips controls derived from ComboBox; Replace strips the
            // mnemonic ampersand before comparing with 'Open'.
            All(f).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = file;
            All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        });
        // Invoked directly rather than through Click, so the sender is the first button in the
        // hosted control instead of the form.
        form.GetType().GetMethod("btnImportCsv_Click", Any).Invoke(form, new object[] { All(modes).OfType<Button>().First(), EventArgs.Empty });
        return form;
    }

    /// <summary>
    /// The tests expect null when the object or attribute is missing.
    /// </summary>
    private string Attr(string cn, string attr) { return AdTool.Attr("CN=" + cn + "," + ad.Ou, attr); }

    [Fact]
    public void Mailboxes_TwoRows_GetTheDatabasePickedInFormExchServers()
    {
        FormCreateExchObjects form = OpenWithRows(ObjectType.Exch_MailBox, "sAMAccountName,givenName,sn\n" + tag + "a,Ann,Lee\n" + tag + "b,Ben,Day\n");
        dialogs.Add(f =>
        {
            FormCreateUserBasic options = All(f).OfType<FormCreateUserBasic>().First();
            Find<TextBox>(options, "tbPassword").Text = Find<TextBox>(options, "tbConfirm").Text = "Secret#123";
            Click(options, "btnOK_Click");
        });
        // Opens the dialog whose embedded FormCreateUserBasic receives the same password in both
        // boxes.
        Click(form, "tsbPwdOptions_Click");
        List<string> servers = new List<string>();
        dialogs.Add(f =>
        {
            servers.AddRange(Find<ComboBox>(f, "cmbServers").Items.Cast<string>());
            Find<ComboBox>(f, "cmbServers").Text = AdTool.Dc;
            Find<ComboBox>(f, "cmbDatabases").SelectedItem = "Mailbox Database 02";
            Click(f, "btnOK_Click");
        });
        // Opens the server dialog, which records its server list, types AdTool.Dc as the server
        // and picks the second database.
        Click(form, "tsbCreate_Click");
        // Only EX01 is expected in the server list, even though a different name is typed
        // afterwards.
        Assert.Equal(new[] { "EX01" }, servers);
        Assert.Empty(messages);
        foreach (string sam in new[] { tag + "a", tag + "b" })
        {
            // homeMDB must be a DN that starts with the chosen database's CN, compared
            // case-insensitively.
            Assert.StartsWith("cn=Mailbox Database 02,", Attr(sam, "homeMDB"), StringComparison.OrdinalIgnoreCase);
            Assert.Equal(sam + "@adm.local", Attr(sam, "mail"));
        }
        Assert.Equal("Completed", ((Label)Get(form, "lblStatus")).Text);
    }

    [Fact]
    public void Mailboxes_WithoutPasswordOptions_GetTheFormsMessage()
    {
        FormCreateExchObjects form = OpenWithRows(ObjectType.Exch_MailBox, "sAMAccountName\n" + tag + "n\n");
        Click(form, "tsbCreate_Click");
        // Without password options, the create must stop with just this message and create
        // nothing.
        Assert.Equal(new[] { Messages.BULK_CREATE_BASIC_OPTIONS_REQ }, messages);
        Assert.Null(Attr(tag + "n", "sAMAccountName"));
    }

    [Fact]
    public void DistributionGroups_TwoRows_AreCreated()
    {
        // Rows give name and mail, and sAMAccountName is expected to equal name.
        FormCreateExchObjects form = OpenWithRows(ObjectType.Exch_DistGroup, "name,mail\n" + tag + "g1," + tag + "g1@adm.local\n" + tag + "g2," + tag + "g2@adm.local\n");
        Click(form, "tsbCreate_Click");
        Assert.Equal(tag + "g2@adm.local", Attr(tag + "g2", "mail"));
        Assert.Equal(tag + "g1", Attr(tag + "g1", "sAMAccountName"));
    }

    [Fact]
    public void MailContacts_Trial_StopsAfterTwoRows()
    {
        FormCreateExchObjects form = OpenWithRows(ObjectType.Exch_Contact, "name,mail\n" + tag + "c1,c1@ext.org\n" + tag + "c2,c2@ext.org\n" + tag + "c3,c3@ext.org\n");
        Click(form, "tsbCreate_Click");
        // Three rows in trial mode give exactly one usage-limit message; the second row is created
        // and the third is not.
        Assert.Contains("trial version has reached its usage limit", messages.Single());
        Assert.Equal("c2@ext.org", Attr(tag + "c2", "mail"));
        Assert.Null(Attr(tag + "c3", "cn"));
    }

    [Fact]
    public void PasswordPolicy_CreatedForUserAndGroup_ThenModified()
    {
        string[] users = AdTool.AddUsers(ad.Ou, string.Empty, tag + "u");
        Assert.True(ADObjectCreationUtil.CreateObject(new Dictionary<string, object> { { "name", tag + "grp" } }, ObjectType.Group, ad.Ou, null, AttributeUpdationMode.ExitOnFailure, ad.Scope, false));
        // The policy sits in the Password Settings Container under System, outside the test OU.
        string name = tag + " PSO", dn = "CN=" + name + ",CN=Password Settings Container,CN=System," + AdTool.Base;
        string title = null;
        dialogs.Add(f =>
        {
            title = f.Text;
            Find<TextBox>(f, "txt_PolicyName").Text = name;
            Set(f, "nud_Precedence", 3);
            Set(f, "nud_MinPWDLength", 9);
            Set(f, "nud_MaxPasswordAge", 40);
            // Put at the front of the queue for the picker that btnAdd_Click opens; it selects
            // every row matching tag, which takes in the user and the group.
            dialogs.Insert(0, p =>
            {
                Find<TextBox>(p, "tbSearch").Text = tag;
                Click(p, "btnSearch_Click");
                foreach (DataGridViewRow row in Find<DataGridView>(p, "dgvObjects").Rows)
                    row.Selected = true;
                Click(p, "btnOK_Click");
            });
            // Posts the add and save clicks to run after this handler returns.
            f.BeginInvoke((Action)(() =>
            {
                Click(f, "btnAdd_Click");
                Find<Button>(f, "btn_SavePolicy").PerformClick();
            }));
        });
        Menu("tsddbCreate", ObjectType.msDS_PasswordSettings);
        Assert.Equal("Password Policy Generator", title);
        Assert.Equal("9", AdTool.Attr(dn, "msDS-MinimumPasswordLength"));
        // Two msDS-PSOAppliesTo lines in the ldapsearch output mean both the user and the group
        // were linked.
        Assert.Equal(2, AdTool.Ldap("ldapsearch", "-LLL -s base -b \"" + dn + "\" msDS-PSOAppliesTo").Split('\n').Count(l => l.StartsWith("msDS-PSOAppliesTo:")));

        Menu("tsddbModify", ObjectType.msDS_PasswordSettings);
        FormMainPasswordPolicy main = (FormMainPasswordPolicy)((Panel)Get(panel, "pnlContent")).Controls[0];
        DataGridView grid = Find<DataGridView>(main, "dgvPolicies");
        // Makes the row whose first cell equals the policy name current, so Modify edits that
        // policy.
        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name).Cells[0];
        bool nameLocked = false;
        dialogs.Add(f =>
        {
            nameLocked = Find<TextBox>(f, "txt_PolicyName").ReadOnly;
            Set(f, "nud_MinPWDLength", 12);
            Find<Button>(f, "btn_SavePolicy").PerformClick();
        });
        Click(main, "tsbModify_Click");
        Assert.True(nameLocked);
        Assert.Equal("12", AdTool.Attr(dn, "msDS-MinimumPasswordLength"));
        // The user's resultant policy is expected to be this one.
        Assert.Equal(dn, AdTool.Attr(users[0], "msDS-ResultantPSO"), StringComparer.OrdinalIgnoreCase);
        // The fixture's OU removal does not reach the policy container, so the policy is deleted
        // here.
        PasswordPolicyUtil.DeletePolicy(PasswordPolicyUtil.GetPasswordPolicyInfoFromDN(dn, ad.Scope));
    }

    [Theory]
    [InlineData("nud_MinPWDLength", 300, 0, "Minimum password length cannot be more than 255.")]
    [InlineData("nud_MinPasswordAge", 30, 20, "Minimum password age must be less than the maximum password age.")]
    public void PasswordPolicy_BadValue_GetsTheFormsMessage(string field, int value, int maxAge, string message)
    {
        string name = tag + " Bad";
        string error = null;
        bool open = false;
        dialogs.Add(f =>
        {
            Find<TextBox>(f, "txt_PolicyName").Text = name;
            Set(f, "nud_Precedence", 1);
            // The maximum age is set before the field under test, so the minimum-age case is
            // checked against it.
            Set(f, "nud_MaxPasswordAge", maxAge);
            Set(f, field, value);
            Find<Button>(f, "btn_SavePolicy").PerformClick();
            // Reads the error shown on the field's control from the private errorProvider1.
            error = ((ErrorProvider)Get(f, "errorProvider1")).GetError(Find<Control>(f, field));
            // The form counts as still open when it is visible and has no DialogResult; it is then
            // closed by the handler itself.
            open = f.Visible && f.DialogResult == DialogResult.None;
            f.Close();
        });
        Menu("tsddbCreate", ObjectType.msDS_PasswordSettings);
        Assert.Equal(message, error);
        Assert.True(open);
        // A rejected value must leave no policy with this name.
        Assert.DoesNotContain(PasswordPolicyUtil.GetPolicies(ad.Scope), p => p.PolicyName == name);
    }
}
