using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ADAccountManager;
using CommonLibrary;
using WelleTor;
using Xunit;

public class ReportsTests : IDisposable
{
    /// <summary>
    /// Captured by the field initialiser before any test changes these statics; xUnit builds a new
    /// instance per test and calls Dispose after it, which reads the values back by position.
    /// </summary>
    readonly object[] saved = { CurrentSettings.CurrentScope, CurrentSettings.CurrentDomainName, FormBase.CurrentDomainScope, FormBase.IsLicensed, FormBase.IsTrialVersion, FormMain.DisplayMessage1, FormMain.DisplayMessage2 };

    public void Dispose()
    {
        CurrentSettings.CurrentScope = (ScopeManagement)saved[0];
        CurrentSettings.CurrentDomainName = (string)saved[1];
        FormBase.CurrentDomainScope = (string)saved[2];
        FormBase.IsLicensed = (bool)saved[3];
        FormBase.IsTrialVersion = (bool)saved[4];
        FormMain.DisplayMessage1 = (Message1)saved[5];
        FormMain.DisplayMessage2 = (Message1)saved[6];
    }

    public ReportsTests()
    {
        // A successful connect means the directory is already up, so the constructor returns
        // early; SocketException means nothing is listening yet.
        try { using (new System.Net.Sockets.TcpClient("127.0.0.1", 3899)) return; }
        catch (System.Net.Sockets.SocketException) { }
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        // Climbs parent folders until one holds the stub script; TrimEnd drops a trailing slash so
        // GetDirectoryName moves up one level instead of only removing that slash.
        while (!File.Exists(Path.Combine(dir, "stubs/ad/start.sh")))
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        // WaitForExit blocks until the script finishes, so the tests run only after it has
        // returned.
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("sh", Path.Combine(dir, "stubs/ad/start.sh")) { UseShellExecute = false }).WaitForExit();
    }

    static FormReport Open(ObjectType type, AvailableFilters filter)
    {
        // Installs a WinForms synchronization context on the test thread before the form is
        // created.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        ScopeManagement sc = new ScopeManagement { DomainName = "adm.local", Scope = "DC=adm,DC=local", Username = "CN=Administrator,CN=Users,DC=adm,DC=local", Password = "Passw0rd!", ConnectedDC = "127.0.0.1:3899" };
        CurrentSettings.CurrentScope = sc;
        CurrentSettings.CurrentDomainName = sc.DomainName;
        FormBase.CurrentDomainScope = sc.Scope;
        FormBase.IsLicensed = true;
        FormBase.IsTrialVersion = false;
        // Both message callbacks discard their text, so the form's messages go nowhere during
        // tests.
        FormMain.DisplayMessage1 = FormMain.DisplayMessage2 = m => { };
        FormReport r = new FormReport(type, filter);
        // Reading Handle creates the window handle without showing the form, and the assertion
        // confirms that creation succeeded.
        Assert.NotEqual(IntPtr.Zero, r.Handle);
        return r;
    }

    /// <summary>
    /// Invokes a private instance method by name; an exception thrown inside arrives wrapped in
    /// TargetInvocationException.
    /// </summary>
    static object Call(FormReport r, string name, params object[] args) => typeof(FormReport).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(r, args);

    static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    /// <summary>
    /// Hidden rows are skipped, so after a search only the rows left visible are counted.
    /// </summary>
    static List<string> Column(FormReport r, string col) => Field<DataGridView>(r, "dgvData").Rows.Cast<DataGridViewRow>().Where(x => x.Visible).Select(x => (string)x.Cells[col].Value).ToList();

    static FormReport Generate(ObjectType type, AvailableFilters filter, object arg = null)
    {
        FormReport r = Open(type, filter);
        // An int goes to the numeric box and a string to the text box, both inside the control
        // hosted as item 4 of bnReportArgs; null leaves the argument empty.
        if (arg is int)
            Field<NumericUpDown>(((ToolStripControlHost)Field<BindingNavigator>(r, "bnReportArgs").Items[4]).Control, "nudNumber").Value = (int)arg;
        else if (arg != null)
            Field<TextBox>(((ToolStripControlHost)Field<BindingNavigator>(r, "bnReportArgs").Items[4]).Control, "tbObj").Text = (string)arg;
        Call(r, "tsbGenerate_Click", null, EventArgs.Empty);
        return r;
    }

    [Fact]
    public void DisabledUsers_ListsOnlyDisabledAccounts()
    {
        FormReport r = Generate(ObjectType.User, AvailableFilters.Disabled);
        Assert.Contains("eblack", Column(r, "sAMAccountName"));
        Assert.DoesNotContain("asmith", Column(r, "sAMAccountName"));
        // Bit 2 of userAccountControl is the disabled flag, so every listed row must have it set,
        // e.g. 514 & 2 = 2.
        Assert.All(Column(r, "UserAccountControl"), v => Assert.Equal(2, int.Parse(v) & 2));
        // Message1 must report the same count as the visible rows.
        Assert.Equal(string.Format("{0} records found.", Column(r, "sAMAccountName").Count), r.Message1);
        Assert.Contains("cn=Eve Black,ou=Disabled,dc=adm,dc=local", Column(r, "distinguishedName"), StringComparer.OrdinalIgnoreCase);
    }

    const string Alice = "cn=Alice Smith,ou=Sales,dc=adm,dc=local", Bob = "cn=Bob Jones,ou=Sales,dc=adm,dc=local", Carol = "cn=Carol White,ou=IT,dc=adm,dc=local";

    /// <summary>
    /// Each case sets the attribute on one mailbox and expects it found with the match argument and
    /// an empty report with the miss argument. The numeric rows show values at or above the
    /// argument match: 5120 matches 5120 but not 5121.
    /// </summary>
    [Theory]
    [InlineData(AvailableFilters.ExRecipientLimit, "msExchRecipLimit", "500", 400, 600)]
    [InlineData(AvailableFilters.ExSendMsgSize, "submissionContLength", "5120", 5000, 6000)]
    [InlineData(AvailableFilters.ExReceiveSize, "delivContLength", "5120", 5120, 5121)]
    [InlineData(AvailableFilters.ExForwardingParticular, "altRecipient", Bob, Bob, Carol)]
    [InlineData(AvailableFilters.ExAcceptParticular, "msExchAcceptMessagesOnlyFrom", Bob, Bob, Carol)]
    [InlineData(AvailableFilters.ExRejectParticular, "unauthOrig", Bob, Bob, Carol)]
    public void ExchangeMailboxReports_RunOnTheArgumentGiven(AvailableFilters filter, string attr, string value, object match, object miss)
    {
        // The LDIF replace sets the attribute whatever it held before; the finally block deletes
        // it so the next case starts without it.
        AdTool.Ldap("ldapmodify", string.Empty, string.Format("dn: {0}\nchangetype: modify\nreplace: {1}\n{1}: {2}\n", Alice, attr, value));
        try
        {
            Assert.Contains(Alice, Column(Generate(ObjectType.Exch_MailBox, filter, match), "distinguishedName"), StringComparer.OrdinalIgnoreCase);
            Assert.Empty(Column(Generate(ObjectType.Exch_MailBox, filter, miss), "distinguishedName"));
        }
        finally
        {
            AdTool.Ldap("ldapmodify", string.Empty, string.Format("dn: {0}\nchangetype: modify\ndelete: {1}\n", Alice, attr));
        }
    }

    [Fact]
    public void MembersOfGroup_WithoutGroup_GivesTheArgumentFormMessage()
    {
        FormReport r = Generate(ObjectType.User, AvailableFilters.ByMember);
        // Without a group argument, the result label shows the input validation string and the
        // grid stays empty.
        Assert.Equal(Strings.ActionInputValidation, Field<ToolStripLabel>(r, "tslReportResult").Text);
        Assert.Empty(Column(r, "sAMAccountName"));
    }

    [Fact]
    public void MembersOfGroup_ListsTheGroupMembers()
    {
        FormReport r = Generate(ObjectType.User, AvailableFilters.ByMember, "CN=Sales Team,OU=Sales,DC=adm,DC=local");
        // Sorted before comparing, because the grid's row order is not part of the assertion.
        Assert.Equal(new[] { "asmith", "bjones" }, Column(r, "sAMAccountName").OrderBy(x => x));
    }

    [Fact]
    public void Search_FindsRowsByNameWhateverTheCase()
    {
        FormReport r = Generate(ObjectType.User, AvailableFilters.All);
        // The upper-case keyword still matches, showing that the search ignores case; this first
        // search uses the default column choice.
        Field<ToolStripTextBox>(r, "tstbKeyword").Text = "SMITH";
        Call(r, "tsbSearch_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { "asmith" }, Column(r, "sAMAccountName"));

        ToolStripDropDownButton cols = Field<ToolStripDropDownButton>(r, "tsbddSearchCols");
        // Clicking the drop-down item whose text ends with the attribute name limits the second
        // search to that column.
        Call(r, "tsbddSearchCols_DropDownItemClicked", cols, new ToolStripItemClickedEventArgs(cols.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text.EndsWith("(sAMAccountName)"))));
        Field<ToolStripTextBox>(r, "tstbKeyword").Text = "JONES";
        Call(r, "tsbSearch_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { "bjones" }, Column(r, "sAMAccountName"));
    }

    [Fact]
    public void SaveAsCsv_HoldsTheRowsShown()
    {
        FormReport r = Generate(ObjectType.Group, AvailableFilters.SecurityGroups);
        ExportParameter ep = new ExportParameter { FileType = FileType.CSV, FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv") };
        // The export receives the DataTable built from the grid, so the file reflects the rows the
        // grid shows.
        ep.tableDataSource = (System.Data.DataTable)Call(r, "GetDataFromGrid");
        string message;
        Assert.True(new ExportLib(ep).Export(out message), message);
        string[] lines = File.ReadAllLines(ep.FileName).Where(l => l.Length > 0).ToArray();
        File.Delete(ep.FileName);
        // Blank lines are removed first, leaving one header line plus one line per visible row.
        Assert.Equal(Column(r, "sAMAccountName").Count + 1, lines.Length);
        // Each name must appear as a comma-delimited field, so the test relies on sAMAccountName
        // being neither the first nor the last column.
        Assert.All(Column(r, "sAMAccountName"), name => Assert.Contains(lines, l => l.Contains("," + name + ",")));
    }
}
