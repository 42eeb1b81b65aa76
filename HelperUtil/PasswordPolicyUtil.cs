/*
 * Reads, creates, updates and deletes Active Directory fine-grained password policy objects
 * (objectClass msDS-PasswordSettings). Reads use LDAP through System.DirectoryServices. They bind
 * either to a given domain controller and scope with supplied credentials, or to the current
 * domain. Create and update build ActiveDirectory-module cmdlet text and run it on the shared
 * PowerShell instance from ADActionUtil against ADActionUtil.ServerName; delete uses
 * DirectoryEntry.DeleteTree. PasswordPolicyInfo carries values both ways: durations stored as tick
 * intervals are shown as whole positive days or minutes, and written back as TimeSpan strings.
 */
using CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;

namespace HelperUtil
{
    /// <summary>
    /// Holds only static helpers and no fields, so calls share no state here beyond the PowerShell
    /// instance and settings owned by ADActionUtil and CurrentSettings.
    /// </summary>
    public class PasswordPolicyUtil
    {
        #region PasswordPolicy object methods
        /// <summary>
        /// Returns one PasswordPolicyInfo per policy found under the bound root, or an empty list
        /// when there are none. An attribute absent from a result leaves that PasswordPolicyInfo
        /// member at its default value.
        /// </summary>
        public static List<PasswordPolicyInfo> GetPolicies(ScopeManagement scopeMgmt)
        {
            List<PasswordPolicyInfo> ret = new List<PasswordPolicyInfo>();
            // Reused by every duration case below; each case overwrites it before reading it.
            TimeSpan ts = new TimeSpan();

            DirectoryEntry objDE = null;
            // With no scope, the search binds to the current domain root under the process's own
            // credentials.
            if (scopeMgmt != null)
                objDE = new DirectoryEntry(String.Format("LDAP://{0}/{1}",
                    scopeMgmt.ConnectedDC, scopeMgmt.Scope),
                    scopeMgmt.Username, scopeMgmt.Password);
            else
                objDE = Domain.GetCurrentDomain().GetDirectoryEntry();

            string ldapfilter = "(objectClass=msDS-PasswordSettings)";
            using (DirectorySearcher deSearch = new DirectorySearcher(objDE, ldapfilter))
            {
                // A non-zero page size turns on paged searching, so results beyond the server's
                // per-query size limit are still returned.
                deSearch.PageSize = 10000;
                SearchResultCollection allSearchResults = deSearch.FindAll();
                int sresults = allSearchResults.Count;
                foreach (SearchResult result in allSearchResults)
                {
                    PasswordPolicyInfo ppi = new PasswordPolicyInfo();
                    ppi.ADSPath = result.Path;
                    // Walks whatever attributes the server returned; keys are lowercased so the
                    // switch matches regardless of their case.
                    System.Collections.IDictionaryEnumerator d = result.Properties.GetEnumerator();
                    while (d.MoveNext())
                    {
                        // A failed conversion skips only the attribute being read; the remaining
                        // attributes are still read and the policy is still added.
                        try
                        {
                            switch (d.Key.ToString().ToLower())
                            {
                                case "msds-psoappliesto":
                                    // Multi-valued: every linked distinguished name is appended,
                                    // in the order returned.
                                    int recordCount = result.Properties["msds-psoappliesto"].Count;
                                    for (int counter = 0; counter < recordCount; counter++)
                                    {
                                        ppi.AppliedObjs.Add((result.Properties["msds-psoappliesto"][counter]).ToString());
                                    }
                                    break;
                                case "msds-maximumpasswordage":
                                    ts = TimeSpan.FromTicks(Convert.ToInt64(((System.DirectoryServices.ResultPropertyValueCollection)d.Value)[0]));
                                    // Equals long.MinValue, which converts to double exactly, so
                                    // the tick comparison below is exact; that value is reported
                                    // as 0, and UpdatePolicy maps 0 back to it.
                                    double maxDouble = Math.Pow(-2, 63);
                                    // Stored ages are negative intervals, so they are negated; for
                                    // example -36288000000000 ticks gives ts.Days = -42 and
                                    // MaxPasswordAge = 42.
                                    if (ts.Ticks == maxDouble)
                                        ppi.MaxPasswordAge = 0;
                                    else if (ts.Days < 0)
                                        ppi.MaxPasswordAge = -ts.Days;
                                    else
                                        ppi.MaxPasswordAge = ts.Days;
                                    break;
                                case "msds-lockoutduration":
                                    ts = TimeSpan.FromTicks(Convert.ToInt64(((System.DirectoryServices.ResultPropertyValueCollection)d.Value)[0]));
                                    // Example: -18000000000 ticks is -30 minutes, giving 30; the
                                    // cast to int drops any fraction of a minute.
                                    if (ts.Ticks == 0)
                                        ppi.LockoutDuration = 0;
                                    else if (ts.TotalMinutes < 0)
                                        ppi.LockoutDuration = (int)-ts.TotalMinutes;
                                    else
                                        ppi.LockoutDuration = (int)ts.TotalMinutes;
                                    break;
                                case "msds-lockoutobservationwindow":
                                    ts = TimeSpan.FromTicks(Convert.ToInt64(((System.DirectoryServices.ResultPropertyValueCollection)d.Value)[0]));
                                    // Same conversion as the lockout duration: ticks to whole
                                    // positive minutes, with 0 kept as 0.
                                    if (ts.Ticks == 0)
                                        ppi.LockoutObservation = 0;
                                    else if (ts.TotalMinutes < 0)
                                        ppi.LockoutObservation = (int)-ts.TotalMinutes;
                                    else
                                        ppi.LockoutObservation = (int)ts.TotalMinutes;
                                    break;
                                case "msds-minimumpasswordage":
                                    ts = TimeSpan.FromTicks(Convert.ToInt64(((System.DirectoryServices.ResultPropertyValueCollection)d.Value)[0]));
                                    // ts.Days truncates toward zero, so an age of -1.5 days
                                    // becomes 1.
                                    if (ts.Ticks == 0)
                                        ppi.MinPasswordAge = 0;
                                    else if (ts.Days < 0)
                                        ppi.MinPasswordAge = -ts.Days;
                                    else
                                        ppi.MinPasswordAge = ts.Days;
                                    break;
                                case "name":
                                    // Single-valued attributes take only the first value of the
                                    // collection.
                                    ppi.PolicyName = (d.Value as System.DirectoryServices.ResultPropertyValueCollection)[0].ToString();
                                    break;
                                case "msds-passwordcomplexityenabled":
                                    ppi.PasswordComplexity = Convert.ToBoolean((d.Value as System.DirectoryServices.ResultPropertyValueCollection)[0]);
                                    break;
                                case "msds-passwordhistorylength":
                                    ppi.PasswordHistoryLength = Convert.ToInt32((d.Value as System.DirectoryServices.ResultPropertyValueCollection)[0]);
                                    break;
                                case "msds-passwordreversibleencryptionenabled":
                                    ppi.ReversibleEncryption = Convert.ToBoolean((d.Value as System.DirectoryServices.ResultPropertyValueCollection)[0]);
                                    break;
                                case "msds-passwordsettingsprecedence":
                                    ppi.Precedence = Convert.ToInt32((d.Value as System.DirectoryServices.ResultPropertyValueCollection)[0]);
                                    break;
                                case "msds-minimumpasswordlength":
                                    ppi.MinPasswordLength = Convert.ToInt32((d.Value as System.DirectoryServices.ResultPropertyValueCollection)[0]);
                                    break;
                                case "msds-lockoutthreshold":
                                    ppi.LockoutThreshold = Convert.ToInt32((d.Value as System.DirectoryServices.ResultPropertyValueCollection)[0]);
                                    break;
                                case "description":
                                    ppi.Description = (d.Value as System.DirectoryServices.ResultPropertyValueCollection)[0].ToString();
                                    break;
                            }
                        }
                        catch 
                        {  }

                    }

                    // Added even if some attributes failed to convert above.
                    ret.Add(ppi);
                }
            }

            return ret;
        }

        /// <summary>
        /// Binds by distinguished name with default credentials and returns every value of
        /// msDS-ResultantPSO as a string, or an empty list when the attribute is absent.
        /// </summary>
        public static List<string> GetAppliedPolicies(string objDn)
        {
            List<string> appliedPolicies = new List<string>();

            DirectoryEntry obj = new DirectoryEntry(String.Format("LDAP://{0}", objDn));
            // msDS-ResultantPSO is a constructed attribute that the server computes only on
            // request, so it is named explicitly before reading.
            obj.RefreshCache(new string[] { "msDS-ResultantPSO" });
            if (obj.Properties.Contains("msDS-ResultantPSO"))
            {
                int recordCount = obj.Properties["msDS-ResultantPSO"].Count;
                for (int counter = 0; counter < recordCount; counter++)
                {
                    appliedPolicies.Add(obj.Properties["msDS-ResultantPSO"][counter].ToString());
                }
            }
            return appliedPolicies;
        }

        /// <summary>
        /// Returns the first msDS-ResultantPSO value for the object, or an empty string when it has
        /// none, because the index lookup throws and the exception is swallowed.
        /// </summary>
        public static string GetResolvedPolicy(string objDn)
        {
            string policy = string.Empty;
            DirectoryEntry obj = null;

            obj = new DirectoryEntry(String.Format("LDAP://{0}", objDn));
            obj.RefreshCache(new string[] { "msDS-ResultantPSO" });

            try
            {
                policy = obj.Properties["msDS-ResultantPSO"][0].ToString();
            }
            catch
            { }

            return policy;

        }
        
        /// <summary>
        /// Binds with the current scope's credentials when one is set, otherwise with default
        /// credentials. DeleteTree removes the policy object together with any child objects.
        /// </summary>
        public static void DeletePolicy(PasswordPolicyInfo policyInfo)
        {
            DirectoryEntry de = CurrentSettings.CurrentScope == null ? new DirectoryEntry(policyInfo.ADSPath) : new DirectoryEntry(policyInfo.ADSPath, CurrentSettings.CurrentScope.Username, CurrentSettings.CurrentScope.Password);
            de.DeleteTree();
        }

        /// <summary>
        /// Queues up to three scripts on the shared PowerShell instance: the settings change, then
        /// removal of RemovedObjs, then addition of AppliedObjs. It runs them with a single Invoke
        /// in that order, then clears the command list for the next caller.
        /// </summary>
        public static void UpdatePolicy(PasswordPolicyInfo policyInfo)
        {
            PowerShell posh = ADActionUtil.PSActiveDirectory;
            string script;

            // ${1} and ${9} receive booleans formatted as True or False, producing the PowerShell
            // literals $True and $False; quoted arguments are escaped before insertion.
            string cmd = "Set-ADFineGrainedPasswordPolicy '{0}' " +
                        "-ComplexityEnabled ${1} " +
                        "-Description '{2}' " +
                        "-LockoutDuration '{3}' " +
                        "-LockoutObservationWindow '{4}' " +
                        "-MaxPasswordAge '{5}' " +
                        "-MinPasswordAge '{6}' " +
                        "-MinPasswordLength {7} " +
                        "-PasswordHistoryCount {8} " +
                        "-ReversibleEncryptionEnabled ${9} " +
                        "-Precedence {10} " +
                        "-LockoutThreshold {11}";

            // Minutes and days become TimeSpan strings, for example 30 minutes gives "00:30:00"
            // and 42 days gives "42.00:00:00". A MaxPasswordAge of 0 is sent as a TimeSpan of
            // long.MinValue ticks, reversing the read mapping in GetPolicies.
            script = string.Format(cmd, EscapeScriptValue(policyInfo.PolicyName), policyInfo.PasswordComplexity, EscapeScriptValue(policyInfo.Description), TimeSpan.FromMinutes(policyInfo.LockoutDuration).ToString(), TimeSpan.FromMinutes(policyInfo.LockoutObservation).ToString(), policyInfo.MaxPasswordAge != 0 ? TimeSpan.FromDays(policyInfo.MaxPasswordAge).ToString() : TimeSpan.FromTicks((long)Math.Pow(-2, 63)).ToString(), TimeSpan.FromDays(policyInfo.MinPasswordAge).ToString(), policyInfo.MinPasswordLength, policyInfo.PasswordHistoryLength, policyInfo.ReversibleEncryption, policyInfo.Precedence, policyInfo.LockoutThreshold);
            // The server name is appended without quotes or escaping.
            script += " -Server " + ADActionUtil.ServerName;
            
            posh.AddScript(script);

            if (policyInfo.RemovedObjs.Count > 0)
            {
                // Joining the escaped names with "','" inside outer quotes yields a PowerShell
                // array literal; for example CN=A and CN=B give -Subjects 'CN=A','CN=B'.
                script = string.Format("Remove-ADFineGrainedPasswordPolicySubject '{0}' -Subjects '{1}' -Server {2}", EscapeScriptValue(policyInfo.PolicyName), String.Join("','", policyInfo.RemovedObjs.Select(EscapeScriptValue)), ADActionUtil.ServerName);
                posh.AddScript(script);
            }

            if (policyInfo.AppliedObjs.Count > 0)
            {
                script = string.Format("Add-ADFineGrainedPasswordPolicySubject '{0}' -Subjects '{1}' -Server {2}", EscapeScriptValue(policyInfo.PolicyName), String.Join("','", policyInfo.AppliedObjs.Select(EscapeScriptValue)), ADActionUtil.ServerName);
                posh.AddScript(script);
            }

            posh.Invoke();
            // Clearing keeps these scripts from running again on the next use of the shared
            // instance.
            posh.Commands.Clear();
        }

        /// <summary>
        /// Creates the policy and links its subjects in two separate Invoke calls, so the policy
        /// exists before Add-ADFineGrainedPasswordPolicySubject looks it up. Unlike UpdatePolicy, a
        /// MaxPasswordAge of 0 is passed as a zero TimeSpan rather than the long.MinValue value.
        /// </summary>
        public static void CreatePolicy(PasswordPolicyInfo policyInfo)
        {
            PowerShell posh = ADActionUtil.PSActiveDirectory;
            string script;

            string cmd = "New-ADFineGrainedPasswordPolicy -Name '{0}' "  +
                         "-ComplexityEnabled ${1} " +
                         "-Description '{2}' " +
                         "-LockoutDuration '{3}' " +
                         "-LockoutObservationWindow '{4}' " +
                         "-MaxPasswordAge '{5}' " +
                         "-MinPasswordAge '{6}' " +
                         "-MinPasswordLength {7} " +
                         "-PasswordHistoryCount {8} " +
                         "-ReversibleEncryptionEnabled ${9} " +
                         "-Precedence {10} " +
                         "-LockoutThreshold {11}";


            script = string.Format(cmd, EscapeScriptValue(policyInfo.PolicyName), policyInfo.PasswordComplexity, EscapeScriptValue(policyInfo.Description), TimeSpan.FromMinutes(policyInfo.LockoutDuration).ToString(), TimeSpan.FromMinutes(policyInfo.LockoutObservation).ToString(), TimeSpan.FromDays(policyInfo.MaxPasswordAge).ToString(), TimeSpan.FromDays(policyInfo.MinPasswordAge).ToString(), policyInfo.MinPasswordLength, policyInfo.PasswordHistoryLength, policyInfo.ReversibleEncryption, policyInfo.Precedence, policyInfo.LockoutThreshold);
            script += " -Server " + ADActionUtil.ServerName;

            posh.AddScript(script);
            posh.Invoke();
            posh.Commands.Clear();

            // Subjects are linked only when there are any, since the cmdlet is given at least one
            // quoted name.
            if (policyInfo.AppliedObjs.Count > 0)
            {
                script = string.Format("Add-ADFineGrainedPasswordPolicySubject '{0}' -Subjects '{1}' -Server {2}", EscapeScriptValue(policyInfo.PolicyName), String.Join("','", policyInfo.AppliedObjs.Select(EscapeScriptValue)), ADActionUtil.ServerName);
                posh.AddScript(script);
                posh.Invoke();
                posh.Commands.Clear();
            }

        }

        /// <summary>
        /// Finds one policy by exact distinguished name, binding the same way as GetPolicies.
        /// Duration attributes are negated without a sign check or a special case for
        /// long.MinValue, and parse errors propagate to the caller after the searcher is disposed.
        /// </summary>
        public static PasswordPolicyInfo GetPasswordPolicyInfoFromDN(string policyDn, ScopeManagement scopeMgmt)
        {
            // Escaping makes characters such as parentheses match literally; for example
            // "CN=Policy (A)" becomes "CN=Policy \28A\29".
            string ldapfilter = String.Format("(&(objectClass=msDS-PasswordSettings)(distinguishedName={0}))", EscapeLdapFilterValue(policyDn));

            PasswordPolicyInfo p = new PasswordPolicyInfo();
            DirectoryEntry de;
            if (scopeMgmt != null)
                de = new DirectoryEntry(String.Format("LDAP://{0}/{1}",
                    scopeMgmt.ConnectedDC, scopeMgmt.Scope),
                    scopeMgmt.Username, scopeMgmt.Password);
            else
                de = Domain.GetCurrentDomain().GetDirectoryEntry();

            DirectorySearcher ds = new DirectorySearcher(de, ldapfilter);
            try
            {
                ds.PageSize = 10000;
                SearchResult result = ds.FindOne();

                p.Precedence = int.Parse(ADReportUtil.GetPropertyValue(result, "msds-passwordsettingsprecedence").ToString());
                p.MaxPasswordAge = (int)-TimeSpan.FromTicks(long.Parse(ADReportUtil.GetPropertyValue(result, "msds-maximumpasswordage").ToString())).TotalDays;
                p.MinPasswordAge = (int)-TimeSpan.FromTicks(long.Parse(ADReportUtil.GetPropertyValue(result, "msds-minimumpasswordage").ToString())).TotalDays;
                p.LockoutDuration = (int)-TimeSpan.FromTicks(long.Parse(ADReportUtil.GetPropertyValue(result, "msds-lockoutduration").ToString())).TotalMinutes;
                p.LockoutObservation = (int)-TimeSpan.FromTicks(long.Parse(ADReportUtil.GetPropertyValue(result, "msds-lockoutobservationwindow").ToString())).TotalMinutes;
                p.PolicyName = ADReportUtil.GetPropertyValue(result, "name").ToString();
                p.PasswordComplexity = bool.Parse(ADReportUtil.GetPropertyValue(result, "msds-passwordcomplexityenabled").ToString());
                p.ReversibleEncryption = bool.Parse(ADReportUtil.GetPropertyValue(result, "msds-passwordreversibleencryptionenabled").ToString());
                p.PasswordHistoryLength = int.Parse(ADReportUtil.GetPropertyValue(result, "msds-passwordhistorylength").ToString());
                p.MinPasswordLength = int.Parse(ADReportUtil.GetPropertyValue(result, "msds-minimumpasswordlength").ToString());
                // Read straight from the result, turning every value into a string.
                p.AppliedObjs = result.Properties["msds-psoappliesto"].Cast<object>().Select(o => o.ToString()).ToList();
                p.LockoutThreshold = int.Parse(ADReportUtil.GetPropertyValue(result, "msds-lockoutthreshold").ToString());
                p.Description = ADReportUtil.GetPropertyValue(result, "description").ToString();
                p.ADSPath = result.Path;
            }
            finally
            {
                // Runs even when a parse above throws, so the searcher is always released.
                ds?.Dispose();
            }

            return p;
        }

        #endregion

        /// <summary>
        /// Applied to every value placed inside single quotes in the generated scripts.
        /// </summary>
        private static string EscapeScriptValue(string value)
        {
            return ADActionUtil.EscapeSingleQuoted(value);
        }

        /// <summary>
        /// Escapes LDAP filter special characters as backslash plus two hex digits, and returns
        /// null for null input. The backslash is replaced first so the backslashes added by later
        /// replacements are not escaped again; for example "a*b" becomes "a\2ab".
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (value == null)
                return null;
            return value.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }
    }
}
