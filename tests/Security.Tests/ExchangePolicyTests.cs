/*
 * Integration tests drive HelperUtil's mailbox, accidental-deletion protection and fine-grained
 * password policy calls against a live directory shared through EngineTests.AdFixture. The
 * constructor points the static CurrentSettings, the logon environment variables and the mailbox
 * server name at the fixture, because those settings are process-wide. Most tests create their own
 * uniquely named accounts through AdTool, act through the library, then read attributes back over
 * LDAP or through the library's own readers. Column files and policy objects are removed in
 * finally blocks, and fixed temp folders are cleared before use, so reruns start from the same
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using CommonLibrary;
using HelperUtil;
using Xunit;

// Jobs of HelperUtil (Exchange, protection from accidental deletion, fine-grained password policies) through the
// PowerShell stand-in over the AD stand-in. The Exchange server is the stand-in's LDAP host; the AD cmdlets run as the
// logon identity, here the domain admin (PS_LOGON_USER / PS_LOGON_PASSWORD).
public class ExchangePolicyTests : IClassFixture<EngineTests.AdFixture>
{
    /// <summary>
    /// One fixture instance is shared by every test in the class through IClassFixture.
    /// </summary>
    readonly EngineTests.AdFixture ad;

    /// <summary>
    /// xUnit builds a new instance for every test, so these globals are set again before each test,
    /// even if an earlier test changed them.
    /// </summary>
    public ExchangePolicyTests(EngineTests.AdFixture ad)
    {
        this.ad = ad;
        CurrentSettings.CurrentScope = ad.Scope;
        CurrentSettings.CurrentDomainName = "adm.local";
        Environment.SetEnvironmentVariable("PS_LOGON_USER", AdTool.Admin);
        Environment.SetEnvironmentVariable("PS_LOGON_PASSWORD", AdTool.Password);
        ExchangeActionUtil.ExchServerName = AdTool.Dc;
    }

    /// <summary>
    /// Runs the mailbox report for one filter over the whole base and returns each row's values in
    /// arrival order, ignoring the total passed to the callback. progress stays null and stop stays
    /// false, so nothing cancels the run.
    /// </summary>
    static List<List<string>> Report(AvailableFilters filter)
    {
        List<List<string>> rows = new List<List<string>>();
        ProgressDelegate progress = null;
        bool stop = false;
        ExchangeReportUtil.ExecuteReport(ObjectType.Exch_MailBox, filter, AdTool.Base, CurrentSettings.CurrentScope, ref progress, (vals, total) => rows.Add(vals), ref stop);
        return rows;
    }

    [Fact]
    public void EnableMailbox_ListedWithDatabasesInExchangeReports()
    {
        string[] users = AdTool.AddUsers(ad.Ou, string.Empty, "h4MbxOne", "h4MbxTwo");
        string columns = Path.Combine(CommonVariables.GetDomainConfigFolder("adm.local"), CommonVariables.ColumnsDirName);
        Directory.CreateDirectory(columns);
        // Two columns per filter make every row [sAMAccountName, homeMDB], and the r[0] and r[1]
        // checks below rely on that order.
        ReportColumnSettings cols = new ReportColumnSettings();
        cols.AccType = ObjectType.Exch_MailBox;
        foreach (AvailableFilters filter in new[] { AvailableFilters.All, AvailableFilters.ContaineridentyPath, AvailableFilters.UsersModifiedInDays, AvailableFilters.UsersWithoutMessageTraffic, AvailableFilters.CalendarEventsOrganizedByUser })
            cols.AllFeatureColumns[filter] = new Dictionary<string, string> { { "sAMAccountName", "NT Name" }, { "homeMDB", "Database" } };
        string message;
        // Saved under the domain's column folder; the finally block deletes the file so these
        // columns do not carry into later tests.
        Assert.True(cols.Save("adm.local", out message), message);
        try
        {
            List<string> databases = ServiceHelpUtil.GetMailboxDatabases();
            // Sorted before comparing, since the order the databases come back in is not relied
            // on.
            Assert.Equal(new[] { "Mailbox Database 01", "Mailbox Database 02" }, databases.OrderBy(x => x));
            foreach (string sam in new[] { "h4MbxOne", "h4MbxTwo" })
            {
                Assert.True(ExchangeActionUtil.EnableMailBox(sam, "Mailbox Database 02", ad.Scope, out message));
                // On success, the message is the account name itself.
                Assert.Equal(sam, message);
            }
            // Enabling the same account a second time makes the cmdlet fail under a stop
            // preference, which surfaces as ActionPreferenceStopException instead of a false
            // return.
            Assert.Throws<System.Management.Automation.ActionPreferenceStopException>(() => ExchangeActionUtil.EnableMailBox("h4MbxOne", "Mailbox Database 02", ad.Scope, out message));

            foreach (AvailableFilters filter in new[] { AvailableFilters.All, AvailableFilters.ContaineridentyPath })
            {
                List<List<string>> rows = Report(filter);
                Assert.Contains(rows, r => r[0] == "asmith");
                // Each new account's database value is a DN whose first RDN names the chosen
                // database, and no row in either report has an empty database.
                Assert.All(new[] { "h4MbxOne", "h4MbxTwo" }, sam => Assert.StartsWith("cn=Mailbox Database 02,", rows.Single(r => r[0] == sam)[1], StringComparison.OrdinalIgnoreCase));
                Assert.All(rows, r => Assert.NotEqual(string.Empty, r[1]));
            }
            // Each remaining filter must list at least one expected account; the freshly created
            // account counts as recently modified.
            Assert.Contains(Report(AvailableFilters.UsersModifiedInDays), r => r[0] == "h4MbxOne");
            Assert.Contains(Report(AvailableFilters.UsersWithoutMessageTraffic), r => r[0] == "asmith");
            Assert.Contains(Report(AvailableFilters.CalendarEventsOrganizedByUser), r => r[0] == "asmith");
        }
        finally
        {
            File.Delete(Path.Combine(columns, "Exch_MailBox.xml"));
        }
    }

    [Fact]
    public void DisableMailbox_ExportsDisablesMovesHomeAndAccount()
    {
        // Fixed temp folder names are deleted first, so leftovers from a previous run can neither
        // satisfy nor break the checks.
        string home = Path.Combine(Path.GetTempPath(), "h4home"), moved = Path.Combine(Path.GetTempPath(), "h4moved"), pst = Path.Combine(Path.GetTempPath(), "h4pst");
        foreach (string dir in new[] { home, moved, pst })
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        Directory.CreateDirectory(home);
        Directory.CreateDirectory(pst);
        File.WriteAllText(Path.Combine(home, "notes.txt"), "kept");
        // The second argument is extra LDIF attribute text, here pointing the account's home
        // directory at the temp folder.
        string dn = AdTool.AddUsers(ad.Ou, "homeDirectory: " + home + "\n", "h4OffOne")[0], message;
        Assert.True(ExchangeActionUtil.EnableMailBox("h4OffOne", "Mailbox Database 01", ad.Scope, out message));
        MailboxDisableSettings settings = new MailboxDisableSettings();
        // <date> and <sAMAccountName> act as placeholders; the asserts expect them to become
        // today's short date and h4OffOne.pst.
        settings.DisableDescription = "Left <date>";
        settings.ExportPSTFolder = pst;
        settings.ExportPSTFile = "<sAMAccountName>.pst";
        settings.DisableMailbox = true;
        settings.MoveHomeDriveTo = moved;
        settings.TargetScope = "OU=Disabled," + AdTool.Base;
        try
        {
            Assert.True(ExchangeActionUtil.DisableMailbox(dn, ad.Scope, settings, out message), message);
            // The returned message is a log of the steps taken, so each step is checked by its
            // text.
            Assert.Contains("Random password set.", message);
            Assert.Contains("Disable mailbox: Success", message);
            // The account is looked up again by name because moving it to OU=Disabled changes its
            // DN.
            string movedDn = ADUtil.GetDNFromSamaccountname("h4OffOne");
            Assert.EndsWith(",ou=Disabled,dc=adm,dc=local", movedDn, StringComparison.OrdinalIgnoreCase);
            Assert.Equal("514", AdTool.Attr(movedDn, "userAccountControl"));
            Assert.Equal("Left " + DateTime.Now.ToShortDateString(), AdTool.Attr(movedDn, "description"));
            // A set password appears as a present unicodePwd value, while disabling the mailbox
            // clears homeMDB.
            Assert.NotNull(AdTool.Attr(movedDn, "unicodePwd"));
            Assert.Null(AdTool.Attr(movedDn, "homeMDB"));
            // The exported PST file holds the mailbox attributes as text lines, so it must mention
            // homeMDB.
            Assert.Contains("homeMDB: ", File.ReadAllText(Path.Combine(pst, "h4OffOne.pst")));
            // The home folder's contents end up in the move target, and the original folder no
            // longer exists.
            Assert.Equal("kept", File.ReadAllText(Path.Combine(moved, "notes.txt")));
            Assert.False(Directory.Exists(home));
        }
        finally
        {
            AdTool.AddUsers(null, null, "h4OffOne");
        }
    }

    [Fact]
    public void Protection_FromAccidentalDeletion_SetThenRemovedOnDelete()
    {
        string[] users = AdTool.AddUsers(ad.Ou, string.Empty, "h4KeepOne", "h4KeepTwo");
        string message;
        foreach (string dn in users)
        {
            Assert.True(ADActionUtil.SetaccidentalDeletion(dn, true, out message), message);
            // Reads the object's security descriptor back as base64, parses its DACL and expects a
            // deny ACE for the Everyone SID carrying the protection's access mask.
            RawSecurityDescriptor sd = new RawSecurityDescriptor(Convert.FromBase64String(AdTool.Attr(dn, "nTSecurityDescriptor")), 0);
            Assert.Contains(sd.DiscretionaryAcl.Cast<CommonAce>(), ace => ace.AceQualifier == AceQualifier.AccessDenied && ace.SecurityIdentifier.IsWellKnown(WellKnownSidType.WorldSid) && ace.AccessMask == 0x10040);
        }
        // The message joins both step results with no separator. Only users[0] is deleted; its
        // sibling in the same OU stays.
        Assert.True(ADActionUtil.DeleteAccounts(users[0], true, true, ad.Scope, out message), message);
        Assert.Equal("Removed Parent ProtectionSuccessfully Deleted", message);
        Assert.Null(AdTool.Attr(users[0], "cn"));
        Assert.NotNull(AdTool.Attr(users[1], "cn"));
        // Once the object is gone, setting protection returns false with the cmdlet's not-found
        // message.
        Assert.False(ADActionUtil.SetaccidentalDeletion(users[0], true, out message));
        Assert.StartsWith("Cannot find an object", message);
    }

    [Fact]
    public void PasswordPolicy_CreateApplyReadUpdateCheckDelete()
    {
        string[] users = AdTool.AddUsers(ad.Ou, string.Empty, "h4PsoUser", "h4PsoMember");
        // Creates a group whose only member is users[1], so the policy reaches that user only
        // through membership.
        AdTool.Ldap("ldapadd", string.Empty, string.Format("dn: CN=h4 Pso Group,{0}\nobjectClass: group\ncn: h4 Pso Group\ngroupType: -2147483646\nmember: {1}\n\n", ad.Ou, users[1]));
        string group = AdTool.Dn(ad.Ou, "(cn=h4 Pso Group)"), dn = "CN=h4 Staff PSO,CN=Password Settings Container,CN=System," + AdTool.Base;
        PasswordPolicyInfo policy = new PasswordPolicyInfo { PolicyName = "h4 Staff PSO", Description = "Staff", Precedence = 5, MinPasswordLength = 10, PasswordHistoryLength = 12, LockoutThreshold = 4, MaxPasswordAge = 60, MinPasswordAge = 1, LockoutDuration = 120, LockoutObservation = 90, PasswordComplexity = true };
        policy.AppliedObjs.AddRange(new[] { users[0], group });
        // Removes a policy left by an earlier run; Ldap signals a failed delete with
        // InvalidOperationException, which is ignored here.
        try { AdTool.Ldap("ldapdelete", "\"" + dn + "\""); } catch (InvalidOperationException) { }
        try
        {
            PasswordPolicyUtil.CreatePolicy(policy);
            PasswordPolicyInfo back = PasswordPolicyUtil.GetPasswordPolicyInfoFromDN(dn, ad.Scope);
            // Every field must round-trip. ReversibleEncryption was never set, so it reads back
            // false.
            Assert.Equal(new object[] { "h4 Staff PSO", "Staff", 5, 10, 12, 4, 60, 1, 120, 90, true, false },
                new object[] { back.PolicyName, back.Description, back.Precedence, back.MinPasswordLength, back.PasswordHistoryLength, back.LockoutThreshold, back.MaxPasswordAge, back.MinPasswordAge, back.LockoutDuration, back.LockoutObservation, back.PasswordComplexity, back.ReversibleEncryption });
            // Applied objects are compared sorted and case-insensitively, since the DN case that
            // comes back may differ.
            Assert.Equal(new[] { users[0], group }.OrderBy(x => x), back.AppliedObjs.OrderBy(x => x), StringComparer.OrdinalIgnoreCase);
            Assert.Contains(PasswordPolicyUtil.GetPolicies(ad.Scope), p => p.PolicyName == "h4 Staff PSO" && p.MaxPasswordAge == 60 && p.LockoutDuration == 120 && p.LockoutObservation == 90);

            // Both users get a 10-character minimum: users[0] directly and users[1] through the
            // group.
            foreach (string user in users)
                Assert.Equal(10, ServiceHelpUtil.GetUserPwdPolicyInfoDetails(user, ad.Scope).MinPasswordLength);
            // 12 characters meet the 10 minimum; 7 do not.
            Assert.True("Longer!pass1".Length >= ServiceHelpUtil.GetUserPwdPolicyInfoDetails(users[0], ad.Scope).MinPasswordLength);
            Assert.False("Short!1".Length >= ServiceHelpUtil.GetUserPwdPolicyInfoDetails(users[0], ad.Scope).MinPasswordLength);

            back.MinPasswordLength = 14;
            back.LockoutThreshold = 6;
            // The update goes through the policy form. SetToUI fills it, the private lstbxUsers
            // list is edited through reflection (group out, users[1] in), and GetFromUI reads the
            // edited policy back.
            ADAccountManager.FormPasswordPolicyGenerator form = new ADAccountManager.FormPasswordPolicyGenerator();
            form.SetToUI(back);
            System.Windows.Forms.ListBox subjects = (System.Windows.Forms.ListBox)form.GetType().GetField("lstbxUsers", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            subjects.Items.Remove(back.AppliedObjs.Single(o => o.Equals(group, StringComparison.OrdinalIgnoreCase)));
            subjects.Items.Add(users[1]);
            PasswordPolicyUtil.UpdatePolicy(form.GetFromUI());
            PasswordPolicyInfo updated = PasswordPolicyUtil.GetPasswordPolicyInfoFromDN(dn, ad.Scope);
            // Only the two edited values change; the other ages and durations survive the form
            // round trip.
            Assert.Equal(new object[] { 14, 6, 60, 1, 120, 90 }, new object[] { updated.MinPasswordLength, updated.LockoutThreshold, updated.MaxPasswordAge, updated.MinPasswordAge, updated.LockoutDuration, updated.LockoutObservation });
            Assert.Equal(new[] { users[0], users[1] }.OrderBy(x => x), updated.AppliedObjs.OrderBy(x => x), StringComparer.OrdinalIgnoreCase);
            // users[0] now resolves to the raised minimum of 14.
            Assert.Equal(14, ServiceHelpUtil.GetUserPwdPolicyInfoDetails(users[0], ad.Scope).MinPasswordLength);

            PasswordPolicyUtil.DeletePolicy(updated);
            Assert.DoesNotContain(PasswordPolicyUtil.GetPolicies(ad.Scope), p => p.PolicyName == "h4 Staff PSO");
            // After deletion, the user no longer has a resultant policy attribute.
            Assert.Null(AdTool.Attr(users[0], "msDS-ResultantPSO"));
        }
        finally
        {
            try { AdTool.Ldap("ldapdelete", "\"" + dn + "\""); } catch (InvalidOperationException) { }
        }
    }

    [Fact]
    public void PasswordPolicy_BadValue_NotCreatedAndErrorReported()
    {
        // MinPasswordAge 5 is above MaxPasswordAge 1, which the directory refuses.
        PasswordPolicyInfo policy = new PasswordPolicyInfo { PolicyName = "h4 Bad PSO", Precedence = 7, MinPasswordLength = 8, MaxPasswordAge = 1, MinPasswordAge = 5 };
        // CreatePolicy reports the failure on the shared PowerShell error stream instead of
        // throwing. The stream's count is taken first, so only the one new error is checked.
        int errors = ADActionUtil.PSActiveDirectory.Streams.Error.Count;
        PasswordPolicyUtil.CreatePolicy(policy);
        Assert.DoesNotContain(PasswordPolicyUtil.GetPolicies(ad.Scope), p => p.PolicyName == "h4 Bad PSO");
        Assert.Equal("The minimum password age must be less than or equal to the maximum password age.", ADActionUtil.PSActiveDirectory.Streams.Error.Skip(errors).Single().Exception.Message);
    }

    [Fact]
    public void MatchPasswords_ComparesExactly()
    {
        // Comparison is case-sensitive: strings that differ only in the case of one letter do not
        // match.
        Assert.True(ExchangeActionUtil.MatchPasswords("Pa$$w0rd", "Pa$$w0rd"));
        Assert.False(ExchangeActionUtil.MatchPasswords("Pa$$w0rd", "pa$$w0rd"));
    }
}
