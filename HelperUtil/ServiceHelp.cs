/*
 * Helpers for a tool that runs Active Directory reports as a Windows service. They turn scheduled
 * report input strings into typed filter arguments, and they start or restart the service after
 * choosing a site port and writing it to the service settings XML file. They also query Active
 * Directory over LDAP for schema attributes, group memberships as SIDs, Exchange servers, mailbox
 * databases and password length rules, and they check credentials. Most directory methods take a
 * ScopeManagement: when it is null they bind with the process identity to default paths, otherwise
 * to ScopeManagement.ConnectedDC with the scope's username and password. ConnectedDC must
 * therefore name a reachable controller before those methods run. CheckScopeStatus finds such a
 * controller and records it in ObjectPickerUtil.ScopesWithConnectedDC.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Net;
using System.Security.Principal;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Linq;

using CommonLibrary;
using GeneralLib;
using GeneralLib.WebServerUtil;
using GeneralLib.Install;

#endregion

namespace HelperUtil
{
    /// <summary>
    /// Stateless static helpers. They read CurrentSettings.CurrentScope, write
    /// ObjectPickerUtil.ScopesWithConnectedDC in CheckScopeStatus, and rewrite the service settings
    /// file in StartService.
    /// </summary>
    public class  ServiceHelpUtil
    {
        /// <summary>
        /// Converts info.Inputs into the argument shape that info.FilterType expects: the raw
        /// string, an int, an object[] of parsed parts, or null for filter types not listed.
        /// Missing parts, bad numbers and bad dates throw to the caller and are not caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Object GetReportArg(ADMScheduleInfo info)
        {
            object retArg = null;

            switch (info.FilterType)
            {
                // These filter types take Inputs unchanged as a string.
                case AvailableFilters.LDAPFilter:
                case AvailableFilters.PropertyFilter:
                case AvailableFilters.OperatingSystem:
                case AvailableFilters.MemberOf:
                case AvailableFilters.PrimaryGroup:
                case AvailableFilters.DomainController:
                case AvailableFilters.ObjectType:
                case AvailableFilters.OrganizationalUnitPath:
                case AvailableFilters.AccountTypes:
                    retArg = info.Inputs;
                    break;
                case AvailableFilters.WhenCreated:
                case AvailableFilters.WhenChanged:
                case AvailableFilters.PasswordLastSet:
                case AvailableFilters.AccountExpirationDate:
                case AvailableFilters.LastLogonTimestamp:
                case AvailableFilters.LastLogon:
                case AvailableFilters.LastLoginTime:
                    // Inputs must hold two ';'-separated date strings, parsed with the invariant
                    // culture, so "<from>;<to>" becomes {DateTime, DateTime}. With no ';' the
                    // access to args1[1] throws IndexOutOfRangeException.
                    string[] args1 = info.Inputs.Split(';');

                    retArg = new object[2] { DateTime.Parse(args1[0], CultureInfo.InvariantCulture),
                        DateTime.Parse(args1[1], CultureInfo.InvariantCulture) };
                    break;
                case AvailableFilters.ManagedBy:
                case AvailableFilters.Enabled:
                case AvailableFilters.AdminCount:
                case AvailableFilters.AccountLifetime:
                case AvailableFilters.Impersonate:
                    // A text part and an integer part, so "abc;2" becomes {"abc", 2}. Parts after
                    // the second are ignored.
                    string[] args2 = info.Inputs.Split(';');
                    retArg = new object[2] { args2[0], int.Parse(args2[1]) };
                    break;
                case AvailableFilters.PasswordNeverExpires:
                case AvailableFilters.CannotChangePassword:
                case AvailableFilters.SmartCardIsRequired:
                case AvailableFilters.AccountIsLockedOut:
                case AvailableFilters.AccountIsSensitive:
                case AvailableFilters.AccountNotTrusted:
                case AvailableFilters.DESEncryption:
                case AvailableFilters.KerberosPreAuthNotRequired:
                case AvailableFilters.UserMustChangePassword:
                case AvailableFilters.ReversibleEncryption:
                    int tmpArgType3;

                    // Inputs should be one integer. Any text that does not parse, including an
                    // empty string, yields 15 instead of throwing.
                    if (int.TryParse(info.Inputs, out tmpArgType3))
                        retArg = tmpArgType3;
                    else
                        retArg = 15;
                    break;
                case AvailableFilters.Address:
                case AvailableFilters.OtherOptions:
                    string[] args4 = info.Inputs.Split(';');

                    // With no ';' the whole input must be an int, so "3" becomes 3. Otherwise the
                    // text after the first ';' is split on ScheduleInputSplitter with empty
                    // entries dropped. If items remain the result is {3, list}, if none remain it
                    // is just 3. Text after a second ';' is ignored.
                    if (args4.Length <= 1)
                        retArg = int.Parse(info.Inputs);
                    else
                    {
                        List<string> tmpList4 = args4[1].Split(new string[] { CommonVariables.ScheduleInputSplitter },
                            StringSplitOptions.RemoveEmptyEntries).ToList();

                        if (tmpList4.Count > 0)
                            retArg = new object[2] { int.Parse(args4[0]), tmpList4 };
                        else
                            retArg = int.Parse(args4[0]);
                    }
                    break;
                case AvailableFilters.Manager:
                    string[] args5 = info.Inputs.Split(';');
                    // The text before the first ';' is always split into the value list. Without a
                    // ';' the result is {list}. After the ';', one item gives {list, int}, two
                    // items give {list, DateTime, DateTime}, and any other count gives {list}. For
                    // example, "A;5" gives {["A"], 5}.
                    List<string> tmpList5 = args5[0].Split(new string[] { CommonVariables.ScheduleInputSplitter },
                        StringSplitOptions.RemoveEmptyEntries).ToList();

                    if (!info.Inputs.Contains(';'))
                        retArg = new object[1] { tmpList5 };
                    else
                    {
                        string[] args5_1 = args5[1].Split(new string[] { CommonVariables.ScheduleInputSplitter },
                            StringSplitOptions.RemoveEmptyEntries);

                        if (args5_1.Length == 1)
                            retArg = new object[2] { tmpList5, int.Parse(args5_1[0]) };
                        else if (args5_1.Length == 2)
                            retArg = new object[3] { tmpList5,
                                DateTime.Parse(args5_1[0], CultureInfo.InvariantCulture),
                                DateTime.Parse(args5_1[1], CultureInfo.InvariantCulture) };
                        else
                            retArg = new object[1] { tmpList5 };
                    }
                    break;
                case AvailableFilters.Description:
                case AvailableFilters.Title:
                    string[] args6 = info.Inputs.Split(';');
                    // Needs at least three ';' parts, so "text;1;more" becomes {"text", 1,
                    // "more"}. Fewer parts throw.
                    retArg = new object[3] { args6[0], int.Parse(args6[1]), args6[2] };
                    break;
                default:
                    retArg = null;
                    break;
            }

            return retArg;
        }

        /// <summary>
        /// RestartService and StartService both use this state to decide what to do and whether
        /// starting succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ServiceState GetServiceState()
        {
            return WinServiceInstallUtil.GetServiceStatus(CommonVariables.WindowsServiceName);
        }

        /// <summary>
        /// Stops the service only when it is Started or StartPending; any other state goes straight
        /// to StartService. If stopping throws, no start is attempted and false is returned;
        /// otherwise the result is StartService's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RestartService()
        {
            bool ret = false;
            bool canStart = true;
            ServiceState state1 = GetServiceState();

            if (state1 == ServiceState.Started || state1 == ServiceState.StartPending)
            {
                try {
                    WinServiceInstallUtil.StopService(CommonVariables.WindowsServiceName);
                }
                catch {
                    canStart = false;
                }
            }

            if (canStart)
                ret = StartService();

            return ret;
        }

        /// <summary>
        /// Picks a site port, saves it to the settings file when needed, installs and starts the
        /// service, then reports whether it is running.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool StartService()
        {
            bool ret = false;
            // The port stays 8884 when the settings file is missing, lacks the attribute, or
            // cannot be loaded or parsed, because the empty catch keeps this default.
            int sitePort = 8884;

            if (File.Exists(CommonVariables.ServiceSettingsXmlFilePath))
            {
                try
                {
                    XElement tmpXml = XElement.Load(CommonVariables.ServiceSettingsXmlFilePath);

                    XAttribute tmpAttr = tmpXml.Attribute("ADManagerPort");
                    if (tmpAttr == null)
                        tmpAttr = new XAttribute("ADManagerPort", 8884);

                    sitePort = int.Parse(tmpAttr.Value);
                }
                catch
                {
                }
            }

            // IISUtil supplies a port based on the stored one. If that port differs from the
            // stored one, or the file does not exist, the settings file is written again.
            int unusedSitePort = IISUtil.GetUnusedSitePort(sitePort);

            if (sitePort != unusedSitePort || !File.Exists(CommonVariables.ServiceSettingsXmlFilePath))
            {
                // The rewrite replaces the whole file with a ServiceSettings root that carries
                // only ADManagerPort, so any other content of the old file is lost.
                XElement xml = new XElement("ServiceSettings");

                xml.Add(new XAttribute("ADManagerPort", unusedSitePort));

                xml.Save(CommonVariables.ServiceSettingsXmlFilePath);
            }

            WinServiceInstallUtil.InstallAndStart(CommonVariables.WindowsServiceName,
                CommonVariables.WindowsServiceDisplayName,
                CommonVariables.WindowsServiceExecutablePath,
                null,
                null);

            // A fixed two-second pause before the state check. A service still starting counts as
            // success through StartPending, but one that has not reached that state within the
            // pause reports false.
            Thread.Sleep(2000);

            ServiceState state = GetServiceState();

            if (state == ServiceState.Started || state == ServiceState.StartPending)
                ret = true;

            return ret;
        }

        /// <summary>
        /// Dns.GetHostEntry given an address string does a reverse lookup. Lookup failures
        /// propagate as exceptions, and the IPHostEntry created first is simply replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNameFromIPAddress(string ipAddress)
        {
            IPHostEntry hostEntry = new IPHostEntry();

            hostEntry = Dns.GetHostEntry(ipAddress);

            return hostEntry.HostName;
        }

        /// <summary>
        /// Maps an ObjectType to the LDAP class name that LoadSchemaAttributes uses as its starting
        /// key. Several report types share one class, so MemberServer and DomainController both map
        /// to "computer". The default lowercases the enum name, which is harmless because the class
        /// lookup ignores case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetLdapDisplayname(ObjectType type)
        {
            string ret;

            switch (type)
            {
                case ObjectType.publicFolder:
                    ret = type.ToString().ToLower().Replace('_', '-');
                    break;
                case ObjectType.MemberServer:
                case ObjectType.DomainController:
                    ret = "computer";
                    break;
                case ObjectType.Exch_MailBox:
                case ObjectType.Exch_MailUser:
                    ret = "user";
                    break;
                case ObjectType.Exch_DistGroup:
                case ObjectType.CloudGroup:
                    ret = "group";
                    break;
                case ObjectType.Exch_Contact:
                    ret = "contact";
                    break;
                case ObjectType.Exch_DistList:
                    ret = "msExchDynamicDistributionList";
                    break;
                case ObjectType.OrganizationalUnit:
                    ret = "organizationalUnit";
                    break;
                default:
                    ret = type.ToString().ToLower();
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Lists every attribute an object class may or must carry, including those inherited from
        /// its superclasses, all lowercased and without duplicates. It reads the schema's
        /// objectClasses definitions, indexes them by name, and then walks the class and its SUP
        /// chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> LoadSchemaAttributes(ObjectType type)
        {
            List<string> attrs = new List<string>();

            try
            {
                var scope = CurrentSettings.CurrentScope;
                var prefix = (scope == null) ? "LDAP://" : string.Format(CultureInfo.InvariantCulture, "LDAP://{0}/", scope.ConnectedDC);
                var root = (scope == null) ? new DirectoryEntry("LDAP://rootDSE") : new DirectoryEntry(prefix, scope.Username, scope.Password);
                // subschemaSubentry holds the DN of the schema object whose objectClasses values
                // describe every class.
                root.RefreshCache(new[] { "subschemaSubentry" });
                var schema = (scope == null) ? new DirectoryEntry(prefix + root.Properties["subschemaSubentry"].Value) :
                    new DirectoryEntry(prefix + root.Properties["subschemaSubentry"].Value, scope.Username, scope.Password);
                schema.RefreshCache(new[] { "objectClasses" });

                var classes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                // Each definition is keyed by the quoted NAME it contains, so "( ... NAME 'user'
                // SUP organizationalPerson ... )" is stored under "user". A later definition with
                // the same name replaces an earlier one.
                foreach (var def in schema.Properties["objectClasses"])
                    classes[Regex.Match(def.ToString(), @"NAME \(? ?'([^']+)'").Groups[1].Value] = def.ToString();

                // Breadth-first walk: the queue starts with the requested class, and superclass
                // names found along the way are added to it.
                var objClasses = new Queue<string>(new[] { GetLdapDisplayname(type) });
                string objClass;
                while (objClasses.Count > 0)
                {
                    // Names without a definition, such as a failed regex match stored under an
                    // empty key, are skipped.
                    if (!classes.TryGetValue(objClasses.Dequeue(), out objClass))
                        continue;
                    foreach (var part in new[] { "MUST", "MAY", "SUP" })
                    {
                        // Matches the first MUST, MAY or SUP clause. Its value is either a
                        // parenthesised '$'-separated list (group 1) or a single word (group 2),
                        // and only one of these is non-empty, so joining them gives the value. For
                        // example, "MAY ( a $ b )" yields " a $ b ", which becomes a and b after
                        // trimming. When there is no match the result is an empty string, which is
                        // skipped.
                        var names = Regex.Match(objClass, part + @" (?:\(([^)]*)\)|(\S+))");
                        foreach (var tmp in (names.Groups[1].Value + names.Groups[2].Value).Split('$'))
                        {
                            // Blank pieces and names already collected are skipped. MUST and MAY
                            // names are added lowercased, while SUP names are queued as classes to
                            // expand.
                            if (tmp.Trim().Length == 0 || attrs.Contains(tmp.Trim().ToLower()))
                                continue;
                            if (part == "SUP")
                                objClasses.Enqueue(tmp.Trim());
                            else
                                attrs.Add(tmp.Trim().ToLower());
                        }
                    }
                }
            }
            catch
            {
            }

            // Any exception ends the walk early, so the attributes gathered so far are returned,
            // possibly none.
            return attrs;
        }

        /// <summary>
        /// Tries each controller in list order, binding to the scope path with the scope
        /// credentials. The first bind that succeeds sets connectedDC, records the controller under
        /// the lowercased scope in the shared map, and returns true. Each failure overwrites
        /// message, so when all fail it describes the last error. Null or empty entries are
        /// skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckScopeStatus(ScopeManagement scope, out string message, out string connectedDC)
        {
            bool ret = false;
            message = string.Empty;
            connectedDC = string.Empty;

            // With no controllers listed nothing is tried, and false is returned with a prompt
            // message.
            if (scope.DomainControllers.Count <= 0)
            {
                message = "Please provide at least a domain controller in the Scope you specified!";
                return ret;
            }

            foreach (string dc in scope.DomainControllers)
            {
                try
                {
                    if (string.IsNullOrEmpty(dc))
                        continue;
                    else
                    {
                        string path = string.Format(CultureInfo.InvariantCulture, "LDAP://{0}/{1}", dc, scope.Scope);

                        using (DirectoryEntry entry = new DirectoryEntry(path, scope.Username, scope.Password))
                        {
                            // DirectoryEntry binds lazily. RefreshCache forces the bind and a read
                            // of the scope object, so bad credentials or an unreachable controller
                            // throw here instead of later.
                            entry.RefreshCache();
                            connectedDC = dc;

                            ObjectPickerUtil.ScopesWithConnectedDC[scope.Scope.ToLower()] = dc;

                            ret = true;

                            message = string.Format(CultureInfo.InvariantCulture,
                                "Domain Controller '{0}' is not available. Please check the availability of the Domain Controller or change to another Domain Controller available!\r\n", dc);
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    message = string.Format(CultureInfo.InvariantCulture,
                        "Please check the Domain Controller value: {1} is valid or available, Error: {0}", e.Message, dc);
                }
            }

            return ret;
        }

        /// <summary>
        /// Collects the SIDs of every group reachable from the object through memberOf, following
        /// nested groups recursively.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetObjectNestedMembershipsAsSids(String userDn, ScopeManagement scopeMgmt)
        {
            List<string> valuesCollection = new List<string>();

            return AttributeValuesMultiString(userDn, valuesCollection, scopeMgmt);
        }

        /// <summary>
        /// Recursive memberOf walk. valuesCollection is one accumulator shared across every level
        /// of recursion and holds group SIDs. A null scope binds serverless with the process
        /// identity; otherwise it binds to the scope's ConnectedDC with its credentials.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<string> AttributeValuesMultiString(object objDn, List<string> valuesCollection, object scopeMgmt)
        {
            using (DirectoryEntry ent = (scopeMgmt == null) ?
                new DirectoryEntry(string.Format(CultureInfo.InvariantCulture,
                    "LDAP://{0}",objDn)) :
                new DirectoryEntry(string.Format(CultureInfo.InvariantCulture,
                    "LDAP://{0}/{1}", ((ScopeManagement)scopeMgmt).ConnectedDC, objDn),
                    ((ScopeManagement)scopeMgmt).Username, ((ScopeManagement)scopeMgmt).Password))
            {
                PropertyValueCollection ValueCollection = ent.Properties["memberOf"];

                IEnumerator en = ValueCollection.GetEnumerator();

                while (en.MoveNext())
                {
                    if (en.Current != null)
                    {
                        if (!valuesCollection.Contains(en.Current.ToString()))
                        {
                            // A failure on one group, such as an unreadable entry or a missing
                            // objectSid, is swallowed. That group and its parents are then
                            // skipped, while its siblings are still processed.
                            try
                            {
                                DirectoryEntry mementry = (scopeMgmt == null) ? new DirectoryEntry(string.Format(CultureInfo.InvariantCulture,
                                    "LDAP://{0}", en.Current.ToString())) :
                                    new DirectoryEntry(string.Format(CultureInfo.InvariantCulture,
                                        "LDAP://{0}/{1}",
                                        ((ScopeManagement)scopeMgmt).ConnectedDC, en.Current.ToString()),
                                        ((ScopeManagement)scopeMgmt).Username,
                                        ((ScopeManagement)scopeMgmt).Password);

                                string memberSid = (new SecurityIdentifier(mementry.Properties["objectsid"][0] as byte[], 0)).Value;

                                // Only a newly seen SID triggers recursion, which ends cycles. For
                                // example, if user U is in A, A is in B and B is in A, the walk
                                // adds A, then B, then finds A already present and stops.
                                if (!valuesCollection.Contains(memberSid))
                                {
                                    valuesCollection.Add(memberSid);

                                    AttributeValuesMultiString(en.Current.ToString(), valuesCollection, scopeMgmt);
                                }
                            }
                            catch { }
                        }
                    }
                }

                ent.Close();
            }

            return valuesCollection;
        }

        /// <summary>
        /// Reads the configuration naming context from rootDSE and searches it, with the default
        /// subtree scope, for Exchange server objects, returning their names. There is no catch, so
        /// bind and search errors reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetExchangeServers(ScopeManagement scopeMgmt)
        {
            List<string> exc_server = new List<string>();

            using (DirectoryEntry rootDSE = (scopeMgmt == null) ? new DirectoryEntry("LDAP://rootDSE") :
                new DirectoryEntry(string.Format(CultureInfo.InvariantCulture,
                "LDAP://{0}/", scopeMgmt.ConnectedDC), scopeMgmt.Username, scopeMgmt.Password))
            {
                rootDSE.RefreshCache(new[] { "configurationNamingContext" });
                DirectoryEntry ent = null;

                if (scopeMgmt != null)
                    ent = new DirectoryEntry(string.Format(CultureInfo.InvariantCulture,
                        "LDAP://{0}/{1}", scopeMgmt.ConnectedDC, rootDSE.Properties["configurationNamingContext"].Value),
                        scopeMgmt.Username, scopeMgmt.Password);
                else
                    ent = new DirectoryEntry(string.Format(CultureInfo.InvariantCulture,
                        "LDAP://{0}", rootDSE.Properties["configurationNamingContext"].Value));

                using (DirectorySearcher search = new DirectorySearcher(ent))
                {
                    search.Filter = "(objectClass=msExchExchangeServer)";
                    search.PropertiesToLoad.Add("name");
                    // Setting PageSize makes the searcher request paged results, so more entries
                    // than the server's per-query limit are still returned.
                    search.PageSize = 1000;

                    foreach (SearchResult result in search.FindAll())
                    {
                        exc_server.Add(result.Properties["name"][0].ToString());
                    }
                }
            }
            return exc_server;
        }

        /// <summary>
        /// Returns the object's own SID first, then the SIDs of its groups. Groups come from the
        /// ADSI "Groups" method and then from tokenGroups, with duplicates removed using
        /// ExtendedStringComparer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetObjectMembershipsAsSids(string objDn, ScopeManagement scopeMgmt)
        {
            List<string> objMemberships = new List<string>();

            try
            {
                using (DirectoryEntry ent = (scopeMgmt == null) ? new DirectoryEntry(string.Format(CultureInfo.InvariantCulture,
                    "LDAP://{0}", objDn)) : new DirectoryEntry(string.Format(CultureInfo.InvariantCulture,
                    "LDAP://{0}/{1}", scopeMgmt.ConnectedDC, objDn), scopeMgmt.Username, scopeMgmt.Password))
                {
                    try
                    {
                        string objectSidStr = new SecurityIdentifier(ent.Properties["objectSid"][0] as byte[], 0).ToString();
                        objMemberships.Add(objectSidStr);

                        // Invokes the ADSI Groups method on the underlying object. Errors here,
                        // such as a missing objectSid, are swallowed by the inner catch so
                        // tokenGroups is still read; SIDs added before the error are kept.
                        object groupCollection = ent.Invoke("Groups", new object[0]);


                        foreach (object group in (IEnumerable)groupCollection)
                        {
                            using (DirectoryEntry groupEntry = new DirectoryEntry(group))
                            {
                                objectSidStr = new SecurityIdentifier(groupEntry.Properties["objectSid"][0] as byte[], 0).ToString();

                                if (!objMemberships.Contains(objectSidStr, new ExtendedStringComparer(false)))
                                    objMemberships.Add(objectSidStr);
                            }
                        }
                    }
                    catch { }

                    // tokenGroups is a constructed attribute that is returned only when explicitly
                    // requested through RefreshCache. It holds the binary SIDs of the object's
                    // transitive group memberships.
                    ent.RefreshCache(new string[] { "tokenGroups" });

                    PropertyValueCollection objPCollection = ent.Properties["tokenGroups"];

                    for (int i = 0; i < objPCollection.Count; i++)
                    {
                        string objectsid = new SecurityIdentifier(objPCollection[i] as byte[], 0).ToString();

                        if (!objMemberships.Contains(objectsid, new ExtendedStringComparer(false)))
                            objMemberships.Add(objectsid);
                    }
                }
            }
            catch { }

            // Failures when binding or reading tokenGroups are swallowed by the outer catch, which
            // returns whatever SIDs were gathered, possibly none.
            return objMemberships;
        }

        /// <summary>
        /// Uses CurrentSettings.CurrentScope rather than a parameter. It searches the configuration
        /// naming context, across the whole subtree, for mailbox database objects and returns their
        /// names. Errors are not caught.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetMailboxDatabases()
        {
            List<string> exc_server = new List<string>();

            using (DirectoryEntry rootDSE = (CurrentSettings.CurrentScope == null) ? new DirectoryEntry("LDAP://rootDSE") :
                new DirectoryEntry(string.Format(CultureInfo.InvariantCulture,
                "LDAP://{0}/", CurrentSettings.CurrentScope.ConnectedDC), 
                CurrentSettings.CurrentScope.Username, CurrentSettings.CurrentScope.Password))
            {
                rootDSE.RefreshCache(new[] { "rootDomainNamingContext", "configurationNamingContext" });
                DirectoryEntry ent = (CurrentSettings.CurrentScope == null) ?
                    new DirectoryEntry(string.Format(CultureInfo.InvariantCulture,
                    "LDAP://{0}/{1}", ADUtil.GetConnectedDNS(CurrentSettings.CurrentScope), 
                    rootDSE.Properties["configurationNamingContext"].Value)) : 
                    new DirectoryEntry(string.Format(CultureInfo.InvariantCulture,
                        "LDAP://{0}/{1}", CurrentSettings.CurrentScope.ConnectedDC, 
                        rootDSE.Properties["configurationNamingContext"].Value),
                        CurrentSettings.CurrentScope.Username, CurrentSettings.CurrentScope.Password);

                DirectorySearcher search = new DirectorySearcher(ent);
                search.Filter = "(objectClass=msExchMDB)";
                search.PropertiesToLoad.Add("name");
                search.PageSize = 10000;
                search.SearchScope = SearchScope.Subtree;

                foreach (SearchResult result in search.FindAll())
                    exc_server.Add(result.Properties["name"][0].ToString());
            }

            return exc_server;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ParseDomainDnFromDN(string dn)
        {
            String ret;
            // Holds the index of the first "DC=" (case-insensitive), not of a comma. For example,
            // "CN=x,OU=y,DC=corp,DC=local" yields "DC=corp,DC=local". A null or empty dn, or one
            // with no "DC=", yields an empty string.
            int firstCommaIdx = (string.IsNullOrEmpty(dn)) ? -1 : dn.IndexOf("DC=", StringComparison.InvariantCultureIgnoreCase);

            if (firstCommaIdx < 0)
                ret = string.Empty;
            else
                ret = dn.Substring(firstCommaIdx);

            return ret;
        }

        /// <summary>
        /// Builds the password policy that applies to a user. It prefers the user's resultant
        /// fine-grained policy object and otherwise falls back to the domain's minPwdLength,
        /// starting from a default minimum length of 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PasswordPolicyInfo GetUserPwdPolicyInfoDetails(string dn, ScopeManagement scopeMgmt)
        {
            SearchResult obj;
            PasswordPolicyInfo data;
            DirectoryEntry entry;

            // The user's search result is looked up through ADReportUtil in every case. With a
            // scope, its path is bound again using the scope credentials.
            obj = ADReportUtil.GetSearchResultFromDn(dn);
            data = new PasswordPolicyInfo();
            data.MinPasswordLength = 8;
            entry = scopeMgmt == null ? obj.GetDirectoryEntry() : new DirectoryEntry(obj.Path, scopeMgmt.Username, scopeMgmt.Password);
            // msDS-ResultantPSO is constructed and must be requested explicitly. It holds the DN
            // of the password settings object that applies to the user. When there is none, the
            // [0] access below throws and the catch treats that as having no such policy.
            entry.RefreshCache(new string[] { "msDS-ResultantPSO" });

            try
            {
                string tmpDn = entry.Properties["msDS-ResultantPSO"][0].ToString();

                // If loading the policy from the DN throws, the catch also runs. data then keeps
                // the default object, with only MinPasswordLength replaced by the domain value.
                data = PasswordPolicyUtil.GetPasswordPolicyInfoFromDN(tmpDn, scopeMgmt);
            }
            catch
            {
                // The fallback reads minPwdLength from the domain head: the current domain, or the
                // "DC=" part of the scope found by ParseDomainDnFromDN. Errors in this fallback
                // are not caught.
                DirectoryEntry tmpEntry = ((scopeMgmt == null) ? Domain.GetCurrentDomain().GetDirectoryEntry() :
                    new DirectoryEntry(string.Format(CultureInfo.InvariantCulture, "LDAP://{0}/{1}",
                    scopeMgmt.ConnectedDC, ParseDomainDnFromDN(scopeMgmt.Scope)), scopeMgmt.Username, scopeMgmt.Password));

                DirectorySearcher search = new DirectorySearcher(tmpEntry, "(objectClass=*)", null, SearchScope.Base);

                using (search)
                {
                    SearchResult result = search.FindOne();

                    data.MinPasswordLength = int.Parse(ADReportUtil.GetPropertyValue(result, "minPwdLength").ToString());
                }
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AuthenticateUser(string user, string password, string scope, out string message)
        {
            bool ret = false;
            message = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(user))
                {
                    string path = string.Format(CultureInfo.InvariantCulture, "LDAP://{0}", scope);

                    using (DirectoryEntry entry = new DirectoryEntry(path, user, password))
                    {
                        entry.RefreshCache();
                        ret = true;
                    }

                    message = "User is authenticated";
                }
            }
            catch (Exception e)
            {
                message = e.Message;
            }

            return ret;
        }
    }
}
