/*
 * Drives the schedule editor and the schedule list through their private handlers via reflection,
 * then checks what ScheduleUtil stores for a test domain. Setup points the static scope at that
 * domain, writes an empty mail server configuration and clears the domain's schedules folder, so
 * Saved can expect exactly one schedule. WithDialogs keeps a WinForms timer running while a
 * handler opens modal windows; it confirms message boxes and passes other dialogs to a callback.
 * Tests that need the scheduler service start and stop it themselves, and return early when
 * OthersServiceRunning finds it launched from another program folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ADAccountManager;
using CommonLibrary;
using GeneralLib.Install;
using GeneralLib.SchedulerUtil;
using HelperUtil;
using Xunit;

public class SchedulerTests
{
    const string Domain = "sched.test";

    /// <summary>
    /// Reads private instance fields only; GetField returns null for any other name, so a wrong
    /// name fails with NullReferenceException.
    /// </summary>
    static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    /// <summary>
    /// Calls a private handler with the object itself as sender and empty event args.
    /// </summary>
    static void Click(object o, string handler)
    {
        Call(o, handler, o, EventArgs.Empty);
    }

    // Runs the action while a timer answers the modal windows it opens: a message box gets its first button
    // clicked (OK / Yes) and its text kept, any other dialog is handed to answer.
    static List<string> WithDialogs(Action action, Action<Form> answer = null)
    {
        List<string> shown = new List<string>();
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // ToList copies the open forms before any are answered, because answering closes forms
            // and changes Application.OpenForms. The DialogResult check skips forms already
            // answered on an earlier tick.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible && x.DialogResult == DialogResult.None).ToList())
            {
                // Message boxes are recognised by type name, and their text is read from the
                // private msgbox_text field.
                if (form.GetType().Name.Contains("MessageBox"))
                {
                    shown.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.Controls.OfType<Button>().First(b => b.Text == "OK" || b.Text == "Yes").PerformClick();
                }
                else if (answer != null)
                    answer(form);
            }
        };
        timer.Start();
        // The timer stops even when the action throws, so its ticks cannot answer dialogs opened
        // by later code.
        try { action(); }
        finally { timer.Stop(); }
        return shown;
    }

    static void Setup()
    {
        CurrentSettings.CurrentDomainName = Domain;
        FormBase.CurrentDomainScope = "DC=adm,DC=local";
        CurrentSettings.CurrentScope = new ScopeManagement { DomainName = Domain, Scope = "DC=adm,DC=local", Username = "Administrator" };
        // Each run gives the domain a mail server configuration file containing only an empty
        // element.
        string mailFile = Path.Combine(CommonVariables.GetDomainConfigFolder(Domain), CommonVariables.MailServerConfigurationFileName);
        Directory.CreateDirectory(Path.GetDirectoryName(mailFile));
        File.WriteAllText(mailFile, "<MailServerConfiguration/>");
        // Deleting the schedules folder leaves the domain with no schedules, so Saved sees only
        // what the current test stores.
        string folder = ScheduleUtil.GetSchedulesFolder(Domain);
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    static FormNewSchedule NewSchedule(params string[] mails)
    {
        FormNewSchedule f = new FormNewSchedule();
        f.Show();
        Get<TextBox>(f, "tbScheduleName").Text = "Users";
        Get<TextBox>(f, "tbSubject").Text = "Users report";
        Get<TextBox>(f, "tbBody").Text = "Attached.";
        // Each address is typed and added through btnAddEmail_Click, so lbMails receives them in
        // the order given.
        foreach (string mail in mails)
        {
            Get<TextBox>(f, "tbMail").Text = mail;
            Click(f, "btnAddEmail_Click");
        }
        return f;
    }

    static void PickReport(Form picker, int report)
    {
        // The same index selects both the report and its file type, so picks 0 and 1 give two
        // different rows.
        Get<ComboBox>(picker, "cbReport").SelectedIndex = report;
        Get<ComboBox>(picker, "cbFileType").SelectedIndex = report;
        Click(picker, "btnOK_Click");
    }

    // The SCM stand-in keeps one pid file per service name for the whole machine: a scheduler stand-in
    // started from another program folder is not this test's to stop.
    static bool OthersServiceRunning()
    {
        // Reads the pid from the shared temp pid file and looks up that process's command line
        // under /proc. With no pid file or no such process, the result is false; otherwise it is
        // true only when the command line lacks this program's service executable path.
        string pidFile = Path.Combine(Path.GetTempPath(), "GeneralLib.Services", CommonVariables.WindowsServiceName + ".pid");
        string cmdline = File.Exists(pidFile) ? "/proc/" + File.ReadAllText(pidFile).Trim() + "/cmdline" : "";
        return File.Exists(cmdline) && !File.ReadAllText(cmdline).Contains(CommonVariables.WindowsServiceExecutablePath);
    }

    static ASNScheduler Saved()
    {
        // Single throws unless exactly one schedule exists, so each save must replace the stored
        // schedule rather than add one.
        return ScheduleUtil.GetAllSchedules(Domain).Single();
    }

    [Fact]
    public void Schedule_CreateWithEachTrigger_ListEditDelete()
    {
        if (OthersServiceRunning())
            return;
        Setup();
        // Stopping first and then starting leaves a freshly started service from this program
        // folder; the finally block stops it again.
        WinServiceInstallUtil.StopService(CommonVariables.WindowsServiceName);
        Assert.True(ServiceHelpUtil.StartService());
        try
        {
            FormNewSchedule f = NewSchedule("a@adm.local", "b@adm.local");
            int report = 0;
            // Two clicks open the report picker twice, and report++ makes the first pick index 0
            // and the second index 1.
            WithDialogs(() => { Click(f, "btnAddComputerToManage_Click"); Click(f, "btnAddComputerToManage_Click"); }, p => PickReport(p, report++));
            Assert.Equal(2, Get<DataGridView>(f, "dgvReports").Rows.Count);

            // Every trigger's fields are filled before the loop. Month index 5, week index 2 and
            // weekday index 1 are later asserted as June, Third and Monday.
            Get<CheckedListBox>(f, "chklstbxWeekly").SetItemChecked(1, true);
            Get<CheckedListBox>(f, "chklstbxMonthly").SetItemChecked(5, true);
            Get<CheckedListBox>(f, "chklstbxMonthly").SelectedIndex = 5;
            Get<RadioButton>(f, "rdobtnOn").Checked = true;
            Get<CheckedListBox>(f, "chklstbxMonthlyWeeks").SetItemChecked(2, true);
            Get<CheckedListBox>(f, "chklstbxMonthlyWeeks").SelectedIndex = 2;
            Get<CheckedListBox>(f, "chklstbxWeekDayOn").SetItemChecked(1, true);
            Get<CheckedListBox>(f, "chklstbxWeekDayOn").SelectedIndex = 1;
            Get<DateTimePicker>(f, "dtpOnetime").Value = new DateTime(2027, 1, 19);
            foreach (string trigger in new[] { "rbOneTime", "rbDaily", "rbWeekly", "rbMonthly" })
            {
                Get<RadioButton>(f, trigger).Checked = true;
                // DialogResult is reset before each save so that each OK comes from that save
                // alone.
                f.DialogResult = DialogResult.None;
                Click(f, "btnSave_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                // Each radio button's Tag holds the ScheduleType name that the saved schedule must
                // report.
                Assert.Equal(Get<RadioButton>(f, trigger).Tag, Saved().ScheType.ToString());
                if (trigger == "rbOneTime")
                    Assert.Equal(new DateTime(2027, 1, 19), ((OnceSchedule)Saved().ScheInstance).Date.Date);
            }
            // The loop ends with the monthly trigger, so the stored instance holds the month, week
            // and weekday codes set above.
            MonthlySchedule monthly = (MonthlySchedule)Saved().ScheInstance;
            Assert.Equal((int)MonthsOfYear.June, monthly.MothsCode);
            Assert.Equal((int)MonthlyWeeks.Third, monthly.MonthWeeks);
            Assert.Equal((int)WeekDay.Monday, monthly.WeekDaysCode);
            f.Close();

            FormSchedules list = new FormSchedules();
            list.Show();
            DataGridView rows = Get<DataGridView>(list, "dgvSchedules");
            Assert.Equal("Users", rows.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);

            // The edit form opens modally. The callback checks that it reloaded the name,
            // recipients, reports and monthly On choice, then switches to daily every 3 days and
            // saves.
            WithDialogs(() => Click(list, "btnEdit_Click"), form =>
            {
                Assert.Equal("Users", Get<TextBox>(form, "tbScheduleName").Text);
                Assert.Equal(new[] { "a@adm.local", "b@adm.local" }, Get<ListBox>(form, "lbMails").Items.Cast<string>());
                Assert.Equal(2, Get<DataGridView>(form, "dgvReports").Rows.Count);
                Assert.True(Get<RadioButton>(form, "rbMonthly").Checked);
                Assert.True(Get<RadioButton>(form, "rdobtnOn").Checked);
                Get<RadioButton>(form, "rbDaily").Checked = true;
                Get<NumericUpDown>(form, "nudRecurDaysfrDay").Value = 3;
                Click(form, "btnSave_Click");
            });
            Assert.Equal(3, ((DailySchedule)Saved().ScheInstance).RunEveryNDays);
            // The list's second column shows the new type once the edit returns.
            Assert.Equal(ScheduleType.Daily.ToString(), rows.Rows[0].Cells[1].Value.ToString());

            // WithDialogs confirms the message box, so the delete goes ahead and both the storage
            // and the grid end up empty.
            WithDialogs(() => Click(list, "btnDelete_Click"));
            Assert.Empty(ScheduleUtil.GetAllSchedules(Domain));
            Assert.Equal(0, rows.Rows.Count);
            list.Close();
        }
        finally
        {
            WinServiceInstallUtil.StopService(CommonVariables.WindowsServiceName);
        }
    }

    [Fact]
    public void Save_WithoutRecipientOrReport_MarksTheMissingField()
    {
        Setup();
        FormNewSchedule f = NewSchedule();
        Click(f, "btnSave_Click");
        // With no recipient, the error provider marks lbMails; after one is added, the mark moves
        // to the report button and the form stays open.
        Assert.Equal("No Value Defined", Get<ErrorProvider>(f, "errorProvider1").GetError(Get<ListBox>(f, "lbMails")));

        Get<TextBox>(f, "tbMail").Text = "a@adm.local";
        Click(f, "btnAddEmail_Click");
        Click(f, "btnSave_Click");
        Assert.Equal("No Value Defined", Get<ErrorProvider>(f, "errorProvider1").GetError(Get<Button>(f, "btnAddComputerToManage")));
        Assert.Equal(DialogResult.None, f.DialogResult);
        f.Close();
    }

    [Fact]
    public void Save_WithServiceStopped_AsksToStartTheService()
    {
        if (OthersServiceRunning())
            return;
        Setup();
        // With the service stopped, saving shows ScheduleStartMsg once. WithDialogs confirms it,
        // yet nothing is stored and the form stays open.
        WinServiceInstallUtil.StopService(CommonVariables.WindowsServiceName);
        FormNewSchedule f = NewSchedule("a@adm.local");
        WithDialogs(() => Click(f, "btnAddComputerToManage_Click"), p => PickReport(p, 0));

        List<string> shown = WithDialogs(() => Click(f, "btnSave_Click"));

        Assert.Equal(new[] { CommonVariables.ScheduleStartMsg }, shown);
        Assert.Equal(DialogResult.None, f.DialogResult);
        Assert.Empty(ScheduleUtil.GetAllSchedules(Domain));
        f.Close();
    }

    [Fact]
    public void MonthlyTexts_AsTheFormWritesThem_ParseToCodes()
    {
        FormNewSchedule f = new FormNewSchedule();
        // Both shapes of the weeks text, with a parenthesis or a colon and with or without spaces,
        // must give the same code; the dates text must give the days 1 and 15.
        Assert.Equal(5, Call(f, "GetMonthWeeksCode", "On(First, Third"));
        Assert.Equal(5, Call(f, "GetMonthWeeksCode", "On: First,Third"));
        Assert.Equal(new List<int> { 1, 15 }, Call(f, "GetSelectedDates", "Day(1, 15"));
        f.Dispose();
    }
}
