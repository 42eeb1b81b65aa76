using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ADAccountManager;
using CommonLibrary;
using GeneralLib.FormUtil;
using HelperUtil;
using Xunit;

/// <summary>
/// xUnit builds one AdFixture for the class but a fresh CreateTests for each test, so the host
/// form, panel, timer and queues are per test while the directory OU is shared.
/// </summary>
public class CreateTests : IClassFixture<CreateTests.AdFixture>, IDisposable
{
    /// <summary>
    /// Prepares the directory once per class: makes sure the server is reachable, points the global
    /// settings at it, and creates the OU the tests write into.
    /// </summary>
    public class AdFixture : IDisposable
    {
        /// <summary>
        /// Connection settings used by both the fixture and every test; ConnectedDC sends the
        /// program's LDAP calls to the local server on port 3899.
        /// </summary>
        public readonly ScopeManagement Scope = new ScopeManagement { DomainName = "adm.local", Scope = "DC=adm,DC=local", Username = "CN=Administrator,CN=Users,DC=adm,DC=local", Password = "Passw0rd!", ConnectedDC = "127.0.0.1:3899" };
        /// <summary>
        /// Ticks modulo 1000000 gives a suffix of at most six digits, so a rerun usually gets a
        /// fresh OU even if an earlier run left one behind.
        /// </summary>
        public readonly string OuName = "CreateTests" + DateTime.Now.Ticks % 1000000;
        public string Ou { get { return "OU=" + OuName + ",DC=adm,DC=local"; } }

        public AdFixture()
        {
            bool up;
            // A successful TCP connect to the port is taken as proof that the directory is already
            // running; a refused connection throws SocketException and leads to the startup
            // script.
            try { using (new TcpClient("127.0.0.1", 3899)) up = true; } catch (SocketException) { up = false; }
            if (!up)
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the test binary directory one parent at a time until it finds
                // stubs/ad/start.sh, so the tests run from any build output depth.
                while (!File.Exists(Path.Combine(dir, "stubs/ad/start.sh")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                // WaitForExit blocks until the script returns, so the directory is expected to be
                // up before the OU is created below.
                Process.Start(new ProcessStartInfo("sh", Path.Combine(dir, "stubs/ad/start.sh")) { UseShellExecute = false }).WaitForExit();
            }
            // These globals are what the program's own helpers read, so they must be set before
            // any creation call.
            CurrentSettings.CurrentScope = Scope;
            CurrentSettings.CurrentDomainName = "adm.local";
            // Creates the per-domain folder for property files so that later template and settings
            // saves have a directory to write into.
            Directory.CreateDirectory(Path.Combine(Path.Combine(CommonVariables.GetConfigDirectory, "adm.local"), CommonVariables.PropertyFilesDirName));
            // Creates the OU directly under the domain root; ExitOnFailure makes a failed
            // attribute write fail the whole call, and the assert stops the fixture if the OU
            // cannot be made.
            Assert.True(ADObjectCreationUtil.CreateObject(new Dictionary<string, object> { { "ou", OuName } }, ObjectType.OrganizationalUnit, "DC=adm,DC=local", null, AttributeUpdationMode.ExitOnFailure, Scope, false));
        }

        public void Dispose()
        {
            // Binds to the fixture OU with the administrator credentials and removes it together
            // with everything the tests created.
            Delete(new DirectoryEntry("LDAP://127.0.0.1:3899/" + Ou, Scope.Username, Scope.Password));
        }

        /// <summary>
        /// Recurses depth-first, so each child subtree is handled before its parent's DeleteTree.
        /// </summary>
        private static void Delete(DirectoryEntry entry)
        {
            foreach (DirectoryEntry child in entry.Children)
                Delete(child);
            entry.DeleteTree();
        }
    }

    /// <summary>
    /// Reflection flags reaching both public and non-public instance members, used to get at the
    /// forms' private fields and handlers.
    /// </summary>
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    private readonly AdFixture ad;
    /// <summary>
    /// A real shown form, so the panel and the forms it creates have a parent window and handles.
    /// </summary>
    private readonly Form host = new Form();
    private readonly UCMainMgmtPanel panel;
    /// <summary>
    /// Text of every message box the program showed, in order; tests compare it to the expected
    /// messages.
    /// </summary>
    private readonly List<string> messages = new List<string>();
    /// <summary>
    /// Results to give the next message boxes, first in first out; when empty, a box is answered
    /// with OK.
    /// </summary>
    private readonly Queue<DialogResult> answers = new Queue<DialogResult>();
    /// <summary>
    /// Handlers for the next non-message-box modal dialogs, run strictly in the order they were
    /// added.
    /// </summary>
    private readonly List<Action<Form>> dialogs = new List<Action<Form>>();
    /// <summary>
    /// A Windows Forms timer ticks on the UI thread through the message loop, so it keeps firing
    /// while a modal dialog's own loop is running.
    /// </summary>
    private readonly Timer watcher = new Timer { Interval = 200 };

    /// <summary>
    /// Sets the global scope again because each test may run after others changed it, and marks the
    /// program as a licensed trial, which caps creation at two rows (see Trial_StopsAfterTwoRows).
    /// </summary>
    public CreateTests(AdFixture ad)
    {
        this.ad = ad;
        CurrentSettings.CurrentScope = ad.Scope;
        CurrentSettings.CurrentDomainName = "adm.local";
        FormBase.IsTrialVersion = true;
        FormBase.IsLicensed = true;
        panel = new UCMainMgmtPanel { Dock = DockStyle.Fill };
        host.Size = new System.Drawing.Size(1200, 600);
        host.Controls.Add(panel);
        host.Show();
        // Polling starts only after the host is shown, so any dialog opened by a test's click is
        // picked up within about 200 ms.
        watcher.Tick += Watch;
        watcher.Start();
    }

    /// <summary>
    /// Disposing the timer first stops further polling before the host and its panel go away.
    /// </summary>
    public void Dispose()
    {
        watcher.Dispose();
        host.Dispose();
    }

    // answers the program's message boxes and runs the queued handlers for its dialogs
    private void Watch(object sender, EventArgs e)
    {
        // Only visible modal forms with no Tag are handled; ToList takes a snapshot because
        // answering a box can close it and change OpenForms.
        foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal && x.Tag == null).ToList())
        {
            // Marks the form so a later tick does not answer it again while it is still closing.
            f.Tag = true;
            // Message boxes are recognised by their runtime type name, since their type is not
            // referenced directly.
            if (f.GetType().Name == "MessageBoxForm")
            {
                // The shown text is read from the form's private msgbox_text field and recorded
                // before the box is answered.
                messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                // Setting DialogResult on a modal form closes it and makes ShowDialog return that
                // result to the program.
                f.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
            }
            else if (dialogs.Count > 0)
            {
                // Takes the oldest handler, removing it before running it so a dialog opened by
                // the handler itself gets the next one.
                Action<Form> act = dialogs[0];
                dialogs.RemoveAt(0);
                act(f);
            }
        }
    }

    /// <summary>
    /// Reads a field declared on the object's runtime type, public or not; throws if no such field
    /// exists there.
    /// </summary>
    private static object Get(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
    /// <summary>
    /// Invokes a method by name on the object's runtime type, passing args as given.
    /// </summary>
    private static void Call(object o, string name, params object[] args) { o.GetType().GetMethod(name, Any).Invoke(o, args); }
    /// <summary>
    /// Calls an event handler as the UI would, with the object itself as sender and empty event
    /// args.
    /// </summary>
    private static void Click(object o, string name) { Call(o, name, o, EventArgs.Empty); }
    /// <summary>
    /// Pre-order, depth-first walk over every nested control under c, not including c.
    /// </summary>
    private static IEnumerable<Control> All(Control c) { foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; } }
    /// <summary>
    /// First control anywhere under c with that Name, cast to T; First throws when nothing matches.
    /// </summary>
    private static T Find<T>(Control c, string name) where T : Control { return (T)All(c).First(x => x.Name == name); }

    /// <summary>
    /// Picks the create menu item keyed by the enum name and returns the form the panel placed
    /// first in its content area.
    /// </summary>
    private FormCreateBulkUsers Open(ObjectType type)
    {
        ((ToolStripDropDownButton)Get(panel, "tsddbCreate")).DropDownItems[type.ToString()].PerformClick();
        return (FormCreateBulkUsers)((Panel)Get(panel, "pnlContent")).Controls[0];
    }

    /// <summary>
    /// Opens the creation form and then selects the fixture OU as its scope through the scope
    /// dialog.
    /// </summary>
    private FormCreateBulkUsers OpenInOu(ObjectType type)
    {
        FormCreateBulkUsers form = Open(type);
        // Queued before the click below, because that click shows the scope dialog modally and
        // does not return until the handler closes it.
        dialogs.Add(f =>
        {
            TreeView tv = Find<TreeView>(f, "tvScopes");
            // The fixture OU is looked up among the children of the first root node by its exact
            // text.
            tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == ad.OuName);
            Click(f, "btnOK_Click");
        });
        Click(form, "tsbSelectScope_Click");
        return form;
    }

    /// <summary>
    /// Fills the auto-indexing wizard: values[0] is the record count, then name and value pairs of
    /// wizard controls. For Auto(form, "2", "tbSam", "cu") the loop sets tbSam to "cu" with start 1
    /// and step 1, which yields objects cu1 and cu2.
    /// </summary>
    private static void Auto(FormCreateBulkUsers form, params string[] values)
    {
        Click(form, "tsddbModes_DropDownOpening");
        // Opening the modes drop-down first lets the handler prepare the menu; the wizard is the
        // control hosted as the first item of tsmAutoIndexing.
        Control wizard = ((ToolStripControlHost)((ToolStripMenuItem)Get(form, "tsmAutoIndexing")).DropDownItems[0]).Control;
        Find<Control>(wizard, "tbNoOfRecords").Text = values[0];
        Find<Control>(wizard, "tbStartIndex").Text = "1";
        Find<Control>(wizard, "tbStep").Text = "1";
        // Steps by two so that values[i] is a control name and values[i + 1] its value.
        for (int i = 1; i < values.Length; i += 2)
        {
            Control c = Find<Control>(wizard, values[i]);
            // Radio buttons and check boxes are only ticked; the paired value is ignored for them,
            // so callers pass an empty string.
            if (c is RadioButton)
                ((RadioButton)c).Checked = true;
            else if (c is CheckBox)
                ((CheckBox)c).Checked = true;
            else
                c.Text = values[i + 1];
        }
        Click(wizard, "btnOK_Click");
    }

    /// <summary>
    /// Sets the password for all rows through the password options dialog and ticks
    /// password-never-expires.
    /// </summary>
    private void Password(FormCreateBulkUsers form, string password)
    {
        // The options panel is a FormCreateUserBasic hosted inside the dialog, so it is searched
        // for among the dialog's nested controls.
        dialogs.Add(f =>
        {
            FormCreateUserBasic options = All(f).OfType<FormCreateUserBasic>().First();
            Find<TextBox>(options, "tbPassword").Text = password;
            Find<TextBox>(options, "tbConfirm").Text = password;
            Find<CheckBox>(options, "cbPwdNeverExp").Checked = true;
            Click(options, "btnOK_Click");
        });
        Click(form, "tsbPwdOptions_Click");
    }

    /// <summary>
    /// Writes the CSV text to a temp file named after the fixture OU and imports it through the
    /// program's file dialog.
    /// </summary>
    private void ImportCsv(FormCreateBulkUsers form, string csv)
    {
        string file = Path.Combine(Path.GetTempPath(), ad.OuName + ".csv");
        File.WriteAllText(file, csv);
        Click(form, "tsddbModes_DropDownOpening");
        Control modes = ((ToolStripControlHost)((ToolStripMenuItem)Get(form, "tsmImportCSV")).DropDownItems[0]).Control;
        // The handler targets the open-file dialog: its file name box is the plain ComboBox (exact
        // type, not a subclass) whose text is still empty.
        dialogs.Add(f =>
        {
            All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = file;
            // Button text is compared without the ampersand, since a mnemonic marker may be part
            // of the Open caption.
            All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        });
        // The handler is invoked directly with the first button of the hosted import panel as
        // sender.
        Call(form, "btnImportCsv_Click", All(modes).OfType<Button>().First(), EventArgs.Empty);
    }

    private static DataGridView Grid(FormCreateBulkUsers form) { return (DataGridView)Get(form, "dgvData"); }

    /// <summary>
    /// Opens the named column-tool drop-down and returns the panel hosted as its first item, so its
    /// controls exist and can be filled.
    /// </summary>
    private static Control Columns(FormCreateBulkUsers form, string item)
    {
        ToolStripMenuItem menu = (ToolStripMenuItem)Get(form, item);
        menu.ShowDropDown();
        return ((ToolStripControlHost)menu.DropDownItems[0]).Control;
    }

    /// <summary>
    /// Selects the combo item whose Value matches case-insensitively; throws if no item matches.
    /// </summary>
    private static void Pick(Control dialog, string combo, string value)
    {
        ComboBox cmb = Find<ComboBox>(dialog, combo);
        // Items are ListItemExtender objects, so matching goes through their Value rather than the
        // displayed text.
        cmb.SelectedItem = cmb.Items.Cast<ListItemExtender>().First(x => string.Equals(Convert.ToString(x.Value), value, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Reads an attribute of an object inside the fixture OU by the program's own lookup; tests
    /// expect an empty string when the object was not created.
    /// </summary>
    private string Attr(string rdn, string attr)
    {
        return ADObjectCreationUtil.GetAttributeValue(rdn + "," + ad.Ou, attr);
    }

    [Fact]
    public void MgmtPanel_CreateMenu_OpensEveryObjectType()
    {
        // Every create item except password settings must open a creation form, and the manage
        // menu must offer the same number of items.
        ToolStripDropDownButton create = (ToolStripDropDownButton)Get(panel, "tsddbCreate");
        foreach (ToolStripItem item in create.DropDownItems.Cast<ToolStripItem>().Where(i => (ObjectType)i.Tag != ObjectType.msDS_PasswordSettings).ToList())
        {
            item.PerformClick();
            // Object types whose enum name starts with Exch_ open the Exchange form; all others
            // open the bulk form.
            Assert.IsType(((ObjectType)item.Tag).ToString().StartsWith("Exch_") ? typeof(FormCreateExchObjects) : typeof(FormCreateBulkUsers), ((Panel)Get(panel, "pnlContent")).Controls[0]);
        }
        Assert.Equal(create.DropDownItems.Count, ((ToolStripDropDownButton)Get(panel, "tsddbManage")).DropDownItems.Count);
        panel.ShowMgmtPage(0);
        Assert.Equal("ADAM Users : Create a User", ((Label)Get(panel, "lblTitle")).Text);
    }

    [Fact]
    public void Users_TwoRowsWithPassword_AreCreated()
    {
        FormCreateBulkUsers form = OpenInOu(ObjectType.User);
        // Compared case-insensitively, since the scope box may show the DN in another case than
        // the fixture built it.
        Assert.Equal(ad.Ou.ToLower(), ((ToolStripTextBox)Get(form, "tstbScope")).Text.ToLower());
        Auto(form, "2", "tbSam", "cu", "tbFirst", "Ann", "tbLast", "Lee");
        Password(form, "Secret#123");
        Click(form, "tsbCreate_Click");
        Assert.Equal("cu1", Attr("CN=cu1", "sAMAccountName"));
        Assert.Equal("cu2", Attr("CN=cu2", "sAMAccountName"));
        // 0x10200 is the normal-account flag 0x200 plus the password-never-expires flag 0x10000
        // set by the Password helper's check box.
        Assert.Equal(0x10200, int.Parse(Attr("CN=cu2", "userAccountControl")));
        Assert.Equal("Completed", ((Label)Get(form, "lblStatus")).Text);
        Assert.True(((ToolStripButton)Get(form, "tsbContinue")).Available);
    }

    [Fact]
    public void Users_EmptyPassword_GetsTheFormsMessage()
    {
        FormCreateBulkUsers form = OpenInOu(ObjectType.User);
        Auto(form, "2", "tbSam", "ce", "tbFirst", "A", "tbLast", "B");
        Password(form, "Secret#123");
        // Blanks the password of the second row only, while the first row keeps its password.
        Grid(form).Rows[1].Cells["unicodepwd"].Value = string.Empty;
        // Two Cancel answers are queued for the message boxes the create step may raise.
        answers.Enqueue(DialogResult.Cancel);
        answers.Enqueue(DialogResult.Cancel);
        Click(form, "tsbCreate_Click");
        Assert.Equal(Strings.LoadMsg(UtilityGenerics.MsgStrId.SetPasswordOptionsMsg), messages[0]);
        // The row that still had a password is not created either, so the check stops the whole
        // run before any object is written.
        Assert.Equal(string.Empty, Attr("CN=ce1", "sAMAccountName"));
    }

    [Fact]
    public void Create_WithoutScopeOrLogonName_IsRefused()
    {
        // This form is opened without choosing an OU, so creation must be refused with the
        // blank-OU message.
        FormCreateBulkUsers form = Open(ObjectType.Group);
        Auto(form, "1", "tbSamccountname", "cv", "cbSamSuffix", "", "tbName", "cv", "cbNameSuffix", "");
        Click(form, "tsbCreate_Click");
        form = OpenInOu(ObjectType.Computer);
        Auto(form, "1", "tbSam", "cv", "tbName", "cv");
        // Removing the samaccountname column leaves a computer row without a mandatory attribute,
        // which gives the second message.
        Grid(form).Columns.Remove("samaccountname");
        Click(form, "tsbCreate_Click");
        // Exactly these two messages, in this order; any extra box would fail the test.
        Assert.Equal(new[] { Messages.OU_NAME_BLANK, string.Format(Messages.MANDATORY_ATTRIBUTE_MSG, ObjectType.Computer) }, messages);
    }

    [Fact]
    public void Trial_StopsAfterTwoRows()
    {
        // Three rows against the two-row trial limit set in the constructor.
        FormCreateBulkUsers form = OpenInOu(ObjectType.User);
        Auto(form, "3", "tbSam", "ct", "tbFirst", "A", "tbLast", "B");
        Password(form, "Secret#123");
        Click(form, "tsbCreate_Click");
        // Single asserts that the limit message is the only box shown during the run.
        Assert.Contains("trial version has reached its usage limit", messages.Single());
        Assert.Equal("ct2", Attr("CN=ct2", "sAMAccountName"));
        Assert.Equal(string.Empty, Attr("CN=ct3", "sAMAccountName"));
        // Creation runs on a BackgroundWorker, so the loop pumps messages until it finishes before
        // Continue is clicked.
        while (((System.ComponentModel.BackgroundWorker)Get(form, "bgwCreate")).IsBusy)
            Application.DoEvents();
        Click(form, "tsbContinue_Click");
        // Continue yields exactly one more message box, making the total two.
        Assert.Equal(2, messages.Count);
    }

    [Theory]
    [InlineData(false, "Ann")]
    [InlineData(true, "Amy")]
    public void Csv_WithMacros_CreatesUsers(bool resolveFinally, string first)
    {
        // Loads and saves the domain's creation settings so the form sees the chosen macro mode
        // before it opens.
        ADMgmtSettings settings = ADMgmtSettings.Load("adm.local");
        settings.CreationSettings.ResolveMacroFinally = resolveFinally;
        string message;
        Directory.CreateDirectory(Path.Combine(Path.Combine(CommonVariables.GetConfigDirectory, "adm.local"), "config"));
        settings.Save("adm.local", out message);
        try
        {
            FormCreateBulkUsers form = OpenInOu(ObjectType.User);
            // The first row mixes <LastName> and <lastname>, and its description is only a macro;
            // the second row's first name is Ben plus the theory's name, so the two theory cases
            // create different objects in the shared OU.
            ImportCsv(form, "firstname,lastname,sAMAccountName,displayName,description,unicodePwd\n" + first + ",Cox,<firstname>.<LastName>,<firstname> <lastname>,<&>,Secret#123\nBen" + first + ",Day,<firstname>.<lastname>,x,from csv,Secret#123\n");
            Click(form, "tsbCreate_Click");
        }
        finally
        {
            // Restores ResolveMacroFinally to true even when the test fails, so later tests do not
            // inherit the changed setting.
            settings.CreationSettings.ResolveMacroFinally = true;
            settings.Save("adm.local", out message);
        }
        // Both macro modes must give the same values, including the mixed-case <LastName>
        // reference.
        Assert.Equal(first + ".Cox", Attr("CN=" + first + ".Cox", "sAMAccountName"));
        Assert.Equal(first + " Cox", Attr("CN=" + first + ".Cox", "displayName"));
        // The test expects the <&> description to expand to exactly 15 digits.
        Assert.Matches(@"^\d{15}$", Attr("CN=" + first + ".Cox", "description"));
        Assert.Equal("Day", Attr("CN=Ben" + first + ".Day", "sn"));
        Assert.Equal("from csv", Attr("CN=Ben" + first + ".Day", "description"));
    }

    [Fact]
    public void PropertiesTemplate_FillsEveryRow()
    {
        // Saves a contact template whose only property is an editable description.
        ADPropertiesTemplate template = new ADPropertiesTemplate { AccType = ObjectType.Contact };
        template.AdPropertyTabs.Add(new ADPropertiesTabConfig { Name = "General", AdPropertyParams = new List<ADPropertyParameters> { new ADPropertyParameters { LdapName = "description", DisplayName = "Description", PropertyType = ADPropertyType.Text, Editable = true } } });
        string message;
        template.Save(false, "adm.local", out message);
        FormCreateBulkUsers form = OpenInOu(ObjectType.Contact);
        Auto(form, "2", "tbName", "cp");
        // The column properties dialog shows one AttributeBase for the description; the value
        // holds a <name> macro that is resolved per row.
        dialogs.Add(f =>
        {
            AttributeBase attr = All(f).OfType<AttributeBase>().Single();
            Find<CheckBox>(attr, "cbEdit").Checked = true;
            Find<TextBox>(attr, "tbValue").Text = "contact <name>";
            Find<Button>(f, "btnSave").PerformClick();
        });
        Click(form, "tsddColProp_Click");
        Click(form, "tsbCreate_Click");
        // With names cp1 and cp2, the macro turns into "contact cp1" and "contact cp2".
        Assert.Equal("contact cp1", Attr("CN=cp1", "description"));
        Assert.Equal("contact cp2", Attr("CN=cp2", "description"));
    }

    [Fact]
    public void Individual_Group_MembersAndLogonName()
    {
        // A group template with two editable properties: a member list and the logon name.
        ADPropertiesTemplate template = new ADPropertiesTemplate { AccType = ObjectType.Group };
        template.AdPropertyTabs.Add(new ADPropertiesTabConfig { Name = "General", AdPropertyParams = new List<ADPropertyParameters> { new ADPropertyParameters { LdapName = "member", DisplayName = "Members", PropertyType = ADPropertyType.ADUsers, Editable = true }, new ADPropertyParameters { LdapName = "sAMAccountName", DisplayName = "Logon name", PropertyType = ADPropertyType.Text, Editable = true } } });
        string message;
        // Unlike the properties-file save, this template is saved with true and needs its own
        // template directory.
        Directory.CreateDirectory(Path.Combine(Path.Combine(CommonVariables.GetConfigDirectory, "adm.local"), CommonVariables.ADObjectsCreateTemplateDirName));
        template.Save(true, "adm.local", out message);
        FormCreateBulkUsers form = OpenInOu(ObjectType.Group);
        // the first entry leaves the members unedited: its row keeps an empty (null) member cell
        dialogs.Add(f =>
        {
            // The logon-name editor is the AttributeBase that has no lbValues list, which only the
            // member editor contains.
            AttributeBase logon = All(f).OfType<AttributeBase>().First(a => !All(a).Any(c => c.Name == "lbValues"));
            Find<CheckBox>(logon, "cbEdit").Checked = true;
            Find<TextBox>(logon, "tbValue").Text = "gi0";
            Find<Button>(f, "btnSave").PerformClick();
        });
        Click(form, "tsmIndividual_Click");
        // The second entry ticks every property, adds two member DNs and sets the logon name to
        // gi1.
        dialogs.Add(f =>
        {
            foreach (CheckBox cb in All(f).OfType<CheckBox>().Where(c => c.Name == "cbEdit"))
                cb.Checked = true;
            Find<ListBox>(f, "lbValues").Items.AddRange(new object[] { "CN=Bob Jones,OU=Sales,DC=adm,DC=local", "CN=Dave Brown,OU=IT,DC=adm,DC=local" });
            Find<TextBox>(f, "tbValue").Text = "gi1";
            Find<Button>(f, "btnSave").PerformClick();
        });
        Click(form, "tsmIndividual_Click");
        // Before creation the first row's member cell is still null.
        Assert.Null(Grid(form).Rows[0].Cells["member"].Value);
        Click(form, "tsbCreate_Click");
        Assert.Equal("gi0", Attr("CN=gi0", "sAMAccountName"));
        Assert.Equal(string.Empty, Attr("CN=gi0", "member"));
        Assert.Equal("gi1", Attr("CN=gi1", "sAMAccountName"));
        // The program returns several member values joined by ';', so the value is lowercased and
        // split before comparing.
        Assert.Equal(new[] { "cn=bob jones,ou=sales,dc=adm,dc=local", "cn=dave brown,ou=it,dc=adm,dc=local" }, Attr("CN=gi1", "member").ToLower().Split(';'));
    }

    [Fact]
    public void Columns_ChangeCloneAddSwapRemove()
    {
        FormCreateBulkUsers form = OpenInOu(ObjectType.User);
        Auto(form, "1", "tbSam", "cc", "tbFirst", "Ann", "tbLast", "Lee");
        // Renames the firstname column to givenName.
        Control change = Columns(form, "tsddColChange");
        Pick(change, "cmbCloning", "firstname");
        Pick(change, "cmbNew", "givenName");
        Click(change, "btnOK_Click");
        // Clones lastname into a new sn column, keeping lastname for now.
        Control clone = Columns(form, "tsddColClone");
        Pick(clone, "cmbCloning", "lastname");
        Pick(clone, "cmbNew", "sn");
        Click(clone, "btnOK_Click");
        // Adds description and title columns, each filled with a fixed value.
        Control add = Columns(form, "tsddColAddRemove");
        foreach (string[] col in new[] { new[] { "description", "Dept" }, new[] { "title", "Engineer" } })
        {
            Pick(add, "cmbLdapAttrs", col[0]);
            Find<TextBox>(add, "tbValue").Text = col[1];
            Click(add, "btnOK_Click");
        }
        Control swap = Columns(form, "tsddColSwap");
        // Swapping description and title exchanges their values, which is why the asserts below
        // find them crossed.
        Pick(swap, "cmbColumn1", "description");
        Pick(swap, "cmbColumn2", "title");
        Click(swap, "btnOK_Click");
        // The same add/remove panel is reused in remove mode; clicking the attribute row whose
        // second cell is lastname selects it for removal.
        Find<RadioButton>(add, "rbRemove").Checked = true;
        DataGridView attrs = Find<DataGridView>(add, "dgvAttrs");
        Call(add, "dgvAttrs_CellClick", attrs, new DataGridViewCellEventArgs(0, attrs.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[1].Value) == "lastname").Index));
        Click(add, "btnOK_Click");
        Assert.False(Grid(form).Columns.Contains("lastname"));
        Password(form, "Secret#123");
        Click(form, "tsbCreate_Click");
        // Auto-indexing appended the index to the first and last names, so the renamed and cloned
        // columns hold Ann1 and Lee1.
        Assert.Equal("Ann1", Attr("CN=cc1", "givenName"));
        Assert.Equal("Lee1", Attr("CN=cc1", "sn"));
        Assert.Equal("Dept", Attr("CN=cc1", "title"));
        Assert.Equal("Engineer", Attr("CN=cc1", "description"));
    }

    [Theory]
    [InlineData(ObjectType.Group, "CN=cg1", "groupType", "-2147483640")]
    [InlineData(ObjectType.Contact, "CN=cn1", "cn", "cn1")]
    [InlineData(ObjectType.Computer, "CN=cm1", "sAMAccountName", "cm1$")]
    [InlineData(ObjectType.OrganizationalUnit, "OU=co1", "ou", "co1")]
    [InlineData(ObjectType.InetOrgPerson, "CN=ci1", "objectClass", "top;person;organizationalPerson;user;inetOrgPerson")]
    public void AutoCreate_FromPattern(ObjectType type, string rdn, string attr, string expected)
    {
        FormCreateBulkUsers form = OpenInOu(type);
        // Takes the two letters after the RDN prefix: "CN=cg1" gives "cg" and "OU=co1" gives "co".
        string name = rdn.Substring(3, 2);
        if (type == ObjectType.Group)
            Auto(form, "2", "tbSamccountname", name, "cbSamSuffix", "", "tbName", name, "cbNameSuffix", "", "rbUniversal", "", "rbSecurity", "");
        else if (type == ObjectType.Computer)
            Auto(form, "2", "tbSam", name, "tbName", name);
        else if (type == ObjectType.InetOrgPerson)
            Auto(form, "2", "tbSam", name, "tbFirst", "A", "tbLast", "B");
        else
            Auto(form, "2", "tbName", name);
        Click(form, "tsbCreate_Click");
        Assert.Equal(expected, Attr(rdn, attr));
        // The second object's RDN is the first with 1 replaced by 2, for example CN=cg2, and it
        // must have the attribute too.
        Assert.NotEqual(string.Empty, Attr(rdn.Replace("1", "2"), attr));
    }

    [Fact]
    public void ObjectPicker_FindsSeededUserByFilter()
    {
        ObjTypeSearchSetting setting = new ObjTypeSearchSetting { objType = ObjectType.User };
        setting.propertyWidSearchMode["name"] = (int)SearchMode.StartsWith;
        setting.propertyWidSearchMode["sn"] = (int)SearchMode.Contains;
        // The "(" in the search text is escaped as \28 per the LDAP filter rules; name uses
        // StartsWith (value*) and sn uses Contains (*value*), joined by OR.
        Assert.Equal("(&(objectClass=User)(|(name=Al\\28*)(sn=*Al\\28*)))", ObjectPickerUtil.GetFilterQueryString(setting, "Al("));
        setting.objType = ObjectType.Container;
        // Only objectClass changes with objType; the property part of the filter stays the same.
        Assert.Equal("(&(objectClass=Container)(|(name=Al\\28*)(sn=*Al\\28*)))", ObjectPickerUtil.GetFilterQueryString(setting, "Al("));
        FormObjectPicker picker = new FormObjectPicker(new[] { ObjectType.User }, false);
        // Queued before ShowDialog, which blocks until the handler presses OK after searching and
        // selecting the first result.
        dialogs.Add(f =>
        {
            Find<TextBox>(f, "tbSearch").Text = "Alice";
            Click(f, "btnSearch_Click");
            Find<DataGridView>(f, "dgvObjects").Rows[0].Selected = true;
            Click(f, "btnOK_Click");
        });
        Assert.Equal(DialogResult.OK, picker.ShowDialog(host));
        // The chosen entry is one the directory already contains, not one the fixture created.
        Assert.Equal("cn=alice smith,ou=sales,dc=adm,dc=local", picker.SelectedObjects.Single().ToLower());
        picker.Dispose();
    }
}
