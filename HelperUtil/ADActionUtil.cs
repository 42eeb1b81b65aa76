/*
 * Performs Active Directory account actions: counting objects, adding and removing group
 * membership, moving, deleting and restoring deleted objects, resetting passwords, unlocking
 * accounts, switching password and account flags, and sending mail to directory objects. Each
 * action binds a DirectoryEntry by DN, through the given ScopeManagement's domain controller and
 * credentials when one is passed, otherwise with a serverless path and the process's own
 * credentials. Most action methods report their outcome through a bool return and an out message,
 * and they catch the exceptions of their directory work. Notifications resolve <tag> macros in the
 * subject and body via ResolveMacro and go out through one lazily built MailClient. Protection
 * changes and GPO reports run scripts on two shared, lazily created PowerShell instances whose
 * commands are cleared after each run, and ServerName picks the server they and the LDAP restore
 * target.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices.ActiveDirectory;
using System.DirectoryServices.Protocols;
using System.Linq;
using System.Net;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Windows.Forms;
using System.Security.Principal;
using System.Text.RegularExpressions;

using CommonLibrary;
using GeneralLib.MailUtil;
using System.Security.AccessControl;

namespace HelperUtil
{
    /// <summary>
    /// All members are static and all state lives in static fields, so every caller in the process
    /// shares the cached counts, mail client, server name and PowerShell instances.
    /// </summary>
    public class ADActionUtil
    {
        /// <summary>
        /// Object counts keyed by the bound domain's whenCreated text, filled by GetObjectsCount;
        /// the field is private and nothing here removes entries, so a count is computed once per
        /// key for the life of the process.
        /// </summary>
        private static Dictionary<string, int> totalUsersCount = new Dictionary<string, int>();

        /// <summary>
        /// Backing field for mailClient; null until the first read creates the client.
        /// </summary>
        private static MailClient client = null;

        /// <summary>
        /// Acts as the built-once flag for runSpace: when it is non-null, myRunSpace has already
        /// been created.
        /// </summary>
        private static InitialSessionState iss = null;

        private static Runspace myRunSpace = null;

        /// <summary>
        /// Cached domain controller name for the local-domain case of ServerName; empty until the
        /// first read in that case.
        /// </summary>
        private static string serverName = string.Empty;

        /// <summary>
        /// Backing field for PSActiveDirectory; null means the next get builds a new instance.
        /// </summary>
        private static PowerShell psActiveDirectory = null;

        /// <summary>
        /// Backing field for PSGroupPolicy; null means the next get builds a new instance.
        /// </summary>
        private static PowerShell psGroupPolicy = null;

        /// <summary>
        /// Counts directory objects whose objectCategory equals the enum name of objType, under the
        /// scope path on its DC with its credentials, or under the current domain when scopeMgmt is
        /// null. Returns 0 when binding fails; if the search fails midway, the partial count is
        /// returned and not cached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetObjectsCount(ObjectType objType, ScopeManagement scopeMgmt)
        {
            int count = 0;
            try
            {
                // Reading Properties below forces the bind, so an unreachable DC or bad
                // credentials surface there as an exception, and the empty catch turns that into a
                // result of 0.
                using (DirectoryEntry domain = scopeMgmt == null ? Domain.GetCurrentDomain().GetDirectoryEntry() : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, scopeMgmt.Scope), scopeMgmt.Username, scopeMgmt.Password))
                {
                    // The cache key is only the domain's whenCreated text, not objType, so any
                    // later call binding a domain with the same creation time returns the stored
                    // number without searching.
                    if (totalUsersCount.ContainsKey(domain.Properties["whenCreated"][0].ToString()))
                    {
                        count = totalUsersCount[domain.Properties["whenCreated"][0].ToString()];
                    }
                    else
                    {
                        // Filter example: ObjectType.User gives (objectCategory=User). Only
                        // distinguishedName is requested, and PropertyNamesOnly skips values,
                        // because only the number of hits is used.
                        using (DirectorySearcher searcher = new DirectorySearcher(domain, string.Format("(objectCategory={0})", objType), new string[] { "distinguishedName" }))
                        {
                            // A non-zero PageSize makes the searcher page through results 1000 at
                            // a time, so counts above the server's per-query size limit are still
                            // reached; CacheResults off keeps the hits from being held in memory.
                            searcher.PageSize = 1000;
                            searcher.CacheResults = false;
                            searcher.PropertyNamesOnly = true;

                            // The collection is disposed by using, which releases the search's
                            // unmanaged resources.
                            using (SearchResultCollection results = searcher.FindAll())
                            {
                                // Counting by enumeration pulls every page from the server; each
                                // result adds one.
                                foreach (SearchResult sr in results)
                                {
                                    count++;
                                }
                            }
                        }

                        // Stored only after a complete enumeration, because a failed search jumps
                        // to the catch before reaching this line.
                        totalUsersCount[domain.Properties["whenCreated"][0].ToString()] = count;
                    }
                }
            }
            catch (Exception)
            {

            }

            return count;
        }

        /// <summary>
        /// Adds objDn to each group DN in groupsDn (join true) or removes it from each one,
        /// committing every group separately so one failure does not stop the rest. Returns false
        /// if any group threw, and true otherwise, even when a removal found nothing to remove;
        /// message collects one line per group. notifyArgs is read by position: [0] notify flag,
        /// [1] name of the object's attribute holding the address, [2] template, [3] subject, [4]
        /// body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool JoinGroup(string objDn, List<string> groupsDn, bool join, ScopeManagement scopeMgmt, object[] notifyArgs, out string message)
        {
            string output = string.Empty;
            message = string.Empty;
            bool retVal = true;

            // These casts run before any try, so a short or wrongly typed notifyArgs array throws
            // out of the method.
            bool notify = (bool)notifyArgs[0];
            string propName = (string)notifyArgs[1];
            string template = (string)notifyArgs[2];
            string subject = (string)notifyArgs[3];
            string content = (string)notifyArgs[4];

            List<string> successGroups = new List<string>();

            foreach (string groupDn in groupsDn)
            {
                // Blank and whitespace-only DNs are skipped without a message; a null entry throws
                // here, outside the try.
                if (!string.IsNullOrEmpty(groupDn.Trim()))
                {
                    // Bound per group; DirectoryEntry binds lazily, so a bad DN surfaces as an
                    // exception inside the try below and is recorded for that group.
                    DirectoryEntry groupEntry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", groupDn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, groupDn), scopeMgmt.Username, scopeMgmt.Password);
                    try
                    {
                        if (join)
                        {
                            //If not contains attribute "member" then value assigned and entry added to success groups
                            //else value is added to existing value
                            if (!groupEntry.Properties.Contains("member"))
                            {
                                groupEntry.Properties["member"].Value = objDn;
                            }
                            else
                            {
                                groupEntry.Properties["member"].Add(objDn);
                            }

                            // Each group is committed on its own, so earlier groups stay changed
                            // even if a later one fails; only committed groups go into
                            // successGroups, which decides whether a notification is sent.
                            groupEntry.CommitChanges();
                            successGroups.Add(groupDn);
                            message += string.Format("Object successfully added to \"{0}\"{1}", groupDn, Environment.NewLine);
                        }
                        else
                        {
                            // Removal commits only when objDn is already listed; Contains matches
                            // the DN string as given, and a miss is reported as not joined without
                            // failing the call.
                            if (groupEntry.Properties.Contains("member"))
                            {
                                if (groupEntry.Properties["member"].Contains(objDn))
                                {
                                    groupEntry.Properties["member"].Remove(objDn);
                                    groupEntry.CommitChanges();
                                    successGroups.Add(groupDn);
                                    message += string.Format("Object successfully removed from \"{0}\"{1}", groupDn, Environment.NewLine);
                                }
                                else
                                {
                                    message += string.Format("Object not joined in \"{0}\"{1}", groupDn, Environment.NewLine);
                                }
                            }
                            else
                            {
                                message += string.Format("Object not joined in \"{0}\"{1}", groupDn, Environment.NewLine);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception for this group sets the overall result to false, but the
                        // loop goes on with the next group.
                        message += string.Format("Object is not joined in \"{0}\"{1}Error:{2}", groupDn, Environment.NewLine, ex.Message);
                        retVal = false;
                    }

                }
            }

            // The notification goes only to the object itself, and only when at least one group
            // change committed; a run where every group failed or was skipped sends nothing.
            if (notify)
            {
                if (successGroups.Count > 0)
                {
                    // The member object is bound to read the attribute named by propName; when it
                    // holds several values, the first one is the recipient.
                    DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", objDn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, objDn), scopeMgmt.Username, scopeMgmt.Password);
                    if (entry.Properties.Contains(propName))
                    {
                        string to = entry.Properties[propName][0].ToString();
                        string output2;
                        Dictionary<string, string> macros = new Dictionary<string, string>();
                        // The key is stored with angle brackets; ResolveMacro tries the bare name
                        // first and then the bracketed tag, so <joinmemberships> becomes the
                        // space-separated group DNs, e.g. "CN=A,DC=x CN=B,DC=x".
                        macros["<joinmemberships>"] = string.Join(" ", successGroups.ToArray());

                        // Tags that ResolveMacro does not handle by name are looked up on this
                        // search result.
                        SearchResult sr = ADReportUtil.GetSearchResultFromDn(objDn);

                        subject = ResolveMacro(subject, sr, macros);
                        content = ResolveMacro(content, sr, macros);

                        // Sent from the SenderId setting through the shared mailClient; the
                        // client's output is appended as reported and does not change the return
                        // value.
                        mailClient.SendMail(CurrentSettings.MailServerSettings.SenderId, to, subject, content, false, out output2);
                        // The line reports the attribute name, not the address.
                        message += Environment.NewLine + string.Format("Notification sent to {0}. Output: {1}", propName, output2);
                    }
                    else
                    {
                        message += Environment.NewLine + string.Format("Notification not sent. Property {0} not found", propName);
                    }

                    entry.Dispose();
                }
                else
                {
                    message += Environment.NewLine + "Notification not sent. Object not joined or removed from any groups.";
                }
            }

            return retVal;
        }

        /// <summary>
        /// Moves objDn under destDn with DirectoryEntry.MoveTo, which keeps its relative name.
        /// Returns true with a fixed message on success; any failure, including a bad DN on either
        /// side because both entries bind lazily, returns false with the exception text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Move(string objDn, string destDn, ScopeManagement scopeMgmt, out string message)
        {
            bool retVal = false;
            message = string.Empty;

            DirectoryEntry destEntry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", destDn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, destDn), scopeMgmt.Username, scopeMgmt.Password);
            DirectoryEntry objEntry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", objDn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, objDn), scopeMgmt.Username, scopeMgmt.Password);
            try
            {
                objEntry.MoveTo(destEntry);
                message = "Move successful.";
                retVal = true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Mails the same subject and content to each object whose DN is a key in data, at the
        /// first value of its mail attribute, and overwrites each key's value with the outcome, so
        /// data doubles as the result table. Tags are not resolved here. Objects are bound without
        /// a server or credentials, and a MailClient built from the current settings is used
        /// instead of the shared one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SendMails(Dictionary<string, string> data, string subject, string content, String managedScope)
        {
            string domainEntry = string.Format("LDAP://{0}", managedScope);
            using (DirectoryEntry de = new DirectoryEntry(domainEntry))
            {
                MailClient mc = new MailClient(
                    CurrentSettings.MailServerSettings.HostName,
                    CurrentSettings.MailServerSettings.Port,
                    CurrentSettings.MailServerSettings.LoginMailId,
                    CurrentSettings.MailServerSettings.LoginPassword,
                    CurrentSettings.MailServerSettings.EnableSSL);

                for (int i = 0; i < data.Count; i++)
                {
                    string objDn = string.Format("LDAP://{0}", data.ElementAt(i).Key);
                    DirectoryEntry entry = new DirectoryEntry(objDn);
                    string result = string.Empty;
                    try
                    {
                        if (entry.Properties.Contains("mail"))
                        {
                            string to = entry.Properties["mail"][0].ToString();
                            mc.SendMail(CurrentSettings.MailServerSettings.LoginMailId, to, subject, content, false, out result);
                            // "SENT" is the only client output turned into a readable line; any
                            // other output is stored as it came back.
                            if (string.Equals("SENT", result))
                            {
                                result = string.Format("Mail sent to {0}", to);
                            }
                        }
                        else
                        {
                            result = "Email not sent. Email id not found";
                        }

                        entry.Close();
                    }
                    catch (Exception ex)
                    {
                        result = ex.Message;
                    }

                    // The outcome replaces the value under the same key; an exception for one
                    // object is stored there too, and the loop moves on.
                    data[data.ElementAt(i).Key] = result;
                }
            }
        }

        /// <summary>
        /// Built on first read from the mail settings current at that moment and reused afterwards,
        /// so later changes to host, port, login or SSL settings do not reach it.
        /// </summary>
        static MailClient mailClient
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (client == null)
                {
                    client = new MailClient(
                        CurrentSettings.MailServerSettings.HostName,
                        CurrentSettings.MailServerSettings.Port,
                        CurrentSettings.MailServerSettings.LoginMailId,
                        CurrentSettings.MailServerSettings.LoginPassword,
                        CurrentSettings.MailServerSettings.EnableSSL);
                }

                return client;
            }
        }

        /// <summary>
        /// Replaces each &lt;tag&gt; in macroVal. entryby, login, password and joinmemberships come
        /// from actionData; loggedinuser, date and time are computed at call time; any other name
        /// is read from searchResult. Text without both '&lt;' and '&gt;' is returned unchanged,
        /// and so is text whose counts of '&lt;' and '&gt;' differ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ResolveMacro(string macroVal, SearchResult searchResult, Dictionary<string, string> actionData)
        {
            string macroeResolved = macroVal;
            if (macroVal.Contains("<") && macroVal.Contains(">"))
            {
                string regNm = @"<";
                // Positions of every '<' here and, below, every '>' in the original text; the i-th
                // opening sign is paired with the i-th closing sign.
                IList<int> openBraces = new List<int>();

                foreach (Match m in Regex.Matches(macroVal, regNm))
                {
                    openBraces.Add(m.Index);
                }

                string regN = @">";
                IList<int> closeBraces = new List<int>();

                foreach (Match m in Regex.Matches(macroVal, regN))
                {
                    closeBraces.Add(m.Index);
                }

                // Pairing by order is only attempted when the counts match: "x<y> and 3 > 2" has
                // one '<' and two '>', so nothing in it is replaced.
                if (openBraces.Count > 0 && openBraces.Count == closeBraces.Count)
                {
                    int i = 0;
                    foreach (int startIndex in openBraces)
                    {
                        // For "Hi <cn>, on <date>" the openings are 3 and 12 and the closings 6
                        // and 17, giving Substring(3, 4) = "<cn>" and Substring(12, 6) = "<date>".
                        // Tags are cut from macroVal, not from the partly replaced copy, so these
                        // indexes stay valid.
                        string tagToRelpace = macroVal.Substring(startIndex, closeBraces[i] + 1 - startIndex);

                        string replaceWith = string.Empty;

                        // TrimStart and TrimEnd drop every leading '<' and trailing '>', leaving
                        // the bare name the switch compares.
                        string tagName = tagToRelpace.TrimStart('<').TrimEnd('>');

                        switch (tagName)
                        {
                            case "entryby":
                            case "login":
                            case "password":
                            case "joinmemberships":
                                {
                                    // Looks up the bare name first, then the bracketed tag.
                                    // Callers in this class store keys with brackets, such as
                                    // "<password>", so for them the second lookup is the one that
                                    // hits. A missing key yields an empty string.
                                    replaceWith = actionData.ContainsKey(tagName) ? actionData[tagName] : actionData.ContainsKey(tagToRelpace) ? actionData[tagToRelpace] : string.Empty;
                                }
                                break;

                            case "loggedinuser":
                                {
                                    // This is the Windows account of the running process, in
                                    // DOMAIN\name form, not the account being acted on.
                                    replaceWith = WindowsIdentity.GetCurrent().Name;
                                }
                                break;

                            case "date":
                                {
                                    // Short date and time formats follow the current thread
                                    // culture.
                                    replaceWith = DateTime.Now.ToShortDateString();
                                }
                                break;

                            case "time":
                                {
                                    replaceWith = DateTime.Now.ToShortTimeString();
                                }
                                break;

                            default:
                                {
                                    // Any other tag is treated as an attribute name on
                                    // searchResult; a null value becomes an empty string.
                                    replaceWith = (ADReportUtil.GetPropertyValue(searchResult, tagName) ?? string.Empty).ToString();
                                }
                                break;
                        }

                        // Replace swaps every occurrence, so a tag used twice is resolved on its
                        // first visit, and the second visit finds nothing left to replace.
                        macroeResolved = macroeResolved.Replace(tagToRelpace, replaceWith);
                        i++;
                    }
                }
            }

            return macroeResolved;
        }

        /// <summary>
        /// Mails one object at the first value of its mail attribute, from the LoginMailId setting,
        /// after resolving tags with an empty macro table, so the actionData-backed tags become
        /// empty text. Returns true only when the client's output is exactly "SENT"; otherwise
        /// message holds that output, the missing-address note or the exception text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SendMail(string objDn, string subject, string content, ScopeManagement scopeMgmt, out string message)
        {
            bool retVal = false;

            message = string.Empty;

            DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", objDn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, objDn), scopeMgmt.Username, scopeMgmt.Password);
            try
            {
                if (entry.Properties.Contains("mail"))
                {
                    string to = entry.Properties["mail"][0].ToString();
                    Dictionary<string, string> macros = new Dictionary<string, string>();

                    SearchResult sr = ADReportUtil.GetSearchResultFromDn(objDn);
                    subject = ResolveMacro(subject, sr, macros);
                    content = ResolveMacro(content, sr, macros);

                    // The client's output is written straight into message and then checked.
                    mailClient.SendMail(CurrentSettings.MailServerSettings.LoginMailId, to, subject, content, false, out message);
                    if (string.Equals("SENT", message))
                    {
                        message = string.Format("Mail sent to {0}", to);
                        retVal = true;
                    }
                }
                else
                {
                    message = "Email not sent. Email id not found";
                }

                entry.Close();
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Sets objDn's password, then applies changeOptions, then optionally mails the object with
        /// &lt;password&gt; available as a tag. The result turns true as soon as the password
        /// commit succeeds, so a later failure in the option step or the mail step still returns
        /// true, with that error appended to message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ResetPassword(string objDn, string password, ScopeManagement scopeMgmt, object[] notifyArgs, PasswordChangeOptions changeOptions, out string message)
        {
            bool retVal = false;

            bool notify = (bool)notifyArgs[0];
            string propName = (string)notifyArgs[1];
            string template = (string)notifyArgs[2];
            string subject = (string)notifyArgs[3];
            string content = (string)notifyArgs[4];

            DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", objDn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, objDn), scopeMgmt.Username, scopeMgmt.Password);
            message = string.Empty;

            try
            {
                // The inner try falls back only on NotImplementedException from the ADSI
                // SetPassword call; any other failure goes to the outer catch with the result
                // still false.
                try
                {
                    entry.Invoke("SetPassword", new object[] { password });
                }
                catch (NotImplementedException)
                {
                    // The fallback writes unicodePwd, built from the UTF-16 bytes of the password
                    // wrapped in double quotes, with each byte placed in one char.
                    entry.Properties["unicodePwd"].Value = new string(System.Text.Encoding.Unicode.GetBytes("\"" + password + "\"").Select(b => (char)b).ToArray());
                }
                // Commits whichever path set the password; only after this does the method count
                // as successful.
                entry.CommitChanges();
                message = "Password Reset Completed";
                retVal = true;

                switch (changeOptions)
                {
                    case PasswordChangeOptions.ChangeAtNextLogon:
                        // pwdLastSet 0 forces a password change at next logon; it is committed
                        // separately, after the password.
                        entry.Properties["pwdlastset"].Value = "0";
                        message += " User must change password at next logon.";
                        entry.CommitChanges();
                        break;

                    case PasswordChangeOptions.NeverExpires:
                        // Only one bit is ORed in: a current value of 512 becomes 512 | 0x10000 =
                        // 66048, other bits unchanged; the message ties this bit to a password
                        // that never expires.
                        int oldACVal = int.Parse(entry.Properties["userAccountControl"].Value.ToString());
                        entry.Properties["userAccountControl"].Value = (oldACVal | 0x00010000).ToString();
                        message += " Password set to never expire.";
                        entry.CommitChanges();
                        break;

                    default:
                        break;
                }

                // retVal is already true here, so in practice only notify is tested; propName
                // names the object's attribute that holds the address.
                if (notify && retVal)
                {
                    if (entry.Properties.Contains(propName))
                    {
                        string to = entry.Properties[propName][0].ToString();

                        Dictionary<string, string> macros = new Dictionary<string, string>();
                        // Stored with brackets, so ResolveMacro's second lookup finds it for
                        // <password>.
                        macros["<password>"] = password;

                        SearchResult sr = ADReportUtil.GetSearchResultFromDn(objDn);
                        subject = ResolveMacro(subject, sr, macros);
                        content = ResolveMacro(content, sr, macros);

                        string output;
                        mailClient.SendMail(CurrentSettings.MailServerSettings.SenderId, to, subject, content, false, out output);
                        // Unlike the other notifiers in this class, this line reports the address
                        // itself.
                        message += Environment.NewLine + string.Format("Notification sent to {0}. Output: {1}", to, output);
                    }
                    else
                    {
                        message += Environment.NewLine + string.Format("Notification not sent. Property {0} not found", propName);
                    }
                }

                entry.Dispose();
            }
            catch (Exception ex)
            {
                // Appends rather than replaces, so "Password Reset Completed" stays in front when
                // a later step fails; the inner exception's message is used when one exists.
                message += ex.InnerException == null ? ex.Message : ex.InnerException.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Clears the account lockout by writing lockoutTime 0, then optionally mails the object.
        /// Returns true once that commit succeeds; if the notification then throws, the result
        /// stays true but message is replaced by the exception text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Unlock(string objDn, ScopeManagement scopeMgmt, object[] notifyArgs, out string message)
        {
            bool retVal = false;

            bool notify = (bool)notifyArgs[0];
            string propName = (string)notifyArgs[1];
            string template = (string)notifyArgs[2];
            string subject = (string)notifyArgs[3];
            string content = (string)notifyArgs[4];
            string output = string.Empty;

            DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", objDn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, objDn), scopeMgmt.Username, scopeMgmt.Password);
            message = string.Empty;

            try
            {
                // Zero is the lockoutTime value that clears an active lockout.
                entry.Properties["lockOutTime"].Value = "0";
                entry.CommitChanges();
                message = "Unlock Completed";
                retVal = true;

                if (notify && retVal)
                {
                    if (entry.Properties.Contains(propName))
                    {
                        string to = entry.Properties[propName][0].ToString();
                        Dictionary<string, string> macros = new Dictionary<string, string>();

                        SearchResult sr = ADReportUtil.GetSearchResultFromDn(objDn);
                        subject = ResolveMacro(subject, sr, macros);
                        content = ResolveMacro(content, sr, macros);

                        mailClient.SendMail(CurrentSettings.MailServerSettings.SenderId, to, subject, content, false, out output);
                        message += Environment.NewLine + string.Format("Notification sent to {0}. Output: {1}", propName, output);
                    }
                    else
                    {
                        message += Environment.NewLine + string.Format("Notification not sent. Property {0} not found", propName);
                    }
                }

                entry.Dispose();
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Deletes objDn with DeleteTree. With deleteParent false, the object is deleted only if it
        /// has no children. With deleteParent true, it is deleted together with its subtree, after
        /// first clearing accidental-deletion protection through PowerShell when deleteProtected is
        /// set; if that clearing fails, nothing is deleted and message keeps that call's error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool DeleteAccounts(string objDn, bool deleteProtected, bool deleteParent, ScopeManagement scopeMgmt, out string message)
        {
            bool retVal = false;

            message = string.Empty;

            try
            {
                using (DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", objDn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, objDn), scopeMgmt.Username, scopeMgmt.Password))
                {
                    bool deleted = false;

                    if (!deleteParent)
                    {
                        int count = 0;
                        // Enumerating Children binds and lists the immediate children; any child
                        // at all blocks the delete.
                        foreach (DirectoryEntry childEntry in entry.Children)
                        {
                            count++;
                        }

                        if (count > 0)
                        {
                            message = "The object has subordinate objects. Please delete them first.";
                        }
                        else
                        {
                            deleted = true;
                        }
                    }
                    else if (!deleteProtected || SetaccidentalDeletion(objDn, false, out message))
                    {
                        // Overwrites the PowerShell success text. With deleteProtected, the final
                        // message reads "Removed Parent ProtectionSuccessfully Deleted", since the
                        // two parts are joined directly.
                        message = deleteProtected ? "Removed Parent Protection" : string.Empty;
                        deleted = true;
                    }

                    if (deleted)
                    {
                        // On a childless object, DeleteTree removes just that object.
                        entry.DeleteTree();
                        retVal = true;
                        message += "Successfully Deleted";
                    }
                }
            }
            catch (Exception ex)
            {
                // Appends, so a protection note set earlier stays in front of the error.
                message += ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Writes pwdLastSet 0 to require a password change at next logon, or -1, which makes the
        /// directory record the current time and so lifts that requirement. The message is set
        /// before the commit, so on failure it is replaced by the exception text and false is
        /// returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SetChangePasswordAtNextLogon(string objDn, bool set, ScopeManagement scopeMgmt, out string message)
        {
            bool retVal = false;

            message = string.Empty;
            DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", objDn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, objDn), scopeMgmt.Username, scopeMgmt.Password);

            try
            {
                entry.Properties["pwdLastSet"].Value = set ? 0 : -1;
                message = set ? "User must change password at next logon" : "User need not change password at next logon";
                entry.CommitChanges();
                retVal = true;
                entry.Close();
                entry.Dispose();
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Sets or clears bit 0x10000 of userAccountControl, keeping every other bit, and commits.
        /// Example: 512 with set true becomes 66048, and 66048 with set false becomes 512 again. A
        /// missing or non-numeric value makes the parse throw, and the method returns false with
        /// the exception text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SetPasswordNeverExpires(string objDn, bool set, ScopeManagement scopeMgmt, out string message)
        {
            bool retVal = false;
            message = string.Empty;

            DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", objDn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, objDn), scopeMgmt.Username, scopeMgmt.Password);

            try
            {
                int val = int.Parse(entry.Properties["userAccountControl"].Value.ToString());

                if (set)
                {
                    entry.Properties["userAccountControl"].Value = val | 0x00010000;
                    message = "Password set to never expire";
                    entry.CommitChanges();
                    retVal = true;
                    entry.Close();
                }
                else
                {
                    entry.Properties["userAccountControl"].Value = val & ~0x00010000;
                    message = "Password set to expire";
                    entry.CommitChanges();
                    retVal = true;
                    entry.Close();
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Edits the object's security descriptor for one extended right, identified by the GUID
        /// shared by all four rules, for both the Everyone and Self identities. Setting swaps each
        /// Allow rule for the matching Deny rule; clearing does the reverse. Any failure is
        /// swallowed, returning false with message left empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SetPasswordCannotChange(string objDn, bool set, ScopeManagement scopeMgmt, out string message)
        {
            bool retVal = false;

            message = string.Empty;

            DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", objDn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, objDn), scopeMgmt.Username, scopeMgmt.Password);

            try
            {
                // The descriptor is changed through ObjectSecurity and written to the directory
                // only by CommitChanges below.
                ActiveDirectorySecurity sec = entry.ObjectSecurity;

                //Everyone
                SecurityIdentifier everyoneSecId = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

                //Self
                SecurityIdentifier selfSecId = new SecurityIdentifier(WellKnownSidType.SelfSid, null);

                // The four rules differ only in the identity (Everyone or Self) and in Allow
                // versus Deny.
                ActiveDirectoryAccessRule everyoneChangePasswordAccessRule = new ActiveDirectoryAccessRule(
                    everyoneSecId,
                    ActiveDirectoryRights.ExtendedRight,
                    System.Security.AccessControl.AccessControlType.Allow,
                    new Guid("ab721a53-1e2f-11d0-9819-00aa0040529b"));

                ActiveDirectoryAccessRule everyoneDenyChangePasswordAccessRule = new ActiveDirectoryAccessRule(
                    everyoneSecId,
                    ActiveDirectoryRights.ExtendedRight,
                    System.Security.AccessControl.AccessControlType.Deny,
                    new Guid("ab721a53-1e2f-11d0-9819-00aa0040529b"));

                ActiveDirectoryAccessRule selfChangePasswordAccessRule = new ActiveDirectoryAccessRule(
                    selfSecId,
                    ActiveDirectoryRights.ExtendedRight,
                    System.Security.AccessControl.AccessControlType.Allow,
                    new Guid("ab721a53-1e2f-11d0-9819-00aa0040529b"));

                ActiveDirectoryAccessRule selfDenyChangePasswordAccessRule = new ActiveDirectoryAccessRule(
                    selfSecId,
                    ActiveDirectoryRights.ExtendedRight,
                    System.Security.AccessControl.AccessControlType.Deny,
                    new Guid("ab721a53-1e2f-11d0-9819-00aa0040529b"));

                if (set)
                {
                    // RemoveAccessRuleSpecific removes only an entry that matches the rule
                    // exactly, and does nothing when none exists, so each swap works whether or
                    // not the opposite rule was present.
                    sec.RemoveAccessRuleSpecific(everyoneChangePasswordAccessRule);
                    sec.AddAccessRule(everyoneDenyChangePasswordAccessRule);
                    sec.RemoveAccessRuleSpecific(selfChangePasswordAccessRule);
                    sec.AddAccessRule(selfDenyChangePasswordAccessRule);
                }
                else
                {
                    sec.RemoveAccessRuleSpecific(everyoneDenyChangePasswordAccessRule);
                    sec.AddAccessRule(everyoneChangePasswordAccessRule);
                    sec.RemoveAccessRuleSpecific(selfDenyChangePasswordAccessRule);
                    sec.AddAccessRule(selfChangePasswordAccessRule);
                }

                entry.CommitChanges();
                retVal = true;
                message = set ? "User cannot change password" : "User can change password";
                entry.Close();
                entry.Dispose();
            }
            catch (Exception)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Clears bit 2 of userAccountControl to enable the account or sets it to disable it,
        /// commits, then optionally mails the object. Example: enabling 514 gives 514 &amp; ~2 =
        /// 512, and disabling 512 gives 512 | 2 = 514. The result is true once the commit succeeds;
        /// a failing notification then replaces message with the exception text but keeps true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool EnableDisableAcc(string objDn, bool enable, ScopeManagement scopeMgmt, object[] notifyArgs, out string message)
        {
            bool retVal = false;

            bool notify = (bool)notifyArgs[0];
            string propName = (string)notifyArgs[1];
            string template = (string)notifyArgs[2];
            string subject = (string)notifyArgs[3];
            string content = (string)notifyArgs[4];
            message = string.Empty;

            DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", objDn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, objDn), scopeMgmt.Username, scopeMgmt.Password);
            try
            {
                int val = int.Parse(entry.Properties["userAccountControl"].Value.ToString());
                if (enable)
                {
                    entry.Properties["userAccountControl"].Value = (val & ~2).ToString();
                    message = "Account enabled";
                }
                else
                {
                    entry.Properties["userAccountControl"].Value = (val | 2).ToString();
                    message = "Account disabled";
                }

                entry.CommitChanges();
                retVal = true;

                if (notify && retVal)
                {
                    if (entry.Properties.Contains(propName))
                    {
                        Dictionary<string, string> macros = new Dictionary<string, string>();
                        SearchResult sr = ADReportUtil.GetSearchResultFromDn(objDn);
                        subject = ResolveMacro(subject, sr, macros);
                        content = ResolveMacro(content, sr, macros);

                        string to = entry.Properties[propName][0].ToString();
                        string output;
                        mailClient.SendMail(CurrentSettings.MailServerSettings.SenderId, to, subject, content, false, out output);
                        // Reports the attribute name and the client's output, not the address.
                        message = message + System.Environment.NewLine + string.Format("Notification sent to {0}. Output: {1}", propName, output);
                    }
                    else
                    {
                        message = message + System.Environment.NewLine + string.Format("Notification not sent. Property {0} not found", propName);
                    }
                }

                entry.Dispose();
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// On first read, builds a default session state with the ActiveDirectory module imported,
        /// creates a runspace from it and opens it; later reads return that same runspace. iss is
        /// assigned before the runspace exists, so if a later step throws, the next read returns
        /// whatever myRunSpace holds instead of retrying.
        /// </summary>
        private static Runspace runSpace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (iss == null)
                {
                    iss = InitialSessionState.CreateDefault();
                    iss.ImportPSModule(new string[] { "ActiveDirectory" });
                    myRunSpace = RunspaceFactory.CreateRunspace(iss);
                    myRunSpace.Open();
                }

                return myRunSpace;
            }
        }

        /// <summary>
        /// Reanimates a deleted object with one LDAP modify sent with the show-deleted control: it
        /// removes isDeleted and replaces distinguishedName with the new location. args is read by
        /// position: [0] objGuid, [1] the deleted object's path used as the modify target, [2]
        /// original parent DN, [3] the name placed after CN= or OU=, [4] RestoreOptions for a
        /// missing parent, [5] true to go straight under secondaryTarget. After success, users are
        /// enabled and given a userPrincipalName, basicOptions may set a password, and data is
        /// applied through ADObjectCreationUtil.UpdateObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool RestoreDeletedObjectByGuid(object[] args,
            string secondaryTarget,
            Dictionary<string, object> data,
            ObjectType objType,
            AttributeUpdationMode updateMode,
            object basicOptions,
            ScopeManagement scopeMgmt,
            object[] notifyArgs, out string message)
        {
            bool status = false;
            message = string.Empty;

            string objGuid = args[0].ToString();
            string objDn = args[3].ToString();
            string baseDn = args[2].ToString();
            string ldapPath = args[1].ToString();
            RestoreOptions onError = (RestoreOptions)args[4];
            bool retoreTopEx = (bool)args[5];

            // Keeps only the text before the first line break followed by "CN="; a value without
            // that sequence is used whole.
            objDn = objDn.Contains("\nCN=") ? objDn.Split(new string[] { "\nCN=" }, StringSplitOptions.None)[0] : objDn;

            try
            {
                bool done = false;

                // When restoring to the original parent, that parent is checked first; a missing
                // parent either stops the restore (SkipRestore) or redirects it to
                // secondaryTarget.
                if (!retoreTopEx)
                {
                    bool baseOuIsValid = false;

                    try
                    {
                        DirectoryEntry baseDnEntry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", baseDn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, baseDn), scopeMgmt.Username, scopeMgmt.Password);

                        // Reading NativeObject forces the bind, so a parent that does not exist or
                        // cannot be reached throws and leaves baseOuIsValid false.
                        object nativeObject = baseDnEntry.NativeObject;
                        baseDnEntry.Dispose();
                        baseOuIsValid = true;
                    }
                    catch
                    {
                    }

                    if (!baseOuIsValid)
                    {
                        if (onError == RestoreOptions.SkipRestore)
                        {
                            message = string.Format("Parent destinatation \"{0}\" not found.", baseDn);
                            // Setting done to true skips the restore; status stays false and
                            // message explains why.
                            done = true;
                        }
                        else
                        {
                            baseDn = secondaryTarget;
                        }
                    }
                }
                else
                {
                    baseDn = secondaryTarget;
                }

                if (!done)
                {
                    // Example: an OrganizationalUnit named "Sales" under "DC=example,DC=com" gives
                    // "OU=Sales,DC=example,DC=com"; every other type uses CN=.
                    string newPath = string.Format("{0}={1},{2}", objType == ObjectType.OrganizationalUnit ? "OU" : "CN", objDn, baseDn);

                    // Without scopeMgmt, the connection targets ServerName with the process's own
                    // credentials; with it, the scope's DC, credentials and domain.
                    LdapConnection lc = scopeMgmt == null ? new LdapConnection(new LdapDirectoryIdentifier(ServerName)) : new LdapConnection(new LdapDirectoryIdentifier(scopeMgmt.ConnectedDC), new NetworkCredential(scopeMgmt.Username, scopeMgmt.Password, scopeMgmt.DomainName));

                    using (lc)
                    {
                        lc.Bind();
                        lc.SessionOptions.ProtocolVersion = 3;
                        // Deleting isDeleted and replacing distinguishedName in the same request
                        // moves the object out of the deleted state and into newPath;
                        // ShowDeletedControl lets the request address an object that is still
                        // marked deleted.
                        DirectoryAttributeModification dm1 = new DirectoryAttributeModification();
                        dm1.Name = "isDeleted";
                        dm1.Operation = DirectoryAttributeOperation.Delete;

                        DirectoryAttributeModification dm2 = new DirectoryAttributeModification();
                        dm2.Name = "distinguishedName";
                        dm2.Operation = DirectoryAttributeOperation.Replace;
                        dm2.Add(newPath);

                        ModifyRequest mr = new ModifyRequest(ldapPath, new DirectoryAttributeModification[] { dm1, dm2 });
                        mr.Controls.Add(new ShowDeletedControl());

                        try
                        {
                            ModifyResponse res = (ModifyResponse)lc.SendRequest(mr);

                            if (res.ResultCode == ResultCode.Success)
                            {
                                // status turns true on the LDAP success alone; failures in the
                                // steps below only add text to message.
                                status = true;
                                DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", newPath)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, newPath), scopeMgmt.Username, scopeMgmt.Password);
                                // Exists binds by path; if the restored object cannot be found
                                // there, the follow-up steps are skipped while status stays true.
                                if (DirectoryEntry.Exists(entry.Path))
                                {
                                    if (objType == ObjectType.User)
                                    {
                                        string sAMAccountName = entry.Properties["sAMAccountName"][0].ToString();

                                        // userPrincipalName is set to the bare sAMAccountName
                                        // text, without any suffix.
                                        entry.Properties["userPrincipalName"].Value = string.Format("{0}", sAMAccountName);

                                        // Bit 2 is cleared and the other bits are kept, e.g. 514
                                        // becomes 512.
                                        int userAccountControl = (int)entry.Properties["userAccountControl"].Value;
                                        entry.Properties["userAccountControl"].Value = userAccountControl & ~2;

                                        entry.CommitChanges();
                                    }

                                    if (basicOptions != null)
                                    {
                                        // The cast throws into the inner catch unless basicOptions
                                        // is a CreateUserBasicOptions; its password fields are
                                        // applied only when the password is not blank.
                                        CreateUserBasicOptions options = (CreateUserBasicOptions)basicOptions;
                                        if (!string.IsNullOrWhiteSpace(options.Password))
                                        {
                                            entry.Invoke("SetPassword", new object[] { options.Password });
                                            // The options' userAccountControl replaces the whole
                                            // value, including the bit cleared above.
                                            entry.Properties["userAccountControl"].Value = (int)options.UserAccountControl;
                                            if (options.ChangePwdAtNextLogon)
                                            {
                                                entry.Properties["pwdlastset"].Value = 0;
                                            }

                                            entry.CommitChanges();
                                        }
                                    }

                                    // UpdateObject's return text is appended after whatever
                                    // message already holds.
                                    message = message + ADObjectCreationUtil.UpdateObject(entry, data, updateMode, scopeMgmt);
                                }
                            }
                            else
                            {
                                message = message + res.ErrorMessage;
                            }
                        }
                        catch (Exception ex)
                        {
                            message = message + ex.Message;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return status;
        }

        /// <summary>
        /// The server that LDAP connections and PowerShell commands target. When the local and
        /// current domain names match, ignoring case, the DC that a PrincipalContext connects to is
        /// looked up once and cached. Otherwise every read scans the current scope's domain
        /// controllers and returns the first key whose value is true, or the scope's ConnectedDC if
        /// there is none.
        /// </summary>
        public static string ServerName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (string.Equals(CurrentSettings.LocalDomainName, CurrentSettings.CurrentDomainName, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (string.IsNullOrWhiteSpace(serverName))
                    {
                        PrincipalContext pc = new PrincipalContext(ContextType.Domain, Domain.GetCurrentDomain().Name);
                        serverName = pc.ConnectedServer;
                    }

                    return serverName;
                }

                string server = CurrentSettings.CurrentScope.ConnectedDC;

                foreach (KeyValuePair<string, bool> item in ADUtil.GetDomainControllers(CurrentSettings.CurrentScope))
                {
                    if (item.Value)
                    {
                        server = item.Key;
                        break;
                    }
                }

                return server;
            }
        }

        /// <summary>
        /// Created on first read with a queued script that imports the ActiveDirectory module and
        /// maps drive X at //RootDSE/ on ServerName. The script runs at the first Invoke, together
        /// with whatever the caller added, and callers clear Commands afterwards. The setter
        /// replaces the instance; assigning null makes the next read build a new one with the
        /// ServerName current at that time.
        /// </summary>
        public static PowerShell PSActiveDirectory
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (psActiveDirectory == null)
                {
                    psActiveDirectory = PowerShell.Create();
                    psActiveDirectory.AddScript(string.Format("Import-Module ActiveDirectory; New-PSDrive -Name {1} -PSProvider ActiveDirectory -Server {0} -Root {2}", ServerName, "X", "//RootDSE/"));
                }

                return psActiveDirectory;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                psActiveDirectory = value;
            }
        }

        /// <summary>
        /// Follows the same pattern as PSActiveDirectory for the GroupPolicy module, with drive G
        /// rooted at a backslash.
        /// </summary>
        public static PowerShell PSGroupPolicy
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (psGroupPolicy == null)
                {
                    psGroupPolicy = PowerShell.Create();
                    psGroupPolicy.AddScript(string.Format("Import-Module GroupPolicy; New-PSDrive -Name {1} -PSProvider GroupPolicy -Server {0} -Root {2}", ServerName, "G", "\\"));
                }

                return psGroupPolicy;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                psGroupPolicy = value;
            }
        }

        /// <summary>
        /// Writes an XML report of the GPO with the given GUID through Get-GPOReport and returns
        /// the path of the file it asked for, even when the command failed. message is empty on
        /// success; otherwise it holds the first error record's full exception text or the thrown
        /// exception's message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetGPOProperties(string gpoIdentity, out string message)
        {
            string result = string.Empty;
            message = string.Empty;

            try
            {
                // The reports directory becomes an administrative-share path on this machine, e.g.
                // C:\Reports becomes \\MACHINE\C$\Reports, so the path names this machine's share
                // rather than a local drive.
                string path = string.Format(@"\\{0}\{1}", Environment.MachineName, CommonVariables.GetGPOReportsDirectoryDirectory.Replace(':', '$'));
                result = System.IO.Path.Combine(path, gpoIdentity + ".xml");

                // The braces are passed as format arguments {3} and {4} because literal braces in
                // the format string would be read as placeholders; the result is a script block
                // run with &. The GUID and the path are escaped for single quotes.
                string query = string.Format("& {3} Get-GPOReport -Guid '{0}' -ReportType Xml -Path '{1}' -Server {2} {4}", EscapeSingleQuoted(gpoIdentity), EscapeSingleQuoted(result), ServerName, "{", "}");
                PSGroupPolicy.AddScript(query);

                // Errors are cleared right before Invoke, so only this run's errors are checked.
                PSGroupPolicy.Streams.Error.Clear();
                PSGroupPolicy.Invoke();
                if (PSGroupPolicy.Streams.Error.Any())
                {
                    message = PSGroupPolicy.Streams.Error[0].Exception.ToString();
                }

                // Clearing Commands keeps this script, and on first use the drive setup script,
                // from running again at the next Invoke.
                PSGroupPolicy.Commands.Clear();
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Runs Set-ADObject with -ProtectedFromAccidentalDeletion on the shared PSActiveDirectory
        /// instance against ServerName. Returns true only when the error stream is empty after the
        /// run; otherwise message holds the first error's exception message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SetaccidentalDeletion(string objectGuidOrDn, bool protect, out string message)
        {
            bool retVal = false;
            message = protect ? "Remove Protection" : "Add Protection";

            try
            {
                // Example: protect true gives "... -ProtectedFromAccidentalDeletion $true -Server
                // ...", where the lower-cased bool prefixed with $ forms a PowerShell boolean; the
                // identity is single-quoted and escaped.
                string query = string.Format("& {3} Set-ADObject -Identity '{0}' -ProtectedFromAccidentalDeletion ${1} -Server {2} {4}", EscapeSingleQuoted(objectGuidOrDn), protect.ToString().ToLower(), ADActionUtil.ServerName, "{", "}");

                PSActiveDirectory.Streams.Error.Clear();
                PSActiveDirectory.AddScript(query);
                PSActiveDirectory.Invoke();
                // Commands are cleared before the error check; the error stream keeps this run's
                // records until the next Clear.
                PSActiveDirectory.Commands.Clear();

                if (PSActiveDirectory.Streams.Error.Any())
                {
                    message = PSActiveDirectory.Streams.Error[0].Exception.Message;
                }
                else
                {
                    message = protect ? "AD object protected from accidental deletion" : "Removed protection from object";
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Builds the same command piece by piece, leaves out -Server, and passes the session
        /// variable $Credential; the same error-stream check decides the result. protect.ToString()
        /// gives $True or $False, which PowerShell reads the same as lower case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SetaccidentalDeletionLatest(string objectGuidOrDn, bool protect, out string message)
        {
            string query = string.Empty;
            bool retVal = false;
            message = protect ? "Remove Protection" : "Add Protection";

            try
            {
                string[] cmds = new string[5];
                cmds[0] = "Set-ADObject -ProtectedFromAccidentalDeletion $";
                cmds[1] = protect.ToString();
                cmds[2] = " -Identity '";
                cmds[3] = EscapeSingleQuoted(objectGuidOrDn);
                cmds[4] = "' -Credential $Credential";

                query = string.Concat(cmds);
                PSActiveDirectory.Streams.Error.Clear();
                PSActiveDirectory.AddScript(query);
                PSActiveDirectory.Invoke();
                PSActiveDirectory.Commands.Clear();

                if (PSActiveDirectory.Streams.Error.Any())
                {
                    message = PSActiveDirectory.Streams.Error[0].Exception.Message;
                }
                else
                {
                    message = protect ? "Protection Granted" : "Removed protection";
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Doubles every character that would end a single-quoted PowerShell string: the ASCII
        /// apostrophe and the single-quote marks U+2018, U+2019, U+201A and U+201B, which
        /// PowerShell also accepts as quotes. Example: it's becomes it''s. Null passes through as
        /// null.
        /// </summary>
        internal static string EscapeSingleQuoted(string value)
        {
            return value == null ? null : value.Replace("'", "''").Replace("\u2018", "\u2018\u2018").Replace("\u2019", "\u2019\u2019").Replace("\u201A", "\u201A\u201A").Replace("\u201B", "\u201B\u201B");
        }

        /// <summary>
        /// Fills every parameter of every tab in temp with the value of its LDAP attribute, taken
        /// from the object under scope whose distinguishedName equals objDn, and then names the
        /// template after objDn. If no object matches, the values are left as they were but the
        /// name is still set; a search failure propagates after the searcher is disposed, before
        /// the name is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void LoadTemplateWithValues(string objDn, string scope, ADPropertiesTemplate temp, ScopeManagement scopeMgmt)
        {
            DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", scope)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, scope), scopeMgmt.Username, scopeMgmt.Password);

            using (DirectorySearcher ds =
                new DirectorySearcher(entry, string.Format("(distinguishedName={0})", ADReportUtil.EscapeFilterValue(objDn))))
            {
                try
                {
                    SearchResult sr = ds.FindOne();
                    if (sr != null)
                    {
                        foreach (ADPropertiesTabConfig tb in temp.AdPropertyTabs)
                        {
                            foreach (ADPropertyParameters param in tb.AdPropertyParams)
                            {
                                // Each param's Value is overwritten with whatever the lookup
                                // returns for its LdapName.
                                param.Value = ADReportUtil.GetPropertyValue(sr, param.LdapName);
                            }
                        }
                    }
                }
                finally
                {
                    if (ds != null)
                    {
                        ds.Dispose();
                    }
                }
            }

            // Set after the search whether or not a match was found.
            temp.Name = objDn;
        }
    }
}
