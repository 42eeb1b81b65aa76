/*
 * Exercises the licence status, trial information, help pages and evaluation request windows by
 * setting their WinForms controls directly and reading back label texts. TrialStatusText writes an
 * encrypted install date to the registry, opens the licence form, and restores the registry
 * afterwards. Find fetches a named control at any depth. The trial-info test uses a WinForms timer
 * to close the modal dialog that the status-label click opens. The evaluation request test starts
 * a minimal SMTP responder on a loopback port, points the mail settings at it before sending, and
 * restores them in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ADAccountManager;
using CommonLibrary;
using Microsoft.Win32;
using Xunit;

public class RegistrationHelpTests
{
    /// <summary>
    /// Searches every descendant (the true argument) and takes the first match; when no control has
    /// the name, indexing the empty array throws IndexOutOfRangeException.
    /// </summary>
    static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// Returns the lblStatus text the licence form shows for a given install date, written under
    /// ClassesRoot in the registry view that matches the OS bitness.
    /// </summary>
    static string TrialStatusText(DateTime installDate)
    {
        RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
        string path = @"Software\ADSecurity\Setting\ClassPaths";
        // The probe only records whether the key existed beforehand; the finally block deletes the
        // whole key only when it did not, so a key that was already there is left in place.
        RegistryKey existing = root.OpenSubKey(path);
        if (existing != null) existing.Close();
        RegistryKey key = root.CreateSubKey(path);
        // The default value is read before being overwritten so the finally block can put it back,
        // or delete it when there was none.
        object saved = key.GetValue("");
        try
        {
            // The date is formatted with the invariant culture and passed through the same
            // encryption helper, so the form reads it as a stored install date.
            key.SetValue("", GeneralLib.PasswordUtil.PasswordUtil.GetEncryptPasswordString(installDate.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            using (FormRegisteredLicenses form = new FormRegisteredLicenses())
            {
                form.Show();
                // The label is read only after Show, so whatever the form computes while being
                // shown is included in the text.
                return Find<Label>(form, "lblStatus").Text;
            }
        }
        finally
        {
            if (saved != null) key.SetValue("", saved); else key.DeleteValue("", false);
            key.Close();
            if (existing == null) root.DeleteSubKeyTree(path, false);
        }
    }

    [Fact]
    public void Registration_ShowsTrialDaysLeftOrExpired()
    {
        // The trial assertions assume that no licence file exists at the shared path.
        Assert.False(File.Exists(CommonVariables.GetLicenseFilePath));
        // A date of now gives the full 30 days left; a date 40 days back is past that window, so
        // the status switches to TrialExpired.
        Assert.Equal("License status: Trial. Evaluation version: 30 day(s) left.", TrialStatusText(DateTime.Now));
        Assert.StartsWith("License status: TrialExpired. The evaluation period expired", TrialStatusText(DateTime.Now.AddDays(-40)));
    }

    [Fact]
    public void Registration_RefusesInvalidLicenceFile()
    {
        string file = Path.GetTempFileName();
        // The Signature element carries no licence, so AddLicenseFile must return false, report
        // the refusal, add no grid row and write no licence file.
        File.WriteAllText(file, "<Lic><Signature>bm8ga2V5IGF0IGFsbA==</Signature></Lic>");
        using (FormRegisteredLicenses form = new FormRegisteredLicenses())
        {
            form.Show();
            Assert.False(form.AddLicenseFile(file));
            Assert.Equal("The license file was refused. The file holds no license.", Find<Label>(form, "lblResult").Text);
            Assert.Equal(0, Find<DataGridView>(form, "dgvLicenses").Rows.Count);
        }
        Assert.False(File.Exists(CommonVariables.GetLicenseFilePath));
    }

    [Fact]
    public void StatusLabelClick_OpensTrialInformation()
    {
        string shown = null;
        using (FormMain main = new FormMain())
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
        {
            // Setting licStatus and licMessage directly makes the dialog show exactly these
            // values.
            main.licStatus = LicStatus.TrialExpired;
            main.licMessage = "The evaluation period expired on a day.";
            timer.Interval = 200;
            // PerformClick blocks inside the modal dialog, and this Tick runs on the same UI
            // thread through the dialog's message loop. It records both labels and sets
            // DialogResult so the dialog closes and the click returns; ticks before the dialog
            // opens find nothing and return.
            timer.Tick += delegate
            {
                FormTrialInfo info = Application.OpenForms.OfType<FormTrialInfo>().FirstOrDefault();
                if (info == null) return;
                shown = Find<Label>(info, "lblStatus").Text + " / " + Find<Label>(info, "lblMessage").Text;
                info.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            ToolStrip bar = Find<ToolStrip>(main, "bnTopRight");
            bar.Items["tslLicStatus"].PerformClick();
            Assert.Equal("TrialExpired", bar.Items["tslLicStatus"].Text);
        }
        // Checked after the using block, so the text captured inside the Tick handler is read once
        // the dialog has closed.
        Assert.Equal("License status: TrialExpired / The evaluation period expired on a day.", shown);
    }

    [Fact]
    public void Help_EachSubTabOpens()
    {
        using (FormHelp help = new FormHelp())
        {
            help.Show();
            Panel content = Find<Panel>(help, "pnlContent");
            // On opening, exactly one page in pnlContent is visible, and it is a FormViewHelp.
            Assert.IsType<FormViewHelp>(content.Controls.Cast<Control>().Single(c => c.Visible));
            // Each row pairs a radio button name with the expected start of its page's text;
            // FormWeb pages are checked by the URL in lnkUrl, other pages by their Text.
            string[,] pages = { { "rbLiveChat", "https://www.admanager.example/livechat?domain=" }, { "rbSubmitIssue", "Submit an issue" },
                { "rbUpdates", "https://updates.example/checkupdate?version=" }, { "rbRequestFeature", "Request a feature" },
                { "rbEvaluation", "Request an evaluation license" }, { "rbHelpContent", "Help" } };
            for (int i = 0; i < pages.GetLength(0); i++)
            {
                Find<RadioButton>(help, pages[i, 0]).Checked = true;
                Control page = content.Controls.Cast<Control>().Single(c => c.Visible);
                Assert.StartsWith(pages[i, 1], page is FormWeb ? Find<LinkLabel>(page, "lnkUrl").Text : page.Text);
            }
            // After all six tabs have been selected, the panel holds one page per tab.
            Assert.Equal(6, content.Controls.Count);
        }
    }

    [Fact]
    public void EvaluationRequest_EmptyFieldRefused_FilledSentToLocalSmtp()
    {
        // Port 0 lets the OS pick a free loopback port, which is later read back from
        // LocalEndpoint for the mail settings.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        StringBuilder got = new StringBuilder();
        // Serves a single connection. It greets with 220, replies 354 to DATA, then swallows lines
        // until the lone dot and replies 250. QUIT gets 221 and ends the loop, and every other
        // command gets 250. Every received line, message body included, is appended to got.
        Thread smtp = new Thread(() =>
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (StreamReader r = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (StreamWriter w = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
            {
                w.WriteLine("220 localhost");
                bool data = false;
                for (string line = r.ReadLine(); line != null; line = r.ReadLine())
                {
                    got.AppendLine(line);
                    if (data) { if (line == ".") { data = false; w.WriteLine("250 queued"); } continue; }
                    string cmd = line.Split(' ')[0].ToUpperInvariant();
                    if (cmd == "DATA") { data = true; w.WriteLine("354 go on"); }
                    else if (cmd == "QUIT") { w.WriteLine("221 bye"); break; }
                    else w.WriteLine("250 OK");
                }
            }
        });
        // A background thread does not keep the process alive if the form never connects.
        smtp.IsBackground = true;
        smtp.Start();
        MailServerConfiguration saved = CurrentSettings.MailServerSettings;
        try
        {
            CurrentSettings.MailServerSettings = new MailServerConfiguration { HostName = "127.0.0.1", Port = ((IPEndPoint)listener.LocalEndpoint).Port, SenderId = "adm@adm.local" };
            using (UcWebService form = new UcWebService(2))
            {
                form.Show();
                Find<TextBox>(form, "tbName").Text = "Jane Roe";
                Find<TextBox>(form, "tbEmail").Text = "jane@adm.local";
                Find<TextBox>(form, "tbMessage").Text = "Please extend the evaluation.";
                Button send = Find<Button>(form, "btnSend");
                send.PerformClick();
                Assert.Equal("Please fill in all the fields.", Find<Label>(form, "lblResult").Text);
                // An empty got shows that the missing company field stopped the send before any
                // connection was made.
                Assert.Equal(0, got.Length);
                Find<TextBox>(form, "tbCompany").Text = "Adm Ltd";
                send.PerformClick();
                Assert.Equal("Your request has been sent.", Find<Label>(form, "lblResult").Text);
            }
            // Join waits up to five seconds for the responder to see QUIT and exit, so got is
            // complete before it is read.
            Assert.True(smtp.Join(5000));
            string mail = got.ToString();
            Assert.Contains("RCPT TO:<support@admanager.example>", mail);
            Assert.Contains("Subject: ADMgmt: Request an evaluation license", mail);
            Assert.Contains("Company: Adm Ltd", mail);
        }
        finally
        {
            // Restored even when an assertion fails, so later tests keep the previous mail server
            // settings.
            CurrentSettings.MailServerSettings = saved;
            listener.Stop();
        }
    }
}
