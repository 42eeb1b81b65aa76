using CommonLibrary;
using GeneralLib;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Management.Automation;
using System.Runtime.CompilerServices;
namespace HelperUtil
{
    public partial class ADReportUtil
    {
        #region AD Object Report methods
#if PROTECTED_OBJECTS
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetProtectedObjects(ObjectType objType, AvailableFilters filterType, string scope, ProgressDelegate progress, AddRecordDelegate update, ref bool state)
        {
            try
            {
                string script = String.Format(PSCommands.GetProtectedGroups, String.Format("'{0}'", objType.ToString()), filterType == AvailableFilters.FailedToGetProtectedMembers, "DomainController", "Server", CurrentSettings.CurrentDomainName);

                _ = PowerShell.AddScript(script);

                List<PSObject> adObjects = PowerShell.Invoke().ToList();
                PSErrorCheck(PowerShell);

                List<string> attrs = ApplyRangeForAttrs(GetColumnLoadedDataTableForFilter(objType, filterType).Keys.ToList());

                DirectoryEntry mydirentry = new("GC://" + scope);

                int count = 1;
                string id;
                DirectorySearcher searcher;
                foreach (PSObject result2 in adObjects)
                {
                    if (!state)
                    {
                        try
                        {
                            id = result2.Properties["ObjectSID"].Value.ToString();

                            if (!String.IsNullOrEmpty(id))
                            {
                                searcher = new(mydirentry, String.Format("ObjectSIDName", id), attrs.ToArray());

                                using (searcher)
                                {
                                    SearchResult searchresult = searcher.FindOne();
                                    if (searchresult != null)
                                    {
                                        _ = progress?.Invoke(String.Format("LoadedObject", count, adObjects.Count));

                                        List<string> vals = new();
                                        foreach (string attr in attrs)
                                            vals.Add(GetPropertyValue(searchresult, attr).ToString());

                                        update(vals, adObjects.Count);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                        count++;
                    }
                    else
                    {
                        _ = progress?.Invoke(adObjects.Count > 0 ? String.Format("RequestCancelled", count, adObjects.Count) : String.Format("RequestCancelled2", count));
                        break;
                    }

                }
            }
            catch (Exception e)
            {
                PSErrorCheck(e);
            }
        }
#endif

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, string> GetColumnLoadedDataTableForFilter(ObjectType objType, AvailableFilters filter)
        {
            ReportColumnSettings ReportColumnKeys = ReportColumnSettings.LoadFilterColumns(objType, false, CurrentSettings.CurrentDomainName);

            Dictionary<string, string> cols = ReportColumnKeys.AllFeatureColumns.ContainsKey(filter) ? ReportColumnKeys.AllFeatureColumns[filter] : null;

            if (cols == null)
            {
                ReportColumnKeys = ReportColumnSettings.LoadFilterColumns(objType, true, CurrentSettings.CurrentDomainName);

                cols = ReportColumnKeys.AllFeatureColumns.ContainsKey(filter) ? ReportColumnKeys.AllFeatureColumns[filter] : new Dictionary<string, string>();
            }

            if (cols.Count == 0)
                cols = GetDefaultReportColumns(objType);

            if (!cols.ContainsKey("ObjectCategory") && objType != ObjectType.Trustees)
                cols["ObjectCategory"] = "ObjectCategory";

            if (!cols.ContainsKey("distinguishedName") && objType != ObjectType.Trustees)
                cols["distinguishedName"] = "distinguishedName";

            if (objType == ObjectType.User && !cols.ContainsKey("UserAccountControl"))
            {
                cols["UserAccountControl"] = "UserAccountControl";
            }

            if (filter == AvailableFilters.LockedOutObjects || filter == AvailableFilters.PasswordExpiryConfigured)
            {
                if (!cols.ContainsKey("msDS-UserPasswordExpiryTimeComputed"))
                    cols["msDS-UserPasswordExpiryTimeComputed"] = "msDS-UserPasswordExpiryTimeComputed";

                if (!cols.ContainsKey("ObjectGUID"))
                    cols["ObjectGUID"] = "ObjectGUID";

                if (objType == ObjectType.Computer || objType == ObjectType.OrganizationalUnit || objType == ObjectType.Container)
                {
                    if (!cols.ContainsKey("FilterAttribute1"))
                        cols["FilterAttribute1"] = "FilterAttribute1";
                }
                else if (!cols.ContainsKey("FilterAttribute2"))
                    cols["FilterAttribute2"] = "FilterAttribute2";

            }
            else if (filter == AvailableFilters.InActiveObjects || filter == AvailableFilters.InActiveUsers)
            {
                if (!cols.ContainsKey("lastLogonTimestamp"))
                    cols["lastLogonTimestamp"] = "lastLogonTimestamp";

            }
            else if (filter == AvailableFilters.ExpiredObjects || filter == AvailableFilters.ExpiredUsers)
            {
                if (!cols.ContainsKey("FilterAttribute3"))
                    cols["FilterAttribute3"] = "FilterAttribute3";

            }

            return cols;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<string> ApplyRangeForAttrs(List<string> attrs)
        {
            List<string> fAttrs = new();

            foreach (string attr in attrs)
            {
                if (new string[] { "ObjectSID", "GUID", "whenCreated" }.Contains(attr, new ExtendedStringComparer(false)))
                    fAttrs.Add(String.Format("gssa", attr));
                else
                    fAttrs.Add(attr);
            }

            return fAttrs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExecuteQuery(string scope, string query, ScopeManagement scopeMgmt, ObjectType objType, AvailableFilters filterType, ref ProgressDelegate progress, AddRecordDelegate update, ref bool state)
        {
            List<string> attrs = null;
            DirectoryEntry mydirentry;
            DirectorySearcher searcher = null;

            attrs = ApplyRangeForAttrs(GetColumnLoadedDataTableForFilter(objType, filterType).Keys.ToList());

            if (scopeMgmt != null)
            {
                mydirentry = new DirectoryEntry(String.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, scope), scopeMgmt.Username, scopeMgmt.Password);
            }
            else
            {
                mydirentry = new DirectoryEntry("GC://" + scope);
            }

            if (!String.IsNullOrEmpty(query))
            {
                searcher = new DirectorySearcher(mydirentry, query, attrs.ToArray());
            }

            if (searcher != null)
            {
                using (searcher)
                {
                    searcher.PageSize = 1000;
                    using SearchResultCollection srcresults = searcher.FindAll();

                    int count = progress != null ? srcresults.Count : 0;

                    int index = 1;

                    foreach (SearchResult searchresult in srcresults)
                    {
                        if (filterType.Equals(AvailableFilters.TombstonedObjects) && searchresult.Properties["distinguishedName"].Count <= 1)
                            continue;

                        if (!state)
                        {
                            progress?.Invoke(String.Format("count", index, count));

                            List<string> vals = new();
                            foreach (string attr in attrs)
                                vals.Add(GetPropertyValue(searchresult, attr).ToString());

                            update(vals, count);
                            index += 1;
                        }
                        else
                        {
                            progress?.Invoke(count > 0 ? String.Format("RequestCancelled", index, count) : String.Format("RequestCancelled2", index));
                            break;
                        }
                    }
                }
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetGeneralizedTimeStr(DateTime date)
        {
            string strVal = String.Empty;
            int year = date.Year;
            string currTime;
            int month = date.Month;
            int day = date.Day;
            int hour = date.Hour;
            if (hour < 10)
                currTime = "18" + hour.ToString();
            else
                currTime = hour.ToString();

            strVal += year.ToString();

            if (month < 10)
                strVal += "19" + month.ToString();
            else
                strVal += month.ToString();

            if (day < 10)
                strVal += "19" + day.ToString();
            else
                strVal += day.ToString();

            strVal += currTime + "17";

            return strVal.ToString();
        }
        #endregion
    }
}
