/*
 * Creates and updates Active Directory objects through System.DirectoryServices from loosely named
 * attribute dictionaries. CreateObject normalizes keys with GetLdapName and expands <...> macros
 * with ResolveMacros. It then derives the class and relative name, and commits a bare entry with
 * the class-specific values. The remaining values go to UpdateObject and, for users, to
 * SetAccountOptions; the AttributeUpdationMode decides whether later failures stop the run, are
 * ignored, or delete the new object. UpdateObject writes one attribute per commit and collects
 * error text instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonLibrary;

namespace HelperUtil
{
    public class ADObjectCreationUtil
    {
        /// <summary>
        /// These attributes are used for naming, class, mail and password setup. UpdateObject never
        /// writes them, so leaving them in a value set is harmless.
        /// </summary>
        private static readonly string[] SkipAttrs = { "dn", "distinguishedName", "cn", "name", "ou", "objectClass", "ExchSmtpAddress", "homeMDB", "unicodePwd" };

        /// <summary>
        /// objectClass values to add to a new entry for each schema class. Values the entry already
        /// carries are skipped.
        /// </summary>
        private static readonly Dictionary<string, string[]> ClassChains = new Dictionary<string, string[]>
        {
            { "user", new[] { "top", "person", "organizationalPerson", "user" } },
            { "inetOrgPerson", new[] { "top", "person", "organizationalPerson", "user", "inetOrgPerson" } },
            { "computer", new[] { "top", "person", "organizationalPerson", "user", "computer" } },
            { "contact", new[] { "top", "person", "organizationalPerson", "contact" } },
            { "group", new[] { "top", "group" } },
            { "organizationalUnit", new[] { "top", "organizationalUnit" } },
        };

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CreateObject(Dictionary<string, object> attrs, ObjectType objType, string scope, CreateUserBasicOptions basicOptions, AttributeUpdationMode mode, ScopeManagement scopeMgmt, bool createMailbox)
        {
            // Case-insensitive, so keys that normalize to the same LDAP name collapse and the
            // later one wins. Values whose string form is empty are dropped and never clear
            // anything at creation.
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, object> attr in attrs.Where(a => !string.IsNullOrEmpty(Convert.ToString(a.Value))))
                values[GetLdapName(attr.Key)] = attr.Value;
            // An Exchange SMTP address is used as mail only when no mail value is given.
            if (values.ContainsKey("ExchSmtpAddress") && !values.ContainsKey("mail"))
                values["mail"] = values["ExchSmtpAddress"];
            // Keys are copied with ToList because the loop writes back into the dictionary. Macros
            // resolve against the caller's original keys, not the normalized ones.
            foreach (string key in values.Keys.Where(k => Convert.ToString(values[k]).Contains("<")).ToList())
                values[key] = ResolveMacros(Convert.ToString(values[key]), attrs);

            string type = objType.ToString();
            // Chosen by substrings of the enum name, checked in order. Any name containing Group
            // or Dist becomes group, so Exch_DistList does too. Then come Computer, Contact, and
            // OrganizationalUnit or OU. Everything else, including Exch_MailBox, is created as
            // user.
            string className = type.Contains("Group") || type.Contains("Dist") ? "group" : type.Contains("Computer") ? "computer" : type.Contains("Contact") ? "contact" : type.Contains("OrganizationalUnit") || type == "OU" ? "organizationalUnit" : "user";
            string schemaClass = objType == ObjectType.InetOrgPerson ? "inetOrgPerson" : className;
            // Takes the first naming value present and backslash-escapes RDN special characters:
            // "Sales, East" becomes "Sales\, East".
            string name = new[] { "cn", "name", "ou", "sAMAccountName", "displayName" }.Where(values.ContainsKey).Select(k => Regex.Replace(Convert.ToString(values[k]), @"([,+""\\<>;=])", @"\$1")).FirstOrDefault();
            // Otherwise the RDN value comes from dn. An optional leading "attr=" is skipped and
            // the text runs to the first unescaped comma, so "CN=a\,b,OU=x" gives "a\,b".
            if (name == null && values.ContainsKey("dn"))
                name = Regex.Match(Convert.ToString(values["dn"]), @"^(?:\w+=)?((?:\\.|[^,])*)").Groups[1].Value;
            // Without a usable name nothing is created or bound.
            if (string.IsNullOrEmpty(name))
                return false;

            DirectoryEntry entry;
            try
            {
                // Every failure in this block, including the first commit, returns false before
                // any other attribute is written.
                entry = GetEntry(scope, scopeMgmt).Children.Add((className == "organizationalUnit" ? "OU=" : "CN=") + name, schemaClass);
                entry.Properties["objectClass"].AddRange(ClassChains[schemaClass].Except(entry.Properties["objectClass"].Cast<object>()).ToArray());
                // person for users, inetOrgPerson and contacts; otherwise the class name itself.
                entry.Properties["objectCategory"].Value = className == "user" || className == "contact" ? "person" : className;
                if (className == "user" || className == "group" || className == "computer")
                {
                    // Without an explicit sAMAccountName the escaped name is unescaped. Computers
                    // are uppercased and get a trailing $, so name "ws01" becomes "WS01$".
                    string sam = values.ContainsKey("sAMAccountName") ? Convert.ToString(values["sAMAccountName"]) : Regex.Replace(className == "computer" ? name.ToUpper() : name, @"\\(.)", "$1");
                    entry.Properties["sAMAccountName"].Value = className == "computer" && !sam.EndsWith("$") ? sam + "$" : sam;
                    // Removed so UpdateObject does not write it a second time.
                    values.Remove("sAMAccountName");
                }
                // Initial control values set at creation; for users SetAccountOptions may replace
                // this value afterwards.
                if (className == "user" || className == "computer")
                    entry.Properties["userAccountControl"].Value = className == "computer" ? "4128" : "546";
                if (className == "group")
                {
                    // A caller's groupType goes through ToLdapValue, which folds values above
                    // Int32.MaxValue into the signed range. The literal applies only when none is
                    // given.
                    entry.Properties["groupType"].Value = ToLdapValue("groupType", values.ContainsKey("groupType") ? values["groupType"] : -2147483646);
                    values.Remove("groupType");
                }
                entry.CommitChanges();
                // Reloads the stored state so the per-attribute commits in UpdateObject start from
                // what the server kept.
                entry.RefreshCache();
            }
            catch (Exception)
            {
                return false;
            }

            // All remaining values go to UpdateObject, which skips the naming and class attributes
            // itself.
            string message = UpdateObject(entry, values, mode, scopeMgmt);
            // Account options run only after a clean update or under ContinueOnFailure, where
            // their errors are appended to the update errors.
            if (message.Length == 0 || mode == AttributeUpdationMode.ContinueOnFailure)
                message += SetAccountOptions(entry, className, basicOptions, createMailbox, values, scopeMgmt);

            // Under DeleteOnFailure any collected error removes the new object and its subtree.
            if (message.Length > 0 && mode == AttributeUpdationMode.DeleteOnFailure)
                entry.DeleteTree();

            // Under ContinueOnFailure the object counts as created even with errors.
            return message.Length == 0 || mode == AttributeUpdationMode.ContinueOnFailure;
        }

        /// <summary>
        /// Binds by DN. Exceptions from binding or updating come back as message text rather than
        /// propagating.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string UpdateObject(string dn, Dictionary<string, object> attrs, AttributeUpdationMode mode, ScopeManagement scopeMgmt)
        {
            try
            {
                return UpdateObject(GetEntry(dn, scopeMgmt), attrs, mode, scopeMgmt);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Writes attributes one by one, committing after each so a failure affects only that
        /// attribute. It returns one "name: error" line per failure, or an empty string when all
        /// succeed. Outside ContinueOnFailure it stops at the first failure and leaves later
        /// attributes unwritten.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string UpdateObject(DirectoryEntry entry, Dictionary<string, object> attrs, AttributeUpdationMode mode, ScopeManagement scopeMgmt)
        {
            string message = string.Empty;
            foreach (KeyValuePair<string, object> attr in attrs)
            {
                string name = GetLdapName(attr.Key);
                if (SkipAttrs.Contains(name, StringComparer.OrdinalIgnoreCase))
                    continue;

                try
                {
                    // Null, DBNull or empty text clears the attribute, but only when the entry
                    // currently has it.
                    if (attr.Value == null || attr.Value is DBNull || Convert.ToString(attr.Value).Length == 0)
                    {
                        if (!entry.Properties.Contains(name))
                            continue;
                        entry.Properties[name].Value = null;
                    }
                    else if (attr.Value is IEnumerable && !(attr.Value is byte[]) && (!(attr.Value is string) || ((string)attr.Value).Contains(";")))
                    {
                        // A non-string, non-byte[] enumerable, or a string containing ';',
                        // replaces all values: "a;b;" is written as the two values "a" and "b".
                        // byte[] stays one binary value.
                        entry.Properties[name].Clear();
                        entry.Properties[name].AddRange((attr.Value is string ? ((string)attr.Value).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries) : (IEnumerable)attr.Value).Cast<object>().Select(v => ToLdapValue(name, v)).ToArray());
                    }
                    else
                        entry.Properties[name].Value = ToLdapValue(name, attr.Value);
                    entry.CommitChanges();
                }
                catch (Exception ex)
                {
                    message += string.Format("{0}: {1}{2}", name, ex.Message, Environment.NewLine);
                    // Drops the failed pending change from the property cache so the next commit
                    // does not resend it.
                    entry.RefreshCache();
                    if (mode != AttributeUpdationMode.ContinueOnFailure)
                        break;
                }
            }
            return message;
        }

        /// <summary>
        /// Reads the attribute through ADReportUtil.GetSearchResultFromDn and joins multiple values
        /// with ";", the separator UpdateObject splits on. A missing object, a missing attribute or
        /// any error gives an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetAttributeValue(string dn, string attrName)
        {
            try
            {
                SearchResult searchResult = ADReportUtil.GetSearchResultFromDn(dn);
                return searchResult == null || !searchResult.Properties.Contains(attrName) ? string.Empty : string.Join(";", searchResult.Properties[attrName].Cast<object>().Select(Convert.ToString));
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Runs only for users with options. The password and flag steps share one catch: their
        /// failure is reported, and the mailbox step still runs.
        /// </summary>
        private static string SetAccountOptions(DirectoryEntry entry, string className, CreateUserBasicOptions basicOptions, bool createMailbox, Dictionary<string, object> values, ScopeManagement scopeMgmt)
        {
            string message = string.Empty;
            if (className != "user" || basicOptions == null)
                return message;

            try
            {
                if (!string.IsNullOrEmpty(basicOptions.Password))
                {
                    try
                    {
                        // Uses ADSI SetPassword. When that is not implemented, the quoted
                        // password's UTF-16LE bytes are written to unicodePwd, each byte widened
                        // to one char.
                        entry.Invoke("SetPassword", new object[] { basicOptions.Password });
                    }
                    catch (NotImplementedException)
                    {
                        entry.Properties["unicodePwd"].Value = new string(Encoding.Unicode.GetBytes("\"" + basicOptions.Password + "\"").Select(b => (char)b).ToArray());
                    }
                }

                // Skipped when the caller supplied userAccountControl itself.
                if (!values.ContainsKey("userAccountControl"))
                {
                    int flags = (int)basicOptions.UserAccountControl;
                    // Flag 0x2 is set for a disabled account and also whenever no password is
                    // given. With a password, base 512 and Password Never Expires checked give 512
                    // | 0x10000 = 66048.
                    if (basicOptions.AccntDisabled == CheckState.Checked || string.IsNullOrEmpty(basicOptions.Password))
                        flags |= 0x2;
                    if (basicOptions.PwdCantChange == CheckState.Checked)
                        flags |= 0x40;
                    if (basicOptions.PwdNeverExp == CheckState.Checked)
                        flags |= 0x10000;
                    entry.Properties["userAccountControl"].Value = flags.ToString();
                }

                // pwdLastSet 0 marks the password for change at next logon; either option sets it.
                if (basicOptions.ChangePwdAtNextLogon || basicOptions.PwdChgAtNextLogon == CheckState.Checked)
                    entry.Properties["pwdLastSet"].Value = "0";
                entry.CommitChanges();
            }
            catch (Exception ex)
            {
                message += ex.Message + Environment.NewLine;
                entry.RefreshCache();
            }

            string output;
            // Needs both the flag and a homeMDB value, and uses the sAMAccountName stored on the
            // entry. The output text is appended only on failure.
            if (createMailbox && values.ContainsKey("homeMDB") && !ExchangeActionUtil.EnableMailBox(Convert.ToString(entry.Properties["sAMAccountName"].Value), Convert.ToString(values["homeMDB"]), scopeMgmt, out output))
                message += output + Environment.NewLine;

            return message;
        }

        /// <summary>
        /// Replaces each &lt;tag&gt; in the value. date and time give the current local short
        /// format, &amp; gives a unique timestamp, and any other tag gives the case-insensitive
        /// match in values, or empty when absent. A looked-up value that itself contains '&lt;' is
        /// dropped, so macros never nest. Example: "&lt;given&gt;.&lt;sn&gt;" with given=a and sn=b
        /// becomes "a.b".
        /// </summary>
        private static string ResolveMacros(string value, Dictionary<string, object> values)
        {
            return Regex.Replace(value, "<([^<>]+)>", m =>
            {
                string tag = m.Groups[1].Value;
                if (tag == "date" || tag == "time")
                    return tag == "date" ? DateTime.Now.ToShortDateString() : DateTime.Now.ToShortTimeString();
                if (tag == "&")
                {
                    // GetUniqueMacroValue has millisecond resolution, so the pause keeps two <&>
                    // tags from getting the same stamp.
                    System.Threading.Thread.Sleep(50);
                    return GetUniqueMacroValue();
                }
                string value = Convert.ToString(values.FirstOrDefault(v => v.Key.Equals(tag, StringComparison.OrdinalIgnoreCase)).Value);
                return value.Contains("<") ? string.Empty : value;
            });
        }

        /// <summary>
        /// Fifteen digits, from two-digit year down to milliseconds, in local time.
        /// </summary>
        public static string GetUniqueMacroValue()
        {
            return DateTime.Now.ToString("yyMMddHHmmssfff");
        }

        /// <summary>
        /// A display key ending in "(attr)" yields attr, so "Department (department)" gives
        /// "department". FirstName and LastName map to givenName and sn; other keys pass through.
        /// </summary>
        private static string GetLdapName(string key)
        {
            Match match = Regex.Match(key, @"\(([^()]+)\)\s*$");
            key = match.Success ? match.Groups[1].Value : key;
            return key.Equals("FirstName", StringComparison.OrdinalIgnoreCase) ? "givenName" : key.Equals("LastName", StringComparison.OrdinalIgnoreCase) ? "sn" : key;
        }

        /// <summary>
        /// Converts values to forms LDAP accepts. Bools become TRUE/FALSE, a DateTime becomes UTC
        /// generalized time, byte[] stays unchanged, and anything else becomes invariant-culture
        /// text. groupType numbers wrap to signed 32-bit, so 2147483650 becomes -2147483646.
        /// </summary>
        private static object ToLdapValue(string name, object value)
        {
            if (value is bool)
                return (bool)value ? "TRUE" : "FALSE";
            if (value is DateTime)
                return ((DateTime)value).ToUniversalTime().ToString("yyyyMMddHHmmss.0Z");
            if (value is byte[])
                return value;
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            long number;
            return name.Equals("groupType", StringComparison.OrdinalIgnoreCase) && long.TryParse(text, out number) ? unchecked((int)number).ToString() : text;
        }

        private static DirectoryEntry GetEntry(string dn, ScopeManagement scopeMgmt)
        {
            // Uses a serverless LDAP path when no ScopeManagement is given; otherwise binds to the
            // connected DC with its credentials.
            return scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", dn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, dn), scopeMgmt.Username, scopeMgmt.Password);
        }
    }
}
