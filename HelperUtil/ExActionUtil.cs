/*
 * Runs Exchange and Active Directory account actions for a mailbox user through a remote Exchange
 * PowerShell session and ADSI directory entries. GetExchRunspace lazily builds a shared local
 * runspace that imports the commands of the remote Exchange session, and every cmdlet call reuses
 * it. EnableMailBox runs one cmdlet. DisableMailbox runs an ordered sequence: disable the account,
 * set its description and password, export a PST, disable the mailbox, move the home drive and
 * move the account to another OU. GetRandomPwd builds passwords for it from a length policy and a
 * shared crypto random generator.
 */
using System;
using System.DirectoryServices.Protocols;
using System.Collections.Generic;
using System.DirectoryServices.ActiveDirectory;
using System.Text;
using System.Collections.ObjectModel;
using System.IO;
using System.Management;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.DirectoryServices;
using System.Net;
using System.Resources;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml.Linq;
using CommonLibrary;
using GeneralLib.FileUtil;

namespace HelperUtil
{
    /// <summary>
    /// All members are static, so the runspace, the PowerShell instance and the password buffer are
    /// shared by every caller in the process.
    /// </summary>
    public class ExchangeActionUtil
    {
        /// <summary>
        /// Host name placed into the remoting URI; it must be set before the first GetExchRunspace
        /// access, because the runspace is built only once while it stays available.
        /// </summary>
        public static string ExchServerName = string.Empty;
        /// <summary>
        /// Replaced by a new instance on each cmdlet call, so only the latest call's output and
        /// error streams remain here.
        /// </summary>
        static PowerShell powershell = null;
        static Runspace exchRunspace = null;
        /// <summary>
        /// Assigned by EnableMailBox from its scope argument.
        /// </summary>
        static ScopeManagement scopeMgmt = null;

        /// <summary>
        /// Resets the password state fields when the type is first used.
        /// </summary>
        static ExchangeActionUtil()
        {
            lastPwd = string.Empty; pwdLength = 0; pwd = "";
        }

        static Runspace GetExchRunspace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Rebuilds only when there is no runspace yet or the existing one is no longer
                // Available; otherwise the open one is returned unchanged.
                if (exchRunspace == null || exchRunspace.RunspaceAvailability != RunspaceAvailability.Available)
                {
                    // The session is opened over plain HTTP against the server's /PowerShell
                    // endpoint, with the Microsoft.Exchange configuration.
                    var exchUri = new Uri($@"http://{ExchServerName}/PowerShell");
                    exchRunspace = RunspaceFactory.CreateRunspace();
                    var newPowerShell = PowerShell.Create();
                    PSCommand psCommand = new PSCommand();
                    psCommand.AddCommand("New-PSSession");
                    psCommand.AddParameter("ConfigurationName", @"Microsoft.Exchange");
                    psCommand.AddParameter("ConnectionUri", exchUri);
                    if (CommonLibrary.CurrentSettings.CurrentScope != null)
                    {
                        string username = CommonLibrary.CurrentSettings.CurrentScope.Username;
                        // Credentials are added only when a current scope exists; without one the
                        // session uses the process's own Kerberos identity.
                        var securePassword = String2SecureString(CommonLibrary.CurrentSettings.CurrentScope.Password);
                        System.Management.Automation.PSCredential credential = new System.Management.Automation.PSCredential(username, securePassword);
                        psCommand.AddParameter("Credential", credential);
                    }
                    // Kerberos is requested whether or not explicit credentials are supplied.
                    psCommand.AddParameter("Authentication", "Kerberos");
                    var powerShellSessionOpt = new System.Management.Automation.Remoting.PSSessionOption();
                    powerShellSessionOpt.SkipCACheck = false;
                    powerShellSessionOpt.SkipCNCheck = false;
                    powerShellSessionOpt.SkipRevocationCheck = false;
                    powerShellSessionOpt.ProxyAuthentication = System.Management.Automation.Runspaces.AuthenticationMechanism.Basic;
                    psCommand.AddParameter("SessionOption", powerShellSessionOpt);
                    newPowerShell.Commands = psCommand;

                    try
                    {
                        // The local runspace must be open before New-PSSession can run in it.
                        exchRunspace.Open();
                        newPowerShell.Runspace = exchRunspace;

                        // New-PSSession returns PSSession objects. Errors are only written to the
                        // console here, so the count check below is what stops a failed
                        // connection.
                        var session = newPowerShell.Invoke<System.Management.Automation.Runspaces.PSSession>();
                        foreach(var err in newPowerShell.Streams.Error)
                        {
                            Console.WriteLine("Error: " + err.Exception.ToString());
                            Console.WriteLine("Err: " + err.Exception.InnerException);
                        }
                        // Exactly one session is expected; zero or several aborts the build
                        // through the catch below.
                        if (session.Count != 1)
                            throw new Exception("Can't import CredentialCache.DefaultNetworkCredentials as powershell variable ");

                        // Import-PSSession with CommandType All creates local proxies for the
                        // remote Exchange commands, so later calls such as Enable-Mailbox resolve
                        // inside this runspace.
                        newPowerShell = PowerShell.Create();
                        newPowerShell.Commands = new PSCommand();
                        newPowerShell.Commands.AddCommand("Import-PSSession");
                        newPowerShell.Commands.AddParameter("CommandType", "All");
                        newPowerShell.Commands.AddParameter("Session", session[0]);
                        newPowerShell.Runspace = exchRunspace;
                        newPowerShell.Invoke();

                        newPowerShell = PowerShell.Create();
                        newPowerShell.Commands = new PSCommand();
                        // Runs one more script in the prepared runspace as the last step of setup;
                        // its output is discarded.
                        newPowerShell.Commands.AddScript("Get-ADDomaincontroller");
                        newPowerShell.Runspace = exchRunspace;
                        newPowerShell.Invoke();
                    }
                    catch
                    {
                        // On any failure the half-built runspace is disposed and cleared, so the
                        // next access starts again from scratch, and the exception still reaches
                        // the caller.
                        exchRunspace.Dispose();
                        exchRunspace = null;
                        throw;
                    }
                }
                return exchRunspace;
            }
        }

        /// <summary>
        /// Runs Enable-Mailbox for one identity in the given database, pinned to the scope's
        /// connected domain controller when a scope is given. Returns true when the error stream is
        /// empty, and puts the SamAccountName of each returned object into message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool EnableMailBox(string mailboxName, string database, ScopeManagement scope, out string message)
        {
            bool result = false;
            // Stores the scope in the shared static field before the call.
            scopeMgmt = scope;
            message = string.Empty;
            powershell = PowerShell.Create();
            PSCommand psCommand = new PSCommand();
            psCommand.AddCommand("Enable-Mailbox");
            psCommand.AddParameter("Identity", mailboxName);
            psCommand.AddParameter("Database", database);
            if (scope != null)
                psCommand.AddParameter("DomainController", scope.ConnectedDC);
            // ErrorAction Stop makes cmdlet errors terminating inside the remote pipeline.
            psCommand.AddParameter("ErrorAction", ActionPreference.Stop);
            powershell.Commands = psCommand;
            powershell.Runspace = GetExchRunspace;
            var mailBoxObj = powershell.Invoke();
            result = powershell.Streams.Error.Count == 0;

            Collection<PSObject> outputCollection = mailBoxObj;
            foreach (PSObject outputItem in outputCollection)
            {
                // Values are joined with no separator, so two results would run together.
                message += outputItem.Properties["SamAccountName"].Value.ToString();
            }

            return result;
        }

        /// <summary>
        /// Casts the object to string and copies it one character at a time into a SecureString; a
        /// non-string argument throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static System.Security.SecureString String2SecureString(object password)
        {
            var result = new System.Security.SecureString();
            for (int x = 0; x < ((string)password).Length; x++)
            {
                result.AppendChar(((string)password)[x]);
            }
            return result;
        }

        /// <summary>
        /// Runs the disable steps in a fixed order against one account given by DN. The scopeMgmt
        /// parameter hides the static field of the same name, so only the argument is used here.
        /// The return value is true only if the export and Disable-Mailbox steps report no errors.
        /// Password, home-drive and OU failures are only added to message, and failures in the
        /// first bind or commit propagate to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool DisableMailbox(string mailboxDn, ScopeManagement scopeMgmt, MailboxDisableSettings settings, out string message)
        {
            bool result = true;
            message = string.Empty;
            // With a scope, the path names the connected DC and binds with the scope's
            // credentials; without one, a serverless LDAP path with the current identity is used.
            DirectoryEntry de = scopeMgmt == null ? new DirectoryEntry("LDAP://" + mailboxDn) :
                new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, mailboxDn), scopeMgmt.Username, scopeMgmt.Password);
            // Sets bit 0x0002 in userAccountControl, the account-disable flag. For example 512 | 2
            // = 514, and a value that already has the bit stays the same.
            int accountDisableProperty = int.Parse(de.Properties["userAccountControl"].Value.ToString());
            //disable the user account
            de.Properties["userAccountControl"].Value = (accountDisableProperty | 0x0002).ToString();
            // This search result supplies the attribute values for every ResolveMacro call below.
            var searchResult = ADReportUtil.GetSearchResultFromDn(mailboxDn);
            message += "User account disabled.";
            string description = "";
            if (!string.IsNullOrWhiteSpace(settings.DisableDescription))
            {
                description = ADActionUtil.ResolveMacro(settings.DisableDescription, searchResult, new Dictionary<string, string>());
                de.Properties["description"].Value = description;
                message += string.Format("\nDescription set to: {0}", description);
            }
            // Commits the disable flag and description together, before any optional step runs.
            de.CommitChanges();

            if (settings.SetRandomPassword)
            {
                try
                {
                    try
                    {
                        // Tries the ADSI SetPassword call first; if it raises
                        // NotImplementedException, the unicodePwd attribute is written directly
                        // instead.
                        de.Invoke("SetPassword", new object[] { GetRandomPwd() });
                    }
                    catch (NotImplementedException)
                    {
                        // unicodePwd takes the password in double quotes, encoded as UTF-16LE
                        // bytes; each byte is widened to one char here.
                        de.Properties["unicodePwd"].Value = new string(Array.ConvertAll(Encoding.Unicode.GetBytes("\"" + GetRandomPwd() + "\""), b => (char)b));
                    }
                    de.CommitChanges();
                    message += "\nRandom password set.";
                }
                catch (Exception ex)
                {
                    message += string.Format("Error Setting Password and Description: {0}", ex.Message);
                }
            }

            // Uses mailNickname as the Exchange identity when present, otherwise sAMAccountName;
            // the export and disable cmdlets both use this alias.
            var alias = de.Properties[de.Properties.Contains("mailNickname") ? "mailNickname" : "sAMAccountName"][0].ToString();

            if (!string.IsNullOrWhiteSpace(settings.ExportPSTFolder))
            {
                // A configured file name is used only if it ends in .pst, compared
                // case-insensitively; otherwise it becomes sAMAccountName.pst, for example
                // jdoe.pst. Folder and file then go through macro resolution separately before
                // being combined.
                var pstFile = settings.ExportPSTFile.EndsWith(".pst", StringComparison.InvariantCultureIgnoreCase) ? settings.ExportPSTFile :
                    string.Format("{0}.pst", de.Properties["sAMAccountName"][0].ToString());
                var pstPath = Path.Combine(ADActionUtil.ResolveMacro(settings.ExportPSTFolder, searchResult, new Dictionary<string, string>()),
                    ADActionUtil.ResolveMacro(pstFile, searchResult, new Dictionary<string, string>()));
                powershell = PowerShell.Create();
                PSCommand exportCommand = new PSCommand();
                exportCommand.AddCommand("New-MailboxExportRequest");
                exportCommand.AddParameter("Mailbox", alias);
                exportCommand.AddParameter("FilePath", pstPath);
                exportCommand.AddParameter("ErrorAction", ActionPreference.Stop);
                powershell.Commands = exportCommand;
                powershell.Runspace = GetExchRunspace;
                var exportObj = powershell.Invoke();
                // Once result is false it stays false, because each cmdlet step combines with the
                // earlier steps using &&.
                result = result && powershell.Streams.Error.Count == 0;
                try
                {
                    foreach (var err in powershell.Streams.Error)
                        message += string.Format("\nError exporting mailbox: {0}", err.Exception.Message);
                    foreach (PSObject outputItem in exportObj)
                        message += string.Format("\nExport request: {0}", outputItem.Properties["Name"].Value.ToString());
                }
                catch { }
            }

            // Disable-Mailbox runs after the export request is queued, and Confirm false stops it
            // from waiting on a prompt.
            if (settings.DisableMailbox)
            {
                powershell = PowerShell.Create();
                PSCommand psCommand = new PSCommand();
                psCommand.AddCommand("Disable-Mailbox");
                psCommand.AddParameter("Identity", alias);
                if (scopeMgmt != null)
                    psCommand.AddParameter("DomainController", scopeMgmt.ConnectedDC);
                psCommand.AddParameter("ErrorAction", ActionPreference.Stop);
                psCommand.AddParameter("Confirm", false);
                powershell.Commands = psCommand;
                powershell.Runspace = GetExchRunspace;
                var mailBoxObj = powershell.Invoke();
                // Success here means an empty error stream, which also sets the Success or Failed
                // text in message.
                bool disabled = powershell.Streams.Error.Count == 0;
                result = result && disabled;
                message += string.Format("\nDisable mailbox: {0}", disabled ? "Success" : "Failed");
                try
                {
                    foreach (var err in powershell.Streams.Error)
                        message += string.Format("\nError disabling mailbox: {0}", err.Exception.Message);
                    foreach (PSObject outputItem in mailBoxObj)
                        message += string.Format("\nDisabled mailbox: {0}", outputItem.Properties["Name"].Value.ToString());
                }
                catch { }
            }

            try
            {
                // Only runs when a target is configured and the account has a homeDirectory value.
                if (!string.IsNullOrWhiteSpace(settings.MoveHomeDriveTo))
                {
                    if (de.Properties.Contains("homeDirectory"))
                    {
                        var homeDir = de.Properties["homeDirectory"][0].ToString();

                        var toDir = ADActionUtil.ResolveMacro(settings.MoveHomeDriveTo, searchResult, new Dictionary<string, string>());

                        // The directory is copied to the macro-resolved target first and the
                        // source is deleted afterwards, so a failed copy leaves the original in
                        // place. The message shows the unresolved setting rather than the resolved
                        // path.
                        DirectoryUtil.CopyDirectory(homeDir, toDir, true);
                        message += string.Format("\nHome drive moved to: {0}", settings.MoveHomeDriveTo);
                        Directory.Delete(de.Properties["homeDirectory"][0].ToString(), true);
                    }
                }
            }
            catch (Exception ex)
            {
                message += string.Format("\nError moving home drive: {0}", ex.Message);
            }

            // TargetScope is a DN, bound the same way as the account: through the connected DC
            // with scope credentials, or serverless.
            if (!string.IsNullOrWhiteSpace(settings.TargetScope))
            {
                try
                {
                    var mailboxObject = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", settings.TargetScope)) :
                        new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, settings.TargetScope), scopeMgmt.Username, scopeMgmt.Password);
                    // Moving the object is the last step, after every step that uses the account's
                    // current path.
                    de.MoveTo(mailboxObject);
                    message += string.Format("\nMoved mailbox to OU: {0}", mailboxObject.Properties["distinguishedName"][0]);
                }
                catch (Exception ex)
                {
                    message += string.Format("\nError moving mailbox: {0}", ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison; two nulls count as equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool MatchPasswords(string password, string confirmPassword)
        {
            return string.Equals(password, confirmPassword);
        }

        /// <summary>
        /// Reads length bounds from PasswordPolicy.xml in the current domain's config folder, with
        /// defaults of 8 and 13. Because NextRandom excludes its upper bound, the defaults give
        /// lengths from 8 to 12.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetRandomPwd()
        {
            int minLength = 8;
            int maxLength = 13;
            // If the file is missing, the defaults are used without any error.
            var configPath = Path.Combine(CommonVariables.GetDomainConfigFolder(CommonLibrary.CurrentSettings.CurrentDomainName), "PasswordPolicy.xml");
            if (File.Exists(configPath))
            {
                XElement config;
                // DTD processing is prohibited while the policy XML is loaded.
                using (var reader = System.Xml.XmlReader.Create(configPath, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit }))
                    config = XElement.Load(reader);
                try
                {
                    // Both values are attributes of the root element. If parsing fails, the values
                    // already assigned stay: a bad max leaves the parsed min with the default max.
                    minLength = int.Parse(config.Attribute("PasswordPolicyMinLength").Value);
                    maxLength = int.Parse(config.Attribute("PasswordPolicyMaxLength").Value);
                }
                catch { }
            }
            return GetRandomPwd(minLength, maxLength);
        }
        static string lastPwd;
        static int pwdLength;
        /// <summary>
        /// The four character sets are used in the order they appear in letters, which fixes the
        /// rotation.
        /// </summary>
        static string caps = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        static string smalls = "abcdefghijklmnopqrstuvwxyz";
        static string numbers = "0123456789";
        static string specials = @"~!@#$%^&*-+()=|?/';:.";
        static string[] letters = new string[] { caps, smalls, numbers, specials };
        static string pwd = "";
        /// <summary>
        /// One cryptographic generator shared by all password generation.
        /// </summary>
        static readonly RandomNumberGenerator rng = new RNGCryptoServiceProvider();

        /// <summary>
        /// Picks a length in [minLength, maxLength), or exactly minLength when max is not larger,
        /// and builds the password in the shared pwd field. Character classes cycle upper, lower,
        /// digit, special, so a length of 6 gives the pattern U l 9 $ U l.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetRandomPwd(int minLength, int maxLength)
        {
            lock (pwd)
            {
                pwd = string.Empty;
                // Stored in the static pwdLength as well as used for the loop bound.
                pwdLength = NextRandom(minLength, maxLength);
                int charVarientType = 0;
                int len = 1;
                while (len <= pwdLength)
                {
                    // Wraps back to the upper-case set after the special set, keeping the
                    // four-class cycle.
                    if (charVarientType > 3)
                        charVarientType = 0;
                    // Picks an index from 1 up to, but not including, the set's length, and the
                    // character at that index is appended.
                    var length = NextRandom(1, letters[charVarientType].Length);
                    pwd += letters[charVarientType][length];
                    charVarientType++;
                    len = len + 1;
                }
            }
            return pwd;
        }

        /// <summary>
        /// Returns a value in [minValue, maxValue) from four random bytes taken as an unsigned
        /// integer.
        /// </summary>
        private static int NextRandom(int minValue, int maxValue)
        {
            // An empty or reversed range returns minValue instead of dividing by zero.
            if (maxValue <= minValue)
                return minValue;
            var bytes = new byte[4];
            rng.GetBytes(bytes);
            // The remainder keeps the offset below the range width. For example, with min 8 and
            // max 13, 8 + (n % 5) gives a value from 8 to 12.
            return minValue + (int)(BitConverter.ToUInt32(bytes, 0) % (uint)(maxValue - minValue));
        }
    }
}
