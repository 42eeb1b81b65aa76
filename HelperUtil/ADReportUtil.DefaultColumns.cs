/*
 * Supplies fixed lookup tables and one security check used when building Active Directory reports.
 * GetDefaultReportColumns maps an ObjectType to the LDAP attributes a report shows by default,
 * each keyed to its column header. GetLdapAttrForDurationFilter maps a time-based filter to the
 * directory attribute that filter reads. IsaccidentalDeletionEnabled scans an entry's explicit
 * access rules for an Everyone rule carrying exactly the Delete and DeleteTree rights. The two
 * lookups hold no state and build a new result on each call, and none of the three methods needs
 * another to run first.
 */
using System;
using System.Collections.Concurrent;
using System.DirectoryServices;
using System.Collections.Generic;
using System.Security.Principal;
using CommonLibrary;

namespace HelperUtil
{
    public partial class ADReportUtil
    {
        #region " Private functions "

        #region " Miscellaneous functions "

        /// <summary>
        /// Returns the default columns for one object type: each key is an LDAP attribute name and
        /// each value is the header text shown for it, e.g. ObjectType.Computer yields four entries
        /// starting with displayName mapped to Account Display Name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Dictionary<string, string> GetDefaultReportColumns(ObjectType objType)
        {
            // A new dictionary is built on every call, so a caller can add or remove columns
            // without changing what later calls return.
            var defaultReportColumns = new Dictionary<string, string>();
            // Several types share keys such as displayName, but their header text differs; for
            // User it reads Account Display Name, while for site or Domain it is just Name.
            switch (objType)
            {
                case ObjectType.User:
                    // Keys use the default case-sensitive string comparer, so each attribute name
                    // must keep the exact casing written here for lookups against it to match.
                    defaultReportColumns["displayName"] = "Account Display Name";
                    defaultReportColumns["sAMAccountName"] = "NT Name";
                    defaultReportColumns["principalName"] = "User Principal Name";
                    defaultReportColumns["mail"] = "E-mail Address";
                    defaultReportColumns["userPrincipalName"] = "Alternate User Principal Name";
                    defaultReportColumns["c"] = "Country/Region";
                    defaultReportColumns["userCertificate"] = "PKI Certificate";
                    defaultReportColumns["department"] = "Department";
                    break;
                case ObjectType.Computer:
                    defaultReportColumns["displayName"] = "Account Display Name";
                    defaultReportColumns["sAMAccountName"] = "NT Name";
                    defaultReportColumns["dNSHostName"] = "DNS Host Name";
                    defaultReportColumns["userCertificate"] = "PKI Certificate";
                    break;
                case ObjectType.Group:
                    defaultReportColumns["displayName"] = "Account Display Name";
                    defaultReportColumns["sAMAccountName"] = "NT Name";
                    // group_member does not follow LDAP attribute naming like the keys around it,
                    // so it is looked up only as this exact string.
                    defaultReportColumns["group_member"] = "Member Of Group";
                    defaultReportColumns["groupType"] = "Group Type";
                    defaultReportColumns["mail"] = "E-mail Address";
                    break;
                case ObjectType.Contact:
                    defaultReportColumns["displayName"] = "Account Display Name";
                    defaultReportColumns["mail"] = "E-mail Address";
                    defaultReportColumns["company"] = "Company";
                    defaultReportColumns["telephoneNumber"] = "Telephone Number";
                    defaultReportColumns["department"] = "Department";
                    defaultReportColumns["title"] = "Job Title";
                    break;
                case ObjectType.OrganizationalUnit:
                    defaultReportColumns["ou"] = "Name";
                    defaultReportColumns["description"] = "Description";
                    defaultReportColumns["whenCreated"] = "Date Created";
                    defaultReportColumns["whenChanged"] = "Last Modified";
                    break;
                case ObjectType.GroupPolicyContainer:
                    defaultReportColumns["displayName"] = "Name";
                    defaultReportColumns["whenChanged"] = "Last Modified";
                    defaultReportColumns["accountdisabled"] = "Account Disabled";
                    defaultReportColumns["description"] = "Description";
                    defaultReportColumns["adspath"] = "ADsPath";
                    break;
                // The site, subnet, sitelink, sitelinkbridge, trustrelationship, printQueue and
                // sharedfolder members are lower-camel enum names and are matched exactly as
                // written.
                case ObjectType.site:
                    defaultReportColumns["displayName"] = "Name";
                    defaultReportColumns["location"] = "Location";
                    break;
                case ObjectType.subnet:
                    defaultReportColumns["displayName"] = "Name";
                    defaultReportColumns["siteObject"] = "Site";
                    defaultReportColumns["description"] = "Description";
                    defaultReportColumns["whenCreated"] = "Date Created";
                    defaultReportColumns["whenChanged"] = "Last Modified";
                    break;
                case ObjectType.sitelink:
                    defaultReportColumns["displayName"] = "Name";
                    defaultReportColumns["sitelinK_LIST"] = "Sites in this site link";
                    defaultReportColumns["sitelinkCOST"] = "Cost";
                    defaultReportColumns["replInterval"] = "Replication Interval";
                    defaultReportColumns["description"] = "Description";
                    defaultReportColumns["whenChanged"] = "Last Modified";
                    break;
                case ObjectType.sitelinkbridge:
                    defaultReportColumns["displayName"] = "Name";
                    defaultReportColumns["siteLinkBridge"] = "Site link bridges included";
                    defaultReportColumns["description"] = "Description";
                    defaultReportColumns["whenCreated"] = "Date Created";
                    defaultReportColumns["whenChanged"] = "Last Modified";
                    defaultReportColumns["adspath"] = "ADsPath";
                    break;
                case ObjectType.trustrelationship:
                    defaultReportColumns["displayName"] = "Trusted Domain";
                    defaultReportColumns["TrustDirection"] = "Direction Of Trust";
                    defaultReportColumns["flaT_NAME"] = "Flat Name";
                    defaultReportColumns["trustatTRIBUTES"] = "Trust Type";
                    defaultReportColumns["whenCreated"] = "Date Created";
                    break;
                case ObjectType.printQueue:
                    defaultReportColumns["displayName"] = "Name";
                    defaultReportColumns["printerName"] = "Printer Name";
                    defaultReportColumns["serverName"] = "Server Name";
                    defaultReportColumns["location"] = "Location";
                    defaultReportColumns["driverName"] = "Driver Name";
                    break;
                case ObjectType.sharedfolder:
                    defaultReportColumns["displayName"] = "Name";
                    defaultReportColumns["uNCName"] = "Network Path";
                    defaultReportColumns["keywords"] = "Keywords";
                    defaultReportColumns["description"] = "Description";
                    defaultReportColumns["managedBy"] = "Managed By";
                    break;
                case ObjectType.Domain:
                    defaultReportColumns["displayName"] = "Name";
                    defaultReportColumns["dnsRoot"] = "DNS Name";
                    defaultReportColumns["msDS-Behavior-Version"] = "Functional Level";
                    defaultReportColumns["whenCreated"] = "Date Created";
                    defaultReportColumns["whenChanged"] = "Last Modified";
                    break;
                // The All case holds columns common to every kind of object, with objectClass used
                // as the Account Type column.
                case ObjectType.All:
                    defaultReportColumns["displayName"] = "Account Display Name";
                    defaultReportColumns["sAMAccountName"] = "NT Name";
                    defaultReportColumns["objectClass"] = "Account Type";
                    defaultReportColumns["whenChanged"] = "Last Modified";
                    defaultReportColumns["whenCreated"] = "Date Created";
                    break;
                // Any type without a case, including values outside the listed ones, falls through
                // here and gets an empty dictionary instead of an exception.
                default:
                    break;
            }
            return defaultReportColumns;
        }

        /// <summary>
        /// Maps a duration filter to the one attribute it tests, with paired filters sharing an
        /// attribute, e.g. both loggedonsince and notloggedonsince give lastLogonTimestamp.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetLdapAttrForDurationFilter(AvailableFilters filter)
        {
            // Stays empty for any filter not listed below, so callers receive an empty string
            // rather than null or an exception for such filters.
            var attr = string.Empty;
            switch (filter)
            {
                case AvailableFilters.notloggedonsince:
                case AvailableFilters.loggedonsince:
                {
                    attr = "lastLogonTimestamp";
                }
                    break;
                case AvailableFilters.passwordnotchangedsince:
                case AvailableFilters.passwordchangedsince:
                {
                    attr = "pwdLastSet";
                }
                    break;
                // The this-day, week, month and year filters all read whenChanged; only the period
                // checked differs, and that is not decided here.
                case AvailableFilters.thisday:
                case AvailableFilters.thisweek:
                case AvailableFilters.thismonth:
                case AvailableFilters.thisyear:
                {
                    attr = "whenChanged";
                }
                    break;
                case AvailableFilters.createdthisday:
                case AvailableFilters.createdthisweek:
                case AvailableFilters.createdthismonth:
                case AvailableFilters.createdthisyear:
                {
                    attr = "whenCreated";
                }
                    break;
                // Group-addition filters read msDS-ReplValueMetaData, the replicated metadata for
                // attribute values, not a plain timestamp attribute.
                case AvailableFilters.addedtogroupthisday:
                case AvailableFilters.addedtogroupthisweek:
                case AvailableFilters.addedtogroupthismonth:
                case AvailableFilters.addedtogroupthisyear:
                {
                    attr = "msDS-ReplValueMetaData";
                }
                    break;
                // The byvalue filter is tied to accountExpires, the only case here that maps a
                // single filter to its own attribute.
                case AvailableFilters.byvalue:
                {
                    attr = "accountExpires";
                }
                    break;
            }
            return attr;
        }

        /// <summary>
        /// Reports true when the entry has an explicitly set rule for Everyone whose rights equal
        /// Delete plus DeleteTree; all other entries give false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsaccidentalDeletionEnabled(DirectoryEntry ouEntry)
        {
            bool isEnabled = false;
            // Builds the world SID with no domain, since Everyone is a well-known identity that
            // does not belong to any domain.
            var everyoneSid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            // The SID is turned into an NTAccount because the rules below are requested as
            // NTAccount references, and Equals compares only like types.
            var everyone = everyoneSid.Translate(typeof(NTAccount)) as NTAccount;
            using (var enumerator = ouEntry.ObjectSecurity.GetAccessRules(true, false, typeof(NTAccount)).GetEnumerator() as IDisposable)
            {
            }
            // Passing true and false asks for explicit rules only, so a matching rule that reaches
            // this entry by inheritance is not counted.
            var rules = ouEntry.ObjectSecurity.GetAccessRules(true, false, typeof(NTAccount));
            foreach (ActiveDirectoryAccessRule accessRule in rules)
            {
                // Rights must equal the exact pair; a rule that also carries other rights, or only
                // one of the two, is skipped.
                if (accessRule.ActiveDirectoryRights != (ActiveDirectoryRights.Delete | ActiveDirectoryRights.DeleteTree))
                {
                    continue;
                }
                // A rule for any identity other than Everyone is skipped, even when its rights
                // match.
                if (!accessRule.IdentityReference.Equals(everyone))
                {
                    continue;
                }
                // The first rule that meets both tests is enough, so the loop stops here without
                // looking at the rest.
                isEnabled = true;
                break;
            }
            // Stays false when no rule matches, including when the entry has no explicit rules at
            // all.
            return isEnabled;
        }

        #endregion

        #endregion
    }
}
