/*
 * UI-driven tests of FormModifyAccounts, which applies attribute values to several directory
 * objects at once. The fixture starts the local directory server if nothing answers on port 3899,
 * then creates a tagged OU holding three users, a group, a contact and a computer, and deletes the
 * OU when the class finishes. Tests reach private form members through reflection (Get, Call).
 * OnModal answers modal dialogs from a timer, and it must be started before the call that opens a
 * dialog because that call blocks until the dialog closes. Message box texts are collected in
 * messages, and each test's timers are disposed afterwards.
 */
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
using HelperUtil;
using Xunit;

public class ModifyTests : IClassFixture<ModifyTests.AdFixture>, IDisposable
{
    public class AdFixture : IDisposable
    {
        public readonly ScopeManagement Scope = new ScopeManagement { DomainName = "adm.local", Scope = "DC=adm,DC=local", Username = "CN=Administrator,CN=Users,DC=adm,DC=local", Password = "Passw0rd!", ConnectedDC = "127.0.0.1:3899" };
        /// <summary>
        /// Ticks modulo 100000000 keeps at most eight digits, so ticks ending in ...12345678 give
        /// "MT12345678", and each run gets a different OU.
        /// </summary>
        public readonly string Tag = "MT" + DateTime.Now.Ticks % 100000000;
        public string Ou { get { return "OU=" + Tag + ",DC=adm,DC=local"; } }

        public AdFixture()
        {
            bool up;
            // A successful TCP connection shows that the server is already listening.
            try { using (new TcpClient("127.0.0.1", 3899)) up = true; }
            catch (SocketException) { up = false; }
            if (!up)
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the test binaries until the start script is found; trimming the
                // trailing slash makes GetDirectoryName move up one level.
                while (!File.Exists(Path.Combine(dir, "stubs/ad/start.sh")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                Process.Start(new ProcessStartInfo("sh", Path.Combine(dir, "stubs/ad/start.sh")) { UseShellExecute = false }).WaitForExit();
            }
            CurrentSettings.CurrentScope = Scope;
            CurrentSettings.CurrentDomainName = "adm.local";
            // The OU is created first because every other object is created inside it.
            Create(ObjectType.OrganizationalUnit, "ou", Tag, "DC=adm,DC=local");
            for (int i = 1; i <= 3; i++)
                Create(ObjectType.User, "sAMAccountName", Tag + "u" + i, Ou);
            Create(ObjectType.Group, "sAMAccountName", Tag + "g", Ou);
            Create(ObjectType.Contact, "cn", Tag + "c", Ou);
            Create(ObjectType.Computer, "cn", Tag + "pc", Ou);
        }

        private void Create(ObjectType type, string key, string name, string parent)
        {
            // ExitOnFailure together with the assertion makes any failed attribute fail fixture
            // setup.
            Assert.True(ADObjectCreationUtil.CreateObject(new Dictionary<string, object> { { key, name } }, type, parent, null, AttributeUpdationMode.ExitOnFailure, Scope, false));
        }

        public void Dispose()
        {
            Delete(new DirectoryEntry("LDAP://127.0.0.1:3899/" + Ou, Scope.Username, Scope.Password));
        }

        /// <summary>
        /// Deletes each child, depth first, before deleting the entry itself.
        /// </summary>
        private static void Delete(DirectoryEntry entry)
        {
            foreach (DirectoryEntry child in entry.Children)
                Delete(child);
            entry.DeleteTree();
        }
    }

    private const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    private readonly AdFixture ad;
    private readonly List<string> messages = new List<string>();
    /// <summary>
    /// Timers keep ticking until disposed, so Dispose stops them before the next test's forms open.
    /// </summary>
    private readonly List<Timer> timers = new List<Timer>();

    public ModifyTests(AdFixture ad)
    {
        this.ad = ad;
        CurrentSettings.CurrentScope = ad.Scope;
        CurrentSettings.CurrentDomainName = "adm.local";
    }

    public void Dispose()
    {
        timers.ForEach(t => t.Dispose());
    }

    /// <summary>
    /// For example, "u1" gives "CN=MT12345678u1,OU=MT12345678,DC=adm,DC=local"; this works because
    /// each object's CN is the tag plus its short name.
    /// </summary>
    private string Dn(string name) { return "CN=" + ad.Tag + name + "," + ad.Ou; }

    private static object Get(object o, string field)
    {
        // GetField does not return private fields declared on base classes, so each type up the
        // chain is searched; null means no such field was found.
        for (Type t = o.GetType(); t != null; t = t.BaseType)
            if (t.GetField(field, All) != null)
                return t.GetField(field, All).GetValue(o);
        return null;
    }

    private static object Call(object o, string method, params object[] args)
    {
        // The overload is chosen by the runtime types of the arguments, so none may be null and
        // each must match the parameter type exactly.
        return o.GetType().GetMethod(method, All, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);
    }

    // answers the program's message boxes with OK and runs act on the first visible form of the given type
    private void OnModal(string typeName, Action<Form> act)
    {
        // This is the Windows Forms timer, whose ticks run on the UI thread while a modal dialog's
        // message loop is running.
        Timer timer = new Timer { Interval = 200 };
        timers.Add(timer);
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // A non-null Tag marks a form that has already been handled, so each dialog is
                // answered only once.
                if (!f.Visible || f.Tag != null)
                    continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    f.Tag = 1;
                    messages.Add(Convert.ToString(Get(f, "msgbox_text")));
                    // Setting DialogResult closes the modal message box and lets the blocked call
                    // continue.
                    f.DialogResult = DialogResult.OK;
                }
                else if (f.GetType().Name == typeName)
                {
                    f.Tag = 1;
                    act(f);
                }
            }
        };
        timer.Start();
    }

    private FormModifyAccounts Open(ObjectType type, params string[] dns)
    {
        // With no DNs the form opens empty; otherwise it opens with those objects loaded as rows.
        FormModifyAccounts form = dns.Length == 0 ? new FormModifyAccounts(type) : new FormModifyAccounts(type, true, dns.ToList());
        form.Show();
        return form;
    }

    private static DataGridView Grid(FormModifyAccounts form) { return (DataGridView)Get(form, "dgvData"); }

    /// <summary>
    /// Arguments come in name and value pairs; an odd count reads past the end of the array.
    /// </summary>
    private static void SetColumn(FormModifyAccounts form, bool overwrite, params string[] attrValues)
    {
        List<ADPropertyParameters> attrs = new List<ADPropertyParameters>();
        for (int i = 0; i < attrValues.Length; i += 2)
            attrs.Add(new ADPropertyParameters { LdapName = attrValues[i], DisplayName = attrValues[i], Value = attrValues[i + 1] });
        Call(form, "AddAdvancedPropColumns", attrs, overwrite, false);
    }

    private void Update(FormModifyAccounts form)
    {
        // No form type is named "none", so this timer only answers message boxes and never calls
        // act.
        OnModal("none", null);
        Call(form, "tsbUpdate_Click", form, EventArgs.Empty);
    }

    /// <summary>
    /// Clicks the mode menu item at this index: 0 opens the object picker and 3 loads rows from a
    /// CSV file.
    /// </summary>
    private static void Mode(FormModifyAccounts form, int index)
    {
        ToolStripDropDownButton modes = (ToolStripDropDownButton)Get(form, "tsddbModes");
        Call(form, "tsddbModes_DropDownItemClicked", modes, new ToolStripItemClickedEventArgs(modes.DropDownItems[index]));
    }

    /// <summary>
    /// Reads one attribute of a tagged object; an unset attribute reads as an empty string.
    /// </summary>
    private string Value(string name, string attr) { return ADObjectCreationUtil.GetAttributeValue(Dn(name), attr); }

    [Fact]
    public void PickedUsersGetTwoAttributes()
    {
        FormModifyAccounts form = Open(ObjectType.User);
        OnModal("FormObjectPicker", picker =>
        {
            // The search text matches all three users; every row is then selected except u3.
            Get(picker, "tbSearch").GetType().GetProperty("Text").SetValue(Get(picker, "tbSearch"), ad.Tag + "u");
            Call(picker, "btnSearch_Click", picker, EventArgs.Empty);
            DataGridView found = (DataGridView)Get(picker, "dgvObjects");
            found.ClearSelection();
            foreach (DataGridViewRow row in found.Rows)
                row.Selected = !Convert.ToString(row.Cells["distinguishedname"].Value).Contains("u3,");
            Call(picker, "btnOK_Click", picker, EventArgs.Empty);
        });
        // The picker opened here is handled by the timer armed above.
        Mode(form, 0);
        Assert.Equal(2, Grid(form).RowCount);
        SetColumn(form, true, "title", "Picked", "department", "Bulk");
        Update(form);
        Assert.Equal(new[] { "Picked", "Bulk", "Picked", "Bulk" }, new[] { Value("u1", "title"), Value("u1", "department"), Value("u2", "title"), Value("u2", "department") });
        // u3 was not picked, so its title stays empty.
        Assert.Equal("", Value("u3", "title"));
        form.Close();
    }

    [Fact]
    public void CsvOfSamAccountNamesLoadsRowsAndApplies()
    {
        string csv = Path.GetTempFileName();
        // The row for the unknown account is dropped, and "<description> lead" resolves from the
        // row's own description to "From CSV lead".
        File.WriteAllText(csv, "sAMAccountName,description,title\n" + ad.Tag + "u2,From CSV,<description> lead\nnosuchaccount,x,y\n");
        FormModifyAccounts form = Open(ObjectType.User);
        OnModal("DialogForm", dialog =>
        {
            // The file dialog is filled through its owner's private file name box and open button.
            object owner = Get(dialog, "owner");
            ((ComboBox)Get(owner, "fileNameComboBox")).Text = csv;
            ((Button)Get(owner, "openSaveButton")).PerformClick();
        });
        Mode(form, 3);
        DataGridView grid = Grid(form);
        Assert.Equal(1, grid.RowCount);
        Assert.Equal(Dn("u2"), grid.Rows[0].Cells["distinguishedname"].Value.ToString(), true);
        Assert.Equal("From CSV", grid.Rows[0].Cells["description"].Value);
        Update(form);
        Assert.Equal("From CSV", Value("u2", "description"));
        Assert.Equal("From CSV lead", Value("u2", "title"));
        form.Close();
        File.Delete(csv);
    }

    [Theory]
    [InlineData(ObjectType.Contact, true)]
    [InlineData(ObjectType.Exch_Contact, false)]
    public void CsvOfNamesAndDnsLoadsContacts(ObjectType type, bool withDn)
    {
        string csv = Path.GetTempFileName();
        // Contacts are given either a name and a DN, or only a name (for the Exch_Contact case),
        // to show that both forms of CSV load the object.
        File.WriteAllText(csv, withDn ? "name,distinguishedName,description\n" + ad.Tag + "c,\"" + Dn("c") + "\",From " + type + "\n" : "name,description\n" + ad.Tag + "c,From " + type + "\n");
        FormModifyAccounts form = Open(type);
        OnModal("DialogForm", dialog =>
        {
            object owner = Get(dialog, "owner");
            ((ComboBox)Get(owner, "fileNameComboBox")).Text = csv;
            ((Button)Get(owner, "openSaveButton")).PerformClick();
        });
        Mode(form, 3);
        Assert.Equal(1, Grid(form).RowCount);
        Update(form);
        Assert.Equal("From " + type, Value("c", "description"));
        form.Close();
        File.Delete(csv);
    }

    [Theory]
    [InlineData(ObjectType.Exch_MailBox, "samaccountname")]
    [InlineData(ObjectType.Exch_DistGroup, "member")]
    [InlineData(ObjectType.Exch_Contact, "mailnickname")]
    public void ExchangeTypesOfferSchemaAttributesToAddAsColumns(ObjectType type, string attr)
    {
        FormModifyAccounts form = Open(type);
        Control addRemove = ((ToolStripControlHost)((ToolStripMenuItem)Get(form, "tsddColAddRemove")).DropDownItems[0]).Control;
        // The load handler is invoked directly to fill the attribute combo box without showing the
        // drop-down.
        Call(addRemove, "FormAddRemoveColADObjUpdate_Load", addRemove, EventArgs.Empty);
        Assert.Contains(((System.Collections.IEnumerable)((ComboBox)Get(addRemove, "cmbLdapAttrs")).DataSource).Cast<GeneralLib.FormUtil.ListItemExtender>(), i => attr.Equals(i.Value.ToString(), StringComparison.OrdinalIgnoreCase));
        form.Close();
    }

    [Fact]
    public void OverwriteOptionDecidesForFilledCells()
    {
        FormModifyAccounts form = Open(ObjectType.User, Dn("u1"), Dn("u2"));
        DataGridView grid = Grid(form);
        SetColumn(form, true, "physicalDeliveryOfficeName", "Old");
        // The second row's cell is blanked so that a non-overwriting add has an empty cell to
        // fill.
        grid.Rows[1].Cells["physicaldeliveryofficename"].Value = "";
        SetColumn(form, false, "physicalDeliveryOfficeName", "Kept");
        // Without overwrite only the empty cell takes the new value, giving Old then Kept; with
        // overwrite both become New.
        Assert.Equal(new object[] { "Old", "Kept" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["physicaldeliveryofficename"].Value).ToArray());
        SetColumn(form, true, "physicalDeliveryOfficeName", "New");
        Assert.Equal(new object[] { "New", "New" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["physicaldeliveryofficename"].Value).ToArray());
        form.Close();
    }

    [Fact]
    public void MissingObjectGetsErrorInItsRow()
    {
        FormModifyAccounts form = Open(ObjectType.User, "CN=Nobody," + ad.Ou, Dn("u1"));
        SetColumn(form, true, "telephoneNumber", "555-0101");
        Update(form);
        DataGridView grid = Grid(form);
        // The missing object gets error text in its result cell, and the update still applies to
        // the next row.
        Assert.NotEqual("", Convert.ToString(grid.Rows[0].Cells["colResult"].Value));
        Assert.Equal("", Convert.ToString(grid.Rows[1].Cells["colResult"].Value));
        Assert.Equal("555-0101", Value("u1", "telephoneNumber"));
        form.Close();
    }

    [Fact]
    public void TrialStopsAfterTwoRows()
    {
        // The test needs a trial build; the trial stops after two rows and shows the
        // excess-objects message, which OnModal collects.
        Assert.True(FormBase.IsTrialVersion);
        FormModifyAccounts form = Open(ObjectType.User, Dn("u1"), Dn("u2"), Dn("u3"));
        SetColumn(form, true, "company", "Trial Co");
        Update(form);
        Assert.Contains(Messages.TRIAL_VERSION_EXCESS_OBJECTS, messages);
        Assert.Equal(new[] { "Trial Co", "Trial Co", "" }, new[] { Value("u1", "company"), Value("u2", "company"), Value("u3", "company") });
        form.Close();
    }

    [Theory]
    [InlineData(ObjectType.Group, "g")]
    [InlineData(ObjectType.Contact, "c")]
    [InlineData(ObjectType.Computer, "pc")]
    public void OtherObjectTypesAreModified(ObjectType type, string name)
    {
        // The group, contact and computer are all addressed by CN through Dn, since each was
        // created with CN equal to the tag plus its name.
        FormModifyAccounts form = Open(type, Dn(name));
        SetColumn(form, true, "description", "Modified " + type);
        Update(form);
        Assert.Equal("Modified " + type, Value(name, "description"));
        form.Close();
    }
}
