/*
 * Counts users, computers and groups in Active Directory with a set of LDAP filters and hands the
 * results to a dashboard. UpdateDashBoard binds one directory entry. For each object type it
 * builds filters through GetLdapQuery, counts matches through GetObjectsCount, passes the finished
 * card to the update callback and adds it to a DashBoardManager before saving. Progress text is
 * reported before each type and at the end, and the shared entry is disposed however the scan
 * ends.
 */
using System;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using CommonLibrary;
using System.Runtime.CompilerServices;

namespace HelperUtil
{
    public class DashBoadUpdater
    {
        /// <summary>
        /// Fills three DashBoardData cards in a fixed order: users, then computers, then groups.
        /// Each card goes to update as soon as its four counts are in, so the caller sees it before
        /// later searches start. SetDashData is reached only if every step before it returns; an
        /// exception thrown by a callback skips it, while the finally block still disposes the
        /// entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void UpdateDashBoard(ProgressDelegate progress, UpdateDashBoard update)
        {
            DashBoardManager dbm = new DashBoardManager();
            DashBoardData keyItem, kID, sObj;
            DirectoryEntry entry;
            // With an explicit scope, the bind uses that scope's domain controller, path and
            // credentials; otherwise it falls back to the domain of the current context.
            if (CurrentSettings.CurrentScope != null)
            {
                entry = new DirectoryEntry(string.Format("LDAP://{0}/{1}", CurrentSettings.CurrentScope.ConnectedDC, CurrentSettings.CurrentScope.Scope), CurrentSettings.CurrentScope.Username, CurrentSettings.CurrentScope.Password);
            }
            else
            {
                entry = Domain.GetCurrentDomain().GetDirectoryEntry();
            }

            try
            {
                progress("Scanning Users...");
                keyItem = new DashBoardData();
                keyItem.Title = "USERS";
                keyItem.ObjType = ObjectType.User;
                keyItem.Values["Users"] = GetObjectsCount(entry, GetLdapQuery(ObjectType.User, AvailableFilters.All));
                keyItem.Values["Inactive"] = GetObjectsCount(entry, GetLdapQuery(ObjectType.User, AvailableFilters.Inactive));
                keyItem.Values["Admins"] = GetObjectsCount(entry, GetLdapQuery(ObjectType.User, AvailableFilters.Users_Admins));
                keyItem.Values["Mailboxes"] = GetObjectsCount(entry, GetLdapQuery(ObjectType.User, AvailableFilters.Users_Mailboxes));
                update(keyItem);
                dbm.dashData.Add(keyItem);

                progress("Scanning Computers...");
                kID = new DashBoardData();
                kID.Title = "COMPUTERS";
                kID.ObjType = ObjectType.Computer;
                kID.Values["Computers"] = GetObjectsCount(entry, GetLdapQuery(ObjectType.Computer, AvailableFilters.All));
                kID.Values["Servers"] = GetObjectsCount(entry, GetLdapQuery(ObjectType.Computer, AvailableFilters.Computers_Servers));
                kID.Values["Workstations"] = GetObjectsCount(entry, GetLdapQuery(ObjectType.Computer, AvailableFilters.Computers_Workstations));
                kID.Values["Inactive"] = GetObjectsCount(entry, GetLdapQuery(ObjectType.Computer, AvailableFilters.Inactive));
                update(kID);
                dbm.dashData.Add(kID);

                progress("Scanning Groups...");
                sObj = new DashBoardData();
                sObj.Title = "GROUPS";
                sObj.ObjType = ObjectType.Group;
                sObj.Values["Groups"] = GetObjectsCount(entry, GetLdapQuery(ObjectType.Group, AvailableFilters.All));
                sObj.Values["Admin Groups"] = GetObjectsCount(entry, GetLdapQuery(ObjectType.Group, AvailableFilters.Groups_Admins));
                sObj.Values["Local Additions"] = GetObjectsCount(entry, GetLdapQuery(ObjectType.Group, AvailableFilters.Groups_NewlyAdded));
                sObj.Values["Local Deletions"] = GetObjectsCount(entry, GetLdapQuery(ObjectType.Group, AvailableFilters.Groups_RecentlyDeleted));
                update(sObj);
                dbm.dashData.Add(sObj);

                // LastUpdated is stamped in local time after all twelve counts finish, not when
                // the scan started.
                dbm.LastUpdated = DateTime.Now;
                progress(String.Format("Scan complete at {0}", DateTime.Now));
                dbm.SetDashData();
            }
            finally
            {
                if (entry != null)
                {
                     entry.Dispose();
                }
            }
        }

        /// <summary>
        /// Maps a filter to an LDAP filter string; a filter without a case here returns the empty
        /// string. Only All and Inactive use objType, while the others hard-code their category.
        /// </summary>
        private static string GetLdapQuery(ObjectType objType, AvailableFilters filter)
        {
            string query = string.Empty;
            switch (filter)
            {
                case AvailableFilters.All:
                    // Enum names cannot contain hyphens, so underscores in the type name are
                    // turned into hyphens to form the category and class value.
                    query = string.Format("(&(objectCategory={0})(objectClass={0}))", objType.ToString().Replace('_', '-'));
                    break;
                case AvailableFilters.Inactive:
                    // lastLogonTimestamp is compared as a FILETIME tick count taken 90 days back
                    // from now. Objects lacking the attribute match too, so accounts that never
                    // logged on count as inactive.
                    query = string.Format("(&(objectCategory={0})(objectClass={0})(|(!(lastLogonTimestamp=*))(lastLogonTimestamp<={1})))", objType.ToString(), DateTime.Now.AddDays(-90).ToFileTime());
                    break;
                case AvailableFilters.Users_Admins:
                    query = "(&(objectCategory=person)(objectClass=user)(adminCount=1))";
                    break;
                case AvailableFilters.Users_Mailboxes:
                    query = "(&(objectCategory=person)(objectClass=user)(homeMDB=*))";
                    break;
                case AvailableFilters.Groups_Admins:
                    query = "(&(objectCategory=group)(adminCount=1))";
                    break;
                case AvailableFilters.Groups_NewlyAdded:
                    // whenCreated holds a generalized-time value, so the cutoff, 30 days back in
                    // UTC, is written as yyyyMMddHHmmss followed by .0Z.
                    query = string.Format("(&(objectCategory=group)(whenCreated>={0:yyyyMMddHHmmss}.0Z))", DateTime.UtcNow.AddDays(-30));
                    break;
                case AvailableFilters.Groups_RecentlyDeleted:
                    query = "(&(objectClass=group)(isDeleted=TRUE))";
                    break;
                case AvailableFilters.Computers_Servers:
                    query = "(&(objectCategory=computer)(operatingSystem=*Server*))";
                    break;
                case AvailableFilters.Computers_Workstations:
                    query = "(&(objectCategory=computer)(!(operatingSystem=*Server*)))";
                    break;
            }
            return query;
        }

        /// <summary>
        /// Counts by enumerating every result, asking only for the name attribute and only property
        /// names, to keep each page small. Any exception is caught and the count reached so far is
        /// returned, so a search that fails before its first result reports 0.
        /// </summary>
        public static int GetObjectsCount(DirectoryEntry entry, string query)
        {
            int count = 0;
            try
            {
                using (DirectorySearcher searcher = new DirectorySearcher(entry, query, new string[] { "name" }))
                {
                    // A nonzero page size makes the search paged, so results past the server's
                    // per-query limit are still returned; 2,500 matches arrive as three pages of
                    // up to 1000.
                    searcher.PageSize = 1000;
                    searcher.CacheResults = false;
                    searcher.PropertyNamesOnly = true;
                    // Queries that ask for deleted objects have the searcher passed through
                    // ADReportUtil.ShowDeleted before FindAll runs.
                    if (query.IndexOf("(isDeleted=TRUE)", StringComparison.OrdinalIgnoreCase) >= 0)
                        ADReportUtil.ShowDeleted(searcher);
                    using (SearchResultCollection results = searcher.FindAll())
                    {
                        foreach (SearchResult result in results)
                        {
                            count++;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return count;
        }
    }
}
