/*
 * UI-level tests drive the main window, the scope editor, the home dashboard and the theme manager
 * against an LDAP server on local port 3899, which the constructor starts when nothing answers
 * there. Helpers find controls by name, pump the Windows message loop until a condition holds so
 * BackgroundWorker results reach the UI, and count directory users over LDAP. Private fields and
 * handlers are reached through reflection. Tests that change saved scopes run inside
 * WithoutSavedScopes, which moves the settings file aside and puts it back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ADAccountManager;
using CommonLibrary;
using Xunit;

public class ShellTests
{
    const string Dc = "127.0.0.1:3899", Admin = "CN=Administrator,CN=Users,DC=adm,DC=local";

    public ShellTests()
    {
        // A successful connection means the server is already up; disposing the client right away
        // ends the probe. Otherwise the start script is looked for in each parent of the test
        // folder and run to completion.
        try { using (new TcpClient("127.0.0.1", 3899)) return; }
        catch (SocketException) { }
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "stubs/ad/start.sh")))
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        Process.Start(new ProcessStartInfo("sh", Path.Combine(dir, "stubs/ad/start.sh")) { UseShellExecute = false }).WaitForExit();
    }

    /// <summary>
    /// Searches all descendants. Single throws unless exactly one control has the name, and the
    /// cast throws if that control is not a T.
    /// </summary>
    static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// Processes pending window messages every 20 ms for up to 30 seconds, which lets
    /// BackgroundWorker completion handlers run on this thread. It then asserts the condition, so a
    /// timeout fails the test.
    /// </summary>
    static void PumpUntil(Func<bool> done)
    {
        for (DateTime end = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < end; Thread.Sleep(20))
            Application.DoEvents();
        Assert.True(done());
    }

    static int CountUsers()
    {
        // Binds as the administrator and counts every person user under the domain root.
        using (DirectoryEntry root = new DirectoryEntry("LDAP://" + Dc + "/DC=adm,DC=local", Admin, "Passw0rd!"))
        using (DirectorySearcher searcher = new DirectorySearcher(root, "(&(objectCategory=person)(objectClass=user))", new[] { "name" }))
            return searcher.FindAll().Count;
    }

    static string LoadError(FormMain main)
    {
        return (string)typeof(FormMain).GetField("loadErrMessage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
    }

    /// <summary>
    /// Moves any existing settings file aside, runs the test, then deletes whatever the test saved
    /// and restores the original; with no original, the file is just deleted.
    /// </summary>
    static void WithoutSavedScopes(Action test)
    {
        string file = CommonVariables.GetDomainSettingsFilePath, saved = file + ".shelltests";
        if (File.Exists(file)) File.Move(file, saved);
        try
        {
            test();
        }
        finally
        {
            File.Delete(file);
            if (File.Exists(saved)) File.Move(saved, file);
        }
    }

    [Fact]
    public void FirstStart_NoScopeSaved_ReportsEmptyConfiguration()
    {
        WithoutSavedScopes(() =>
        {
            using (FormMain main = new FormMain())
            {
                main.DoLoadWork();
                Assert.Equal("Configuration is empty. Unable to load any settings.", LoadError(main));
            }
        });
    }

    [Fact]
    public void Scopes_WrongPasswordShowsItsError_RightOneIsSaved_NextStartConnects()
    {
        WithoutSavedScopes(AddScopeSaveAndStart);
    }

    static void AddScopeSaveAndStart()
    {
        using (FormScopes form = new FormScopes())
        {
            form.Show();
            Application.DoEvents();
            Find<TextBox>(form, "txtDomainName").Text = "adm.local";
            Find<TextBox>(form, "txtScope").Text = "DC=adm,DC=local";
            Find<TextBox>(form, "txtDomainControllers").Text = Dc;
            Find<TextBox>(form, "txtUsername").Text = Admin;
            Find<TextBox>(form, "txtPassword").Text = "wrong";
            Find<Button>(form, "btnAdd").PerformClick();
            // A wrong password must show the bind error and keep the scope out of the list.
            Assert.Contains("Invalid Credentials", Find<Label>(form, "lblMessage").Text);
            Assert.DoesNotContain(Find<ListView>(form, "lvScopes").Items.Cast<ListViewItem>(), i => i.Text == "adm.local");

            Find<TextBox>(form, "txtPassword").Text = "Passw0rd!";
            Find<Button>(form, "btnAdd").PerformClick();
            ListViewItem item = Find<ListView>(form, "lvScopes").Items.Cast<ListViewItem>().Single(i => i.Text == "adm.local");
            // Column 4 of the scope row holds the connection state.
            Assert.Equal("Connected", item.SubItems[4].Text);

            Find<Button>(form, "btnSave").PerformClick();
            // Reloaded from disk to prove Save wrote both the controller list and the password.
            ScopeManagement saved = DomainSettings.Load().Scopes.Single(s => s.DomainName == "adm.local");
            Assert.Equal(new[] { Dc }, saved.DomainControllers);
            Assert.Equal("Passw0rd!", saved.Password);
        }

        // Cleared so the next check proves FormMain's load picked up the saved controller.
        FormBase.CurrentDomainController = string.Empty;
        using (FormMain main = new FormMain())
        {
            main.DoLoadWork();
            Assert.Equal(string.Empty, LoadError(main));
            Assert.Equal(Dc, FormBase.CurrentDomainController);
            Assert.Equal("adm.local", CurrentSettings.CurrentScope.DomainName);

            // the pick in the top bar's domain menu (another domain, then the current one reloaded) checks the licence as the start does
            string licMessage;
            // The expected IsLicensed value is whether the licence check returns Trial; its
            // message is what the status label should show.
            bool licensed = HelperUtil.LicenceUtil.IsValidTrialorLicensedVersion("adm.local", out licMessage) == LicStatus.Trial;
            ToolStripLabel status = (ToolStripLabel)typeof(FormMain).GetField("tslLicStatus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            var worker = (System.ComponentModel.BackgroundWorker)typeof(FormMain).GetField("bgwLoad", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            // Reading Handle creates the window, so work marshalled back to the form has a window
            // to reach.
            Assert.NotEqual(IntPtr.Zero, main.Handle);
            using (var timer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true })
            {
                // Any message box the handler opens is closed with OK every 50 ms, so its modal
                // loop does not stall the test.
                timer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) f.DialogResult = DialogResult.OK; };
                for (int pick = 0; pick < 2; pick++)
                {
                    // Each pick starts from the opposite licence flag and an empty label, so
                    // passing proves the handler set both again.
                    FormBase.IsLicensed = !licensed;
                    status.Text = string.Empty;
                    // Calls the private menu handler directly with a null sender and a clicked
                    // item named after the domain.
                    typeof(FormMain).GetMethod("tsddbDomains_DropDownItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, new ToolStripItemClickedEventArgs(new ToolStripMenuItem("adm.local")) });
                    PumpUntil(() => !worker.IsBusy);
                    Assert.Equal(licMessage, status.Text);
                    Assert.Equal(licensed, FormBase.IsLicensed);
                }
            }
        }
    }

    [Fact]
    public void Dashboard_ShowsCachedCounts_RefreshRecountsTheDirectory()
    {
        string message = null;
        // Captures messages posted through the static delegate.
        FormMain.DisplayMessage1 = m => message = m;
        CurrentSettings.CurrentDomainName = "adm.local";
        CurrentSettings.CurrentScope = new ScopeManagement { DomainName = "adm.local", Scope = "DC=adm,DC=local", Username = Admin, Password = "Passw0rd!", ConnectedDC = Dc };
        Directory.CreateDirectory(Path.Combine(CommonVariables.GetDomainConfigFolder("adm.local"), "config"));
        // Writes a cached dashboard with 999 users, so the chart's first value can be traced to
        // the cache, not to a live count.
        DashBoardManager stale = new DashBoardManager();
        DashBoardData users = new DashBoardData { ObjType = ObjectType.User, Title = "USERS" };
        users.Values["Users"] = 999;
        stale.dashData.Add(users);
        stale.SetDashData();

        using (Form host = new Form())
        {
            UCHome home = new UCHome();
            host.Controls.Add(home);
            host.Show();
            Chart chart = Find<Chart>(home, "User");
            var worker = (System.ComponentModel.BackgroundWorker)typeof(UCHome).GetField("bgwUpdate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(home);
            // The first point's Y value of the first series, or -1 while the chart has no data.
            Func<double> shown = () => chart.Series.Count > 0 && chart.Series[0].Points.Count > 0 ? chart.Series[0].Points[0].YValues[0] : -1;
            PumpUntil(() => shown() == 999 && message != null && !worker.IsBusy);

            int before = CountUsers();
            MethodInfo refresh = typeof(UCHome).GetMethod("lnkRefreshChat_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);
            refresh.Invoke(home, new object[] { null, null });
            refresh.Invoke(home, new object[] { null, null }); // a second click while the recount runs is let be
            // Waits until the chart shows a recounted value and the worker is idle.
            PumpUntil(() => shown() != 999 && !worker.IsBusy);
            int after = CountUsers();
            // Users may change while the recount runs, so the shown count only has to lie between
            // the counts taken before and after. The cache must then hold that same value.
            Assert.InRange(shown(), Math.Min(before, after), Math.Max(before, after));
            Assert.Equal(shown(), DashBoardManager.GetDashData().dashData.Single(d => d.ObjType == ObjectType.User).Values["Users"]);
        }
    }

    [Fact]
    public void QuickLinks_OpenTheCreatePagesTheyName()
    {
        CurrentSettings.CurrentDomainName = "adm.local";
        CurrentSettings.CurrentScope = new ScopeManagement { DomainName = "adm.local", Scope = "DC=adm,DC=local", Username = Admin, Password = "Passw0rd!", ConnectedDC = Dc };
        using (FormMain main = new FormMain())
        {
            UCHome home = new UCHome();
            main.Controls.Add(home);
            // Reading Handle creates the window that the quick link's page switch and worker need.
            Assert.NotEqual(IntPtr.Zero, main.Handle);
            typeof(UCHome).GetMethod("LoadQuickLinks", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(home, null);
            // Clicking the group quick link must open the management page, titled as the
            // create-group page.
            typeof(UCHome).GetMethod("btnNav_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(home, new object[] { Find<Button>(home, "creategroupicon"), EventArgs.Empty });
            UCMainMgmtPanel mgmt = null;
            // Waits for ucMgmt to be built and for the form to be enabled again after bgwMain.
            PumpUntil(() => (mgmt = (UCMainMgmtPanel)typeof(FormMain).GetField("ucMgmt", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)) != null && main.Enabled);
            Assert.Equal("ADAM Groups : Create a Group", Find<Label>(mgmt, "lblTitle").Text);

            // back on the home page, the next quick link opens its own page in the management panel that is there
            ((RadioButton)typeof(FormMain).GetField("rbHome", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).Checked = true;
            typeof(UCHome).GetMethod("btnNav_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(home, new object[] { Find<Button>(home, "createcontacticon"), EventArgs.Empty });
            // Read at once, with no pumping, because with a management panel already cached the
            // page is rebuilt without waiting on bgwMain.
            mgmt = (UCMainMgmtPanel)typeof(FormMain).GetField("ucMgmt", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Assert.Equal("ADAM Contacts : Create a Contact", Find<Label>(mgmt, "lblTitle").Text);
        }
    }

    [Fact]
    public void ThemeMenu_NamesPickTheirColourSchemes()
    {
        // Each theme name maps to its own colours. Red and Default share the header start colour,
        // and StringToColor accepts hex with or without a leading #.
        Assert.Equal(FormBase.StringToColor("#001B48"), new ASNThemeManager(ASNThemes.Blue).ButtonBackColor);
        Assert.Equal(Color.Tomato, new ASNThemeManager(ASNThemes.Red).ButtonBackColor);
        Assert.Equal(Color.LightGreen, new ASNThemeManager(ASNThemes.Green).ChartPoints[3]);
        Assert.Equal(new ASNThemeManager(ASNThemes.Red).MainHeaderStartBackColor, new ASNThemeManager(ASNThemes.Default).MainHeaderStartBackColor);
        Assert.Equal(Color.FromArgb(0x3C, 0x3C, 0x3C), FormBase.StringToColor("3C3C3C"));
    }
}
