/*
 * These xUnit tests call directory actions of the program's helper library the way its forms do
 * and check the effect with OpenLDAP command-line tools run against the same local server. They
 * share the fixture of EngineTests, whose OU receives the objects created here; AdTool runs
 * ldapsearch, ldapadd and ldapdelete as child processes and parses their LDIF output. Because that
 * OU outlives each test, AdTool.AddUsers first deletes any users with the same names before adding
 * them again. Each test then compares what the helpers report with what the command-line tools
 * read back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CommonLibrary;
using HelperUtil;
using Xunit;

// Jobs of HelperUtil against the AD stand-in (started by EngineTests.AdFixture), called as the forms call them.
public class DirectoryTests : IClassFixture<EngineTests.AdFixture>
{
    /// <summary>
    /// The same fixed argument array is passed to every action call that takes one.
    /// </summary>
    static readonly object[] NoNotify = { false, "mail", string.Empty, string.Empty, string.Empty };
    readonly EngineTests.AdFixture ad;

    /// <summary>
    /// The global scope and domain are set per test, since the helpers read them rather than the
    /// passed scope in some calls.
    /// </summary>
    public DirectoryTests(EngineTests.AdFixture ad)
    {
        this.ad = ad;
        CurrentSettings.CurrentScope = ad.Scope;
        CurrentSettings.CurrentDomainName = "adm.local";
    }

    [Fact]
    public void Scope_RightCredentials_ConnectsThroughTheDc()
    {
        string message, dc;
        // With correct credentials the check must succeed and report the controller it connected
        // through.
        Assert.True(ServiceHelpUtil.CheckScopeStatus(AdTool.Scope(AdTool.Password, AdTool.Dc), out message, out dc), message);
        Assert.Equal(AdTool.Dc, dc);
    }

    [Fact]
    public void Scope_WrongPasswordOrHost_RefusedWithMessage()
    {
        string message, dc;
        Assert.False(ServiceHelpUtil.CheckScopeStatus(AdTool.Scope("wrong", AdTool.Dc), out message, out dc));
        Assert.Contains(AdTool.Dc, message);
        Assert.Equal(string.Empty, dc);
        // Port 1 on loopback has no directory, so the check must fail and name that host in its
        // message.
        Assert.False(ServiceHelpUtil.CheckScopeStatus(AdTool.Scope(AdTool.Password, "127.0.0.1:1"), out message, out dc));
        Assert.Contains("127.0.0.1:1", message);
    }

    [Fact]
    public void Licence_InvalidFile_Refused()
    {
        string file = CommonVariables.GetLicenseFilePath;
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        // A licence file whose signature is not valid; the finally block removes it so other tests
        // see no licence file.
        File.WriteAllText(file, "<AIDC21Lic><Lic><Signature>not-a-licence</Signature></Lic></AIDC21Lic>");
        try
        {
            string message;
            // An invalid signature is reported as Expired, not as a separate status.
            Assert.Equal(LicStatus.Expired, LicenceUtil.IsValidTrialorLicensedVersion("adm.local", out message));
            Assert.Equal("The license has expired.", message);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void Dashboard_CountsFromDirectory_SavedAndReadBack()
    {
        Directory.CreateDirectory(Path.Combine(CommonVariables.GetDomainConfigFolder("adm.local"), "config"));
        // Filters in the same order as the counts gathered from the dashboard below: users,
        // mailboxes, computers, servers, groups.
        string[] filters = { "(&(objectCategory=person)(objectClass=user))", "(&(objectCategory=person)(homeMDB=*))", "(objectCategory=computer)", "(&(objectCategory=computer)(operatingSystem=*Server*))", "(objectCategory=group)" };
        int[] before = filters.Select(f => AdTool.Count(f)).ToArray();
        List<DashBoardData> shown = new List<DashBoardData>();
        // The first callback receives status text and is ignored; the second collects each
        // dashboard section.
        DashBoadUpdater.UpdateDashBoard(text => { }, data => shown.Add(data));
        int[] after = filters.Select(f => AdTool.Count(f)).ToArray();

        Assert.Equal(new[] { "USERS", "COMPUTERS", "GROUPS" }, shown.Select(d => d.Title));
        int[] counted = { shown[0].Values["Users"], shown[0].Values["Mailboxes"], shown[1].Values["Computers"], shown[1].Values["Servers"], shown[2].Values["Groups"] };
        // Each count must match the directory before or after the update, which tolerates objects
        // being added or removed by other tests meanwhile.
        for (int i = 0; i < filters.Length; i++)
            Assert.True(counted[i] == before[i] || counted[i] == after[i], filters[i] + ": " + counted[i]);
        Assert.True(counted.All(c => c > 0));

        // Reading back the saved dashboard must give the same values, showing UpdateDashBoard also
        // stored them.
        DashBoardManager saved = DashBoardManager.GetDashData();
        Assert.Equal(shown.Select(d => d.Values), saved.dashData.Select(d => d.Values));
        Assert.Equal(ObjectType.Computer, saved.dashData[1].ObjType);
    }

    [Fact]
    public void EnableDisableUnlock_SeveralUsers()
    {
        // The extra LDIF line gives both users a non-zero lockoutTime, so Unlock has something to
        // clear.
        string[] users = AdTool.AddUsers(ad.Ou, "lockoutTime: 132000000000000000\n", "h4ActOne", "h4ActTwo");
        string message;
        foreach (string dn in users)
        {
            Assert.True(ADActionUtil.EnableDisableAcc(dn, false, ad.Scope, NoNotify, out message), message);
            // 514 is the normal-account flag 512 plus the account-disabled flag 2.
            Assert.Equal("514", AdTool.Attr(dn, "userAccountControl"));
            Assert.True(ADActionUtil.Unlock(dn, ad.Scope, NoNotify, out message), message);
            Assert.Equal("0", AdTool.Attr(dn, "lockoutTime"));
        }
        Assert.True(ADActionUtil.EnableDisableAcc(users[0], true, ad.Scope, NoNotify, out message), message);
        Assert.Equal("Account enabled", message);
        Assert.Equal("512", AdTool.Attr(users[0], "userAccountControl"));
        // A DN that does not exist in the OU must make the action fail.
        Assert.False(ADActionUtil.EnableDisableAcc("CN=h4 Nobody," + ad.Ou, true, ad.Scope, NoNotify, out message));
    }

    [Fact]
    public void ResetPassword_ChangeAtNextLogon()
    {
        string message;
        foreach (string dn in AdTool.AddUsers(ad.Ou, string.Empty, "h4PwdOne", "h4PwdTwo"))
        {
            // ChangeAtNextLogon makes the reset also force a new password at the next logon.
            Assert.True(ADActionUtil.ResetPassword(dn, "N3w!Secret", ad.Scope, NoNotify, PasswordChangeOptions.ChangeAtNextLogon, out message), message);
            Assert.Equal("Password Reset Completed User must change password at next logon.", message);
            // pwdLastSet 0 is how the directory marks a password that must be changed at next
            // logon.
            Assert.Equal("0", AdTool.Attr(dn, "pwdLastSet"));
            // unicodePwd is written as the password in double quotes encoded as UTF-16; ldapsearch
            // shows it base64-encoded, which is what this compares against.
            Assert.Equal(Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes("\"N3w!Secret\"")), AdTool.Attr(dn, "unicodePwd"));
        }
    }

    [Fact]
    public void Move_SeveralUsersToAnotherOu()
    {
        string[] users = AdTool.AddUsers(ad.Ou, string.Empty, "h4MoveOne", "h4MoveTwo");
        string message;
        try
        {
            foreach (string dn in users)
                Assert.True(ADActionUtil.Move(dn, "OU=Disabled," + AdTool.Base, ad.Scope, out message), message);
            Assert.All(new[] { "h4MoveOne", "h4MoveTwo" }, sam => Assert.EndsWith(",ou=Disabled,dc=adm,dc=local", ADUtil.GetDNFromSamaccountname(sam), StringComparison.OrdinalIgnoreCase));
            // A second move of the first user fails because its old DN no longer exists.
            Assert.False(ADActionUtil.Move(users[0], "OU=Disabled," + AdTool.Base, ad.Scope, out message));
        }
        finally
        {
            // With a null container AddUsers only deletes, which removes the moved users since
            // they now live outside the fixture OU.
            AdTool.AddUsers(null, null, "h4MoveOne", "h4MoveTwo");
        }
    }

    [Fact]
    public void Delete_ObjectsButNotContainersWithChildren()
    {
        string[] users = AdTool.AddUsers(ad.Ou, string.Empty, "h4DelOne", "h4DelTwo");
        string box = "OU=h4 Box," + ad.Ou;
        // An OU with one contact inside it, to test deleting a container that has children.
        AdTool.Ldap("ldapadd", string.Empty, string.Format("dn: {0}\nobjectClass: organizationalUnit\nou: h4 Box\n\ndn: CN=Child,{0}\nobjectClass: contact\ncn: Child\n\n", box));
        string message;
        foreach (string dn in users)
        {
            Assert.True(ADActionUtil.DeleteAccounts(dn, false, false, ad.Scope, out message), message);
            Assert.Equal("Successfully Deleted", message);
        }
        Assert.Equal(0, AdTool.Count("(|(sAMAccountName=h4DelOne)(sAMAccountName=h4DelTwo))"));
        // With the third argument false, deleting a non-empty container is refused and both
        // objects stay.
        Assert.False(ADActionUtil.DeleteAccounts(box, false, false, ad.Scope, out message));
        Assert.Equal("The object has subordinate objects. Please delete them first.", message);
        Assert.Equal(2, AdTool.Count("(|(ou=h4 Box)(cn=Child))", ad.Ou));
        // With the third argument true the container is deleted together with its child.
        Assert.True(ADActionUtil.DeleteAccounts(box, false, true, ad.Scope, out message), message);
        Assert.Equal("Successfully Deleted", message);
        Assert.Equal(0, AdTool.Count("(|(ou=h4 Box)(cn=Child))", ad.Ou));
    }

    [Fact]
    public void JoinGroup_AddRemove_ListsMembers()
    {
        string[] users = AdTool.AddUsers(ad.Ou, string.Empty, "h4GrpOne", "h4GrpTwo");
        // Two global security groups, the second already holding the first as a member, so
        // membership of the outer group is nested.
        AdTool.Ldap("ldapadd", string.Empty, string.Format("dn: CN=h4 Group,{0}\nobjectClass: group\ncn: h4 Group\ngroupType: -2147483646\n\ndn: CN=h4 Outer,{0}\nobjectClass: group\ncn: h4 Outer\ngroupType: -2147483646\nmember: CN=h4 Group,{0}\n\n", ad.Ou));
        string group = AdTool.Dn(ad.Ou, "(cn=h4 Group)"), outer = AdTool.Dn(ad.Ou, "(cn=h4 Outer)");
        string message;
        foreach (string dn in users)
            Assert.True(ADActionUtil.JoinGroup(dn, new List<string> { group, outer }, true, ad.Scope, NoNotify, out message), message);
        Assert.Equal(users, ADUtil.GetGroupMembers(group, false, ObjectType.User).OrderBy(x => x), StringComparer.OrdinalIgnoreCase);
        // The recursive lookup finds the users through both the direct and the nested membership,
        // so Distinct drops the duplicates before comparing.
        Assert.Equal(users, ADUtil.GetGroupMembers(outer, true, ObjectType.User).Distinct().OrderBy(x => x), StringComparer.OrdinalIgnoreCase);

        Assert.True(ADActionUtil.JoinGroup(users[0], new List<string> { group }, false, ad.Scope, NoNotify, out message), message);
        Assert.StartsWith("Object successfully removed from", message);
        Assert.Equal(new[] { users[1] }, ADUtil.GetGroupMembers(group, false, ObjectType.User), StringComparer.OrdinalIgnoreCase);
        // Removing a user that is no longer a member still returns true, but with a "not joined"
        // message.
        Assert.True(ADActionUtil.JoinGroup(users[0], new List<string> { group }, false, ad.Scope, NoNotify, out message));
        Assert.StartsWith("Object not joined in", message);
    }

    [Fact]
    public void PropertiesTemplate_FilledFromObject()
    {
        ADPropertiesTemplate temp = new ADPropertiesTemplate();
        ADPropertiesTabConfig tab = new ADPropertiesTabConfig();
        foreach (string attr in new[] { "department", "title", "mail", "sAMAccountName" })
            tab.AdPropertyParams.Add(new ADPropertyParameters { LdapName = attr });
        temp.AdPropertyTabs.Add(tab);
        string alice = "CN=Alice Smith,OU=Sales," + AdTool.Base;

        // Fills the template parameters with the object's values in parameter order and sets the
        // template name to the object's DN.
        ADActionUtil.LoadTemplateWithValues(alice, AdTool.Base, temp, ad.Scope);
        Assert.Equal(alice, temp.Name);
        Assert.Equal(new object[] { AdTool.Attr(alice, "department"), AdTool.Attr(alice, "title"), AdTool.Attr(alice, "mail"), "asmith" }, tab.AdPropertyParams.Select(p => p.Value));

        AdTool.Ldap("ldapadd", string.Empty, string.Format("dn: CN=h4 Smith (Contractor),{0}\nobjectClass: contact\ncn: h4 Smith (Contractor)\ndepartment: Works\n\n", ad.Ou));
        // Parentheses in the cn are escaped as \28 and \29 in the search filter.
        string contractor = AdTool.Dn(ad.Ou, "(cn=h4 Smith \\28Contractor\\29)");
        ADActionUtil.LoadTemplateWithValues(contractor, AdTool.Base, temp, ad.Scope);
        Assert.Equal("Works", tab.AdPropertyParams[0].Value);
    }

    [Fact]
    public void SchemaAttributes_OfUserClass()
    {
        // Schema attribute names come back lowercased, so the checks use lowercase names.
        List<string> attrs = ServiceHelpUtil.LoadSchemaAttributes(ObjectType.User);
        Assert.Contains("samaccountname", attrs);
        Assert.Contains("department", attrs);
    }
}

// The directory seen from outside the program: OpenLDAP's command-line tools against the stand-in.
static class AdTool
{
    public const string Dc = "127.0.0.1:3899", Base = "DC=adm,DC=local", Admin = "CN=Administrator,CN=Users,DC=adm,DC=local", Password = "Passw0rd!";

    /// <summary>
    /// Builds a scope for the test domain with the chosen password and a single domain controller,
    /// used to test connection checks.
    /// </summary>
    public static ScopeManagement Scope(string password, string dc)
    {
        return new ScopeManagement { DomainName = "adm.local", Scope = Base, Username = Admin, Password = password, DomainControllers = new List<string> { dc } };
    }

    /// <summary>
    /// Runs an OpenLDAP tool with a simple bind as the administrator; input, when given, is fed to
    /// the tool as LDIF on standard input.
    /// </summary>
    public static string Ldap(string tool, string args, string input = null)
    {
        ProcessStartInfo psi = new ProcessStartInfo(tool, string.Format("-x -H ldap://{0} -D \"{1}\" -w \"{2}\" {3}", Dc, Admin, Password, args)) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
        using (Process p = Process.Start(psi))
        {
            // Standard input is closed after writing so the tool sees end of input and does not
            // wait for more.
            p.StandardInput.Write(input ?? string.Empty);
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd(), error = p.StandardError.ReadToEnd();
            p.WaitForExit();
            // Any non-zero exit becomes an exception carrying the tool's error output, so failing
            // directory writes fail the test.
            if (p.ExitCode != 0)
                throw new InvalidOperationException(tool + " " + args + ": " + error);
            return output;
        }
    }

    /// <summary>
    /// Returns the values of one attribute from every entry matching the filter under the given
    /// base.
    /// </summary>
    static string[] Search(string filter, string attr, string under = Base)
    {
        // -LLL drops comments and the version line, and ldif-wrap=no keeps each value on one line,
        // so plain line matching works; for "unicodePwd:: abc" the text after the first colon is
        // ": abc", and TrimStart plus Trim leave "abc".
        return Ldap("ldapsearch", string.Format("-LLL -o ldif-wrap=no -b \"{0}\" \"{1}\" {2}", under, filter, attr)).Split('\n').Where(l => l.StartsWith(attr + ":", StringComparison.OrdinalIgnoreCase)).Select(l => l.Substring(l.IndexOf(':') + 1).TrimStart(':').Trim()).ToArray();
    }

    public static string Attr(string dn, string attr)
    {
        try
        {
            // Searches only the entry itself (-s base) and returns the first value, or null when
            // the entry has no such attribute.
            return Ldap("ldapsearch", string.Format("-LLL -o ldif-wrap=no -s base -b \"{0}\" {1}", dn, attr)).Split('\n').Where(l => l.StartsWith(attr + ":", StringComparison.OrdinalIgnoreCase)).Select(l => l.Substring(l.IndexOf(':') + 1).TrimStart(':').Trim()).FirstOrDefault();
        }
        catch (InvalidOperationException)
        {
            // A failed search, such as for a DN that does not exist, is turned into null rather
            // than an exception.
            return null;
        }
    }

    public static string Dn(string under, string filter)
    {
        // Single throws unless exactly one entry matches, so filters must be unique under the
        // base.
        return Search(filter, "dn", under).Single();
    }

    public static int Count(string filter, string under = Base)
    {
        // Counts matching entries by their dn lines.
        return Search(filter, "dn", under).Length;
    }

    // Users named by sAMAccountName (cn alike) under the container, after removing any left from an earlier run;
    // their DNs as the program finds them. With no container it only removes them.
    public static string[] AddUsers(string container, string extra, params string[] sams)
    {
        // Deletes every entry with each sAMAccountName anywhere under the domain, so users left
        // over in another OU are removed too.
        foreach (string dn in sams.SelectMany(sam => Search("(sAMAccountName=" + sam + ")", "dn")))
            Ldap("ldapdelete", "\"" + dn + "\"");
        if (container == null)
            return null;
        // One LDIF record per name, each enabled with userAccountControl 512 and followed by the
        // caller's extra lines and a blank line that ends the record.
        Ldap("ldapadd", string.Empty, string.Concat(sams.Select(sam => string.Format(
            "dn: CN={0},{1}\nobjectClass: user\ncn: {0}\nsAMAccountName: {0}\nobjectCategory: person\nuserAccountControl: 512\n{2}\n", sam, container, extra))));
        // The DNs come from the program's own lookup, so tests compare against the form the
        // program produces.
        return sams.Select(sam => ADUtil.GetDNFromSamaccountname(sam)).ToArray();
    }
}
