using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;
using Xunit;

/// <summary>
/// IClassFixture makes xUnit build one AdFixture and hand it to every test instance, so all tests
/// share one OU; each test therefore uses its own CNs, since a second create with the same CN is
/// expected to fail.
/// </summary>
public class EngineTests : IClassFixture<EngineTests.AdFixture>
{
    /// <summary>
    /// Shared setup that ExchangeFormsTests also uses: ensures the directory answers, sets the
    /// static CurrentSettings, and creates the test OU; Dispose removes that OU.
    /// </summary>
    public class AdFixture : IDisposable
    {
        /// <summary>
        /// Every call in both test classes binds with these credentials, and ConnectedDC holds host
        /// and port, so requests go to the same listener that IsUp probes.
        /// </summary>
        public readonly ScopeManagement Scope = new ScopeManagement { DomainName = "adm.local", Scope = "DC=adm,DC=local", Username = "CN=Administrator,CN=Users,DC=adm,DC=local", Password = "Passw0rd!", ConnectedDC = "127.0.0.1:3899" };
        /// <summary>
        /// The Ticks suffix gives each run its own OU name, so objects left by a run whose Dispose
        /// did not complete do not collide with a new run's names.
        /// </summary>
        public readonly string Ou = "OU=EngineTests" + DateTime.Now.Ticks + ",DC=adm,DC=local";

        public AdFixture()
        {
            // The start script runs only when nothing listens on the port, so a directory that is
            // already running is reused.
            if (!IsUp())
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up one parent at a time from the test binary directory until the script is
                // found; TrimEnd('/') keeps GetDirectoryName from returning the same directory for
                // a path that ends in a slash. With no such ancestor, GetDirectoryName finally
                // returns null and Path.Combine throws ArgumentNullException.
                while (!File.Exists(Path.Combine(dir, "stubs/ad/start.sh")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                // Blocks until the script exits, so the OU creation below runs after it; the exit
                // code is not read.
                Process.Start(new ProcessStartInfo("sh", Path.Combine(dir, "stubs/ad/start.sh")) { UseShellExecute = false }).WaitForExit();
            }
            // CurrentSettings is static, so these values stay in force for every later test in the
            // process.
            CurrentSettings.CurrentScope = Scope;
            CurrentSettings.CurrentDomainName = "adm.local";
            // The OU value comes from Ou's first RDN with its 'OU=' prefix cut off by
            // Substring(3). Together, ExitOnFailure and the assert make the fixture, and so every
            // test, fail if the OU cannot be created.
            Assert.True(ADObjectCreationUtil.CreateObject(new Dictionary<string, object> { { "ou", Ou.Split(',')[0].Substring(3) } }, ObjectType.OrganizationalUnit, "DC=adm,DC=local", null, AttributeUpdationMode.ExitOnFailure, Scope, false));
        }

        /// <summary>
        /// Opens a TCP connection only to see whether it succeeds and closes it at once; only a
        /// SocketException counts as down.
        /// </summary>
        private static bool IsUp()
        {
            try { using (new TcpClient("127.0.0.1", 3899)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            // Binds a fresh entry to the test OU, so the tree removal covers every object the
            // tests created there.
            Delete(new DirectoryEntry("LDAP://127.0.0.1:3899/" + Ou, Scope.Username, Scope.Password));
        }

        /// <summary>
        /// Recurses into each child before calling DeleteTree on the entry itself, so subtrees are
        /// removed bottom-up.
        /// </summary>
        private static void Delete(DirectoryEntry entry)
        {
            foreach (DirectoryEntry child in entry.Children)
                Delete(child);
            entry.DeleteTree();
        }
    }

    private readonly AdFixture ad;

    public EngineTests(AdFixture ad)
    {
        this.ad = ad;
        // Re-applies the fixture's scope for each test because CurrentSettings is static and other
        // code in the process also writes it.
        CurrentSettings.CurrentScope = ad.Scope;
    }

    /// <summary>
    /// Puts cn into the caller's dictionary, overwriting any cn there, and creates the object
    /// directly under the test OU. Because the dictionary is changed, callers that reuse one
    /// dictionary pass a copy. Mode defaults to ContinueOnFailure, and options, which carry the
    /// password settings, are null unless given.
    /// </summary>
    private bool Create(ObjectType type, string cn, Dictionary<string, object> attrs, AttributeUpdationMode mode = AttributeUpdationMode.ContinueOnFailure, CreateUserBasicOptions options = null)
    {
        attrs["cn"] = cn;
        return ADObjectCreationUtil.CreateObject(attrs, type, ad.Ou, options, mode, ad.Scope, false);
    }

    private string Get(string cn, string attr)
    {
        // A value containing '=' is taken as a full DN and used unchanged; anything else becomes
        // 'CN=<cn>,' plus the test OU. For example, 'Ann Lee' becomes 'CN=Ann Lee,' followed by
        // Ou. Tests expect an empty string for an attribute or object that does not exist.
        return ADObjectCreationUtil.GetAttributeValue((cn.Contains("=") ? cn : "CN=" + cn + ",") + (cn.Contains("=") ? "" : ad.Ou), attr);
    }

    private List<List<string>> Report(ObjectType type, AvailableFilters filter, object arg = null, string scope = null)
    {
        // Collects every row that ExecuteReport passes to the callback and ignores the count
        // argument. scope defaults to the test OU. progress is null, and stopped starts false and
        // is never set here.
        List<List<string>> rows = new List<List<string>>();
        ProgressDelegate progress = null;
        bool stopped = false;
        ADReportUtil.ExecuteReport(type, filter, scope ?? ad.Ou, ad.Scope, arg, ref progress, (vals, count) => rows.Add(vals), ref stopped);
        return rows;
    }

    private List<string> Column(ObjectType type, AvailableFilters filter, object arg = null, string scope = null, string attr = "sAMAccountName")
    {
        // Finds attr's position among the keys that GetColumnLoadedDataTableForFilter returns,
        // then takes that cell from each row. This relies on rows listing their values in key
        // order, which the domain-wide test checks through the row length. If attr is not a key,
        // IndexOf gives -1 and the indexer throws. The sort lets tests compare against a fixed
        // list.
        int index = ADReportUtil.GetColumnLoadedDataTableForFilter(type, filter).Keys.ToList().IndexOf(attr);
        return Report(type, filter, arg, scope).Select(row => row[index]).OrderBy(x => x).ToList();
    }

    [Fact]
    public void CreatesSeveralUsersWithAttributesPasswordAndOptions()
    {
        // Three users that differ only in the never-expire, disabled and change-at-next-logon
        // flags; the userAccountControl values asserted below follow this row order.
        var rows = new[] { new { Cn = "Ann Lee", Sam = "alee", Never = false, Disabled = false, Change = true },
                           new { Cn = "Ben Ray", Sam = "bray", Never = true, Disabled = false, Change = false },
                           new { Cn = "Cid Orr", Sam = "corr", Never = false, Disabled = true, Change = false } };
        foreach (var row in rows)
        {
            // Each password is built from the row's sAMAccountName, and the bool flags become
            // CheckState values.
            CreateUserBasicOptions options = new CreateUserBasicOptions { Password = "Pw-" + row.Sam + "1!", ChangePwdAtNextLogon = row.Change, PwdNeverExp = row.Never ? CheckState.Checked : CheckState.Unchecked, AccntDisabled = row.Disabled ? CheckState.Checked : CheckState.Unchecked };
            // givenName and sn come from splitting the CN at its space. displayname holds <attr>
            // placeholders that the test expects to be filled from the object's own attributes,
            // including department, which comes later in the same dictionary.
            Assert.True(Create(ObjectType.User, row.Cn, new Dictionary<string, object> { { "samaccountname", row.Sam }, { "givenname", row.Cn.Split(' ')[0] }, { "sn", row.Cn.Split(' ')[1] }, { "displayname", "<givenName> <sn> (<department>)" }, { "department", "Ops" } }, AttributeUpdationMode.ExitOnFailure, options));
        }

        // Filling '<givenName> <sn> (<department>)' for Ann Lee gives 'Ann Lee (Ops)'.
        Assert.Equal("Ann Lee (Ops)", Get("Ann Lee", "displayName"));
        Assert.Equal("person", Get("Ann Lee", "objectCategory"));
        // One expected value per row in row order: the plain user, the never-expiring user and the
        // disabled user.
        Assert.Equal(new[] { "512", "66048", "514" }, rows.Select(r => Get(r.Cn, "userAccountControl")));
        // Only Ann has ChangePwdAtNextLogon set, so only her pwdLastSet is expected to be '0',
        // while Ben's is expected to be empty.
        Assert.Equal("0", Get("Ann Lee", "pwdLastSet"));
        Assert.Equal("", Get("Ben Ray", "pwdLastSet"));
        // The expected text is built by encoding the password, wrapped in double quotes, as UTF-16
        // and then decoding those bytes as UTF-8.
        Assert.Equal(Encoding.UTF8.GetString(Encoding.Unicode.GetBytes("\"Pw-bray1!\"")), Get("Ben Ray", "unicodePwd"));
    }

    [Fact]
    public void CreatingAnExistingObjectFailsAndLeavesItAsItWas()
    {
        Assert.True(Create(ObjectType.User, "Dup User", new Dictionary<string, object> { { "description", "first" } }));
        // Creating an existing CN must return false, and the description check below shows that
        // the failed call must not overwrite the first object.
        Assert.False(Create(ObjectType.User, "Dup User", new Dictionary<string, object> { { "description", "second" } }));
        Assert.Equal("first", Get("Dup User", "description"));
    }

    [Fact]
    public void UpdatesAttributesOfSeveralObjects()
    {
        Assert.True(Create(ObjectType.User, "Upd One", new Dictionary<string, object> { { "title", "Old" } }));
        Assert.True(Create(ObjectType.User, "Upd Two", new Dictionary<string, object>()));
        Assert.True(Create(ObjectType.Group, "Upd Group", new Dictionary<string, object>()));
        foreach (string cn in new[] { "Upd One", "Upd Two" })
            Assert.Equal("", ADObjectCreationUtil.UpdateObject("CN=" + cn + "," + ad.Ou, new Dictionary<string, object> { { "title", "" }, { "Department (department)", "Finance" }, { "company", "ACME" } }, AttributeUpdationMode.ContinueOnFailure, ad.Scope));
        // A string array for member adds both users in one call.
        Assert.Equal("", ADObjectCreationUtil.UpdateObject("CN=Upd Group," + ad.Ou, new Dictionary<string, object> { { "member", new[] { "CN=Upd One," + ad.Ou, "CN=Upd Two," + ad.Ou } } }, AttributeUpdationMode.ContinueOnFailure, ad.Scope));

        Assert.Equal(new[] { "", "Finance", "ACME" }, new[] { "title", "department", "company" }.Select(a => Get("Upd One", a)));
        Assert.Equal("ACME", Get("Upd Two", "company"));
        // The test expects the multi-valued member attribute to come back as ';'-separated text,
        // so two members split into two parts.
        Assert.Equal(2, Get("Upd Group", "member").Split(';').Length);
        // The users were created without samaccountname, yet ByMember is expected to list their
        // CNs as sAMAccountName.
        Assert.Equal(new[] { "Upd One", "Upd Two" }, Column(ObjectType.User, AvailableFilters.ByMember, "CN=Upd Group," + ad.Ou, null, "sAMAccountName"));
    }

    [Fact]
    public void AFailingAttributeFollowsTheUpdationMode()
    {
        // noSuchAttr sits between two valid attributes, so the three modes can be told apart by
        // which of title and company end up set.
        var attrs = new Dictionary<string, object> { { "title", "T" }, { "noSuchAttr", "x" }, { "company", "C" } };
        // With ContinueOnFailure on an existing object, the returned text is expected to name the
        // failing attribute.
        Assert.Contains("noSuchAttr", ADObjectCreationUtil.UpdateObject("CN=Administrator,CN=Users,DC=adm,DC=local", new Dictionary<string, object> { { "noSuchAttr", "x" } }, AttributeUpdationMode.ContinueOnFailure, ad.Scope));

        Assert.True(Create(ObjectType.Contact, "Mode Continue", new Dictionary<string, object>(attrs)));
        // Under ContinueOnFailure the create still succeeds, and company, listed after the bad
        // attribute, is set.
        Assert.Equal("C", Get("Mode Continue", "company"));
        Assert.False(Create(ObjectType.Contact, "Mode Exit", new Dictionary<string, object>(attrs), AttributeUpdationMode.ExitOnFailure));
        // Under ExitOnFailure the create returns false but the object remains, with title set and
        // company not, so attributes after the failing one are skipped.
        Assert.Equal(new[] { "T", "" }, new[] { "title", "company" }.Select(a => Get("Mode Exit", a)));
        Assert.False(Create(ObjectType.Contact, "Mode Delete", new Dictionary<string, object>(attrs), AttributeUpdationMode.DeleteOnFailure));
        // Under DeleteOnFailure the object is expected to be gone, so even its cn reads back
        // empty.
        Assert.Equal("", Get("Mode Delete", "cn"));
    }

    [Fact]
    public void CreatesGroupContactComputerAndOu()
    {
        Assert.True(Create(ObjectType.Group, "New Group", new Dictionary<string, object> { { "description", "g" } }));
        Assert.True(Create(ObjectType.Group, "New Dist", new Dictionary<string, object> { { "groupType", "8" } }));
        Assert.True(Create(ObjectType.Contact, "New Contact", new Dictionary<string, object> { { "ExchSmtpAddress", "nc@example.org" } }));
        Assert.True(Create(ObjectType.Contact, "Doe, Jane", new Dictionary<string, object> { { "sn", "Doe" } }));
        Assert.True(Create(ObjectType.Computer, "NEWPC", new Dictionary<string, object> { { "operatingSystem", "Windows 11 Pro" } }));
        // An OU takes its name from 'ou' instead of 'cn', so it is created through CreateObject
        // directly rather than through Create.
        Assert.True(ADObjectCreationUtil.CreateObject(new Dictionary<string, object> { { "ou", "New OU" }, { "description", "o" } }, ObjectType.OrganizationalUnit, ad.Ou, null, AttributeUpdationMode.ExitOnFailure, ad.Scope, false));

        // A group created without groupType is expected to get -2147483646 and a sAMAccountName
        // equal to its CN.
        Assert.Equal(new[] { "group", "-2147483646", "New Group" }, new[] { "objectCategory", "groupType", "sAMAccountName" }.Select(a => Get("New Group", a)));
        Assert.Equal("8", Get("New Dist", "groupType"));
        // The comma in 'Doe, Jane' must be escaped with a backslash in the DN, so the full DN is
        // passed, and Get uses it unchanged because it contains '='.
        Assert.Equal("Doe", Get(@"CN=Doe\, Jane," + ad.Ou, "sn"));
        // The value given as ExchSmtpAddress is expected to end up in mail.
        Assert.Equal(new[] { "person", "nc@example.org" }, new[] { "objectCategory", "mail" }.Select(a => Get("New Contact", a)));
        // The computer's sAMAccountName is expected to be its CN with '$' appended.
        Assert.Equal(new[] { "computer", "NEWPC$", "4128" }, new[] { "objectCategory", "sAMAccountName", "userAccountControl" }.Select(a => Get("NEWPC", a)));
        Assert.Equal("o", Get("OU=New OU," + ad.Ou, "description"));
    }

    [Fact]
    public void UserGroupAndComputerReportsOnTheSeedDomain()
    {
        // Runs over the whole domain rather than the test OU, so the assertions below depend on
        // objects already present in the directory.
        List<List<string>> rows = Report(ObjectType.User, AvailableFilters.PasswordNeverExpireUsers, null, "DC=adm,DC=local");
        // Each row must carry exactly one value per column key, which Column relies on when it
        // indexes rows.
        Assert.All(rows, row => Assert.Equal(ADReportUtil.GetColumnLoadedDataTableForFilter(ObjectType.User, AvailableFilters.PasswordNeverExpireUsers).Count, row.Count));
        Assert.Contains("svc_backup", Column(ObjectType.User, AvailableFilters.PasswordNeverExpireUsers, null, "DC=adm,DC=local"));
        Assert.Contains("eblack", Column(ObjectType.User, AvailableFilters.Disabled, null, "DC=adm,DC=local"));
        Assert.DoesNotContain("eblack", Column(ObjectType.User, AvailableFilters.Enabled, null, "DC=adm,DC=local"));
        Assert.Contains("Domain Users", Column(ObjectType.Group, AvailableFilters.GlobalSecurityGroups, null, "DC=adm,DC=local"));
        // Equal rather than Contains: DC01$ must be the only domain controller found.
        Assert.Equal(new[] { "DC01$" }, Column(ObjectType.Computer, AvailableFilters.DomainControllers, null, "DC=adm,DC=local"));
        Assert.Contains("WS01$", Column(ObjectType.Computer, AvailableFilters.WorkStations, null, "DC=adm,DC=local"));
        Assert.DoesNotContain("DC01$", Column(ObjectType.Computer, AvailableFilters.WorkStations, null, "DC=adm,DC=local"));
    }

    [Fact]
    public void ReportsOnCreatedAndChangedObjects()
    {
        string scope = "OU=Rep," + ad.Ou;
        // A child OU keeps these objects apart from the other tests' objects in the shared OU, so
        // each report can be matched exactly.
        Assert.True(ADObjectCreationUtil.CreateObject(new Dictionary<string, object> { { "ou", "Rep" } }, ObjectType.OrganizationalUnit, ad.Ou, null, AttributeUpdationMode.ExitOnFailure, ad.Scope, false));
        // Works like Create but targets the Rep OU and uses ExitOnFailure; it also writes cn into
        // the dictionary it is given.
        Func<ObjectType, string, Dictionary<string, object>, bool> create = (type, cn, attrs) => { attrs["cn"] = cn; return ADObjectCreationUtil.CreateObject(attrs, type, scope, null, AttributeUpdationMode.ExitOnFailure, ad.Scope, false); };
        Assert.True(create(ObjectType.User, "Rep A", new Dictionary<string, object> { { "department", "Sales East" } }));
        // Sets the value that the first test expects for a never-expiring user, which is why only
        // Rep B appears in PasswordNeverExpireUsers.
        Assert.True(create(ObjectType.User, "Rep B", new Dictionary<string, object> { { "userAccountControl", "66048" } }));
        Assert.True(create(ObjectType.Group, "Rep Global", new Dictionary<string, object> { { "member", "CN=Rep A," + scope } }));
        Assert.True(create(ObjectType.Group, "Rep Universal", new Dictionary<string, object> { { "groupType", "8" } }));
        // The two constants are combined with a bitwise OR and passed as decimal text.
        Assert.True(create(ObjectType.Group, "Rep Local", new Dictionary<string, object> { { "groupType", (0x80000000 | 0x4).ToString() } }));
        Assert.True(create(ObjectType.Computer, "REPWS", new Dictionary<string, object> { { "operatingSystem", "Windows 11" } }));
        Assert.True(create(ObjectType.Computer, "REPSRV", new Dictionary<string, object> { { "operatingSystem", "Windows Server 2022" } }));
        // Changed after creation; the Disabled computer report below expects REPSRV$ alone, so
        // this value must carry the disabled state.
        Assert.Equal("", ADObjectCreationUtil.UpdateObject("CN=REPSRV," + scope, new Dictionary<string, object> { { "userAccountControl", "4130" } }, AttributeUpdationMode.ExitOnFailure, ad.Scope));

        // The argument 1 is a day count, and both users were created moments earlier.
        Assert.Equal(new[] { "Rep A", "Rep B" }, Column(ObjectType.User, AvailableFilters.CreatedInLastXDays, 1, scope));
        Assert.Equal(new[] { "Rep B" }, Column(ObjectType.User, AvailableFilters.PasswordNeverExpireUsers, null, scope));
        Assert.Equal(new[] { "Rep A" }, Column(ObjectType.User, AvailableFilters.ByMember, "CN=Rep Global," + scope, scope));
        // The argument array holds the attribute name, the SearchMode as an int, and the value;
        // StartsWith 'Sales' matches 'Sales East'.
        Assert.Equal(new[] { "Rep A" }, Column(ObjectType.User, AvailableFilters.ListBySpecificAttrWithSpecificValue, new object[] { "department", (int)SearchMode.StartsWith, "Sales" }, scope));
        Assert.Equal(new[] { "Rep A", "Rep B" }, Column(ObjectType.User, AvailableFilters.NeverLoggedOn, null, scope));
        Assert.Equal(new[] { "Rep Global", "Rep Local" }, Column(ObjectType.Group, AvailableFilters.SecurityGroups, null, scope));
        Assert.Equal(new[] { "Rep Universal" }, Column(ObjectType.Group, AvailableFilters.UniversalDistributionGroups, null, scope));
        Assert.Equal(new[] { "Rep Local" }, Column(ObjectType.Group, AvailableFilters.DomainLocalSecurityGroups, null, scope));
        // Only Rep Global was given a member, so the other two groups are expected here.
        Assert.Equal(new[] { "Rep Local", "Rep Universal" }, Column(ObjectType.Group, AvailableFilters.WithoutMember, null, scope));
        Assert.Equal(new[] { "REPWS$" }, Column(ObjectType.Computer, AvailableFilters.WorkStations, null, scope));
        Assert.Equal(new[] { "REPSRV$" }, Column(ObjectType.Computer, AvailableFilters.Disabled, null, scope));
        // Neither computer has ever logged on, so both appear for a 30-day window.
        Assert.Equal(new[] { "REPSRV$", "REPWS$" }, Column(ObjectType.Computer, AvailableFilters.NotLoggedOnInXDays, 30, scope));
    }

    [Fact]
    public void AReportWithAWrongArgumentGivesItsMessage()
    {
        string message = null;
        // Records the last text passed to progress, so the test can check that the report sends
        // the same message it throws.
        ProgressDelegate progress = text => message = text;
        bool stopped = false;
        ArgumentException ex = Assert.Throws<ArgumentException>(() => ADReportUtil.ExecuteReport(ObjectType.User, AvailableFilters.NotLoggedOnInXDays, ad.Ou, ad.Scope, "ten", ref progress, (v, c) => { }, ref stopped));
        // A non-numeric argument must throw an ArgumentException whose message names both the
        // argument and the report.
        Assert.Equal("The argument 'ten' is not valid for the report NotLoggedOnInXDays.", ex.Message);
        Assert.Equal(ex.Message, message);
        // ByMember with no group DN.
        Assert.Throws<ArgumentException>(() => Report(ObjectType.User, AvailableFilters.ByMember, null));
        // A duration whose start lies one day after its end.
        Assert.Throws<ArgumentException>(() => Report(ObjectType.Computer, AvailableFilters.CreatedInDuration, new object[] { DateTime.Now, DateTime.Now.AddDays(-1) }));
        // An empty attribute name in the name, mode and value array.
        Assert.Throws<ArgumentException>(() => Report(ObjectType.User, AvailableFilters.ListBySpecificAttrWithSpecificValue, new object[] { "", 1, "x" }));
    }
}
