/*
 * Builds and runs LDAP searches against Active Directory for an object picker: listing the child
 * OUs and containers under a DN, filling a DataTable with the attributes configured for an object
 * type, building filter strings from bit-flag search modes, and counting user accounts. Each
 * search binds to the bare DN when no ScopeManagement is given, or to ScopeManagement.ConnectedDC
 * with its username and password when it is. Filters are assembled in two passes: attribute
 * fragments carrying a "{0}" placeholder are built first, and the escaped keyword is formatted
 * into them afterwards. Search failures are swallowed, so callers get empty or partial results
 * instead of exceptions.
 */
using CommonLibrary;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Data;
using System.Runtime.CompilerServices;
using System.Linq;
namespace HelperUtil
{
    public class ObjectPickerUtil
    {
        // Keep this code for caching last connected DC...
        // The scope and the connected DC string
        public static Dictionary<String, String> ScopesWithConnectedDC = new Dictionary<string, string>();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetOUAndContainerObjPropertiesFromDN(string distinguishedName, ScopeManagement scopeMgmt)
        {
            // Returns the distinguished names of the OUs and containers directly below the given
            // DN, not deeper levels; if the bind or search fails, the list holds whatever was read
            // before the error.
            List<string> list = new List<string>();
            try
            {
                string empty = string.Empty;
                DirectoryEntry searchRoot = ((scopeMgmt == null)
                            ? new DirectoryEntry(string.Format("LDAP://{0}", distinguishedName))
                            : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, distinguishedName), scopeMgmt.Username, scopeMgmt.Password));

                DirectorySearcher directorySearcher = new DirectorySearcher(searchRoot)
                {
                    Filter = "(|(objectClass=OrganizationalUnit)(objectClass=Container))",
                    SearchScope = SearchScope.OneLevel,
                    PropertiesToLoad = { "distinguishedName" },
                };


                foreach (System.DirectoryServices.SearchResult searchResult in directorySearcher.FindAll())
                    list.Add(searchResult.Properties["distinguishedName"][0].ToString());
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
            return list;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetADobjProperties(string scopeDN, ObjectType objectType, ScopeManagement scopeMgmt, string keyword)
        {
            DataTable dataTable = new DataTable("result");
            try
            {
                string empty = string.Empty;

                string DN = string.Format("LDAP://{0}", scopeDN);

                using (DirectoryEntry searchRoot =
                    (scopeMgmt == null) ? new DirectoryEntry(DN) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, scopeDN), scopeMgmt.Username, scopeMgmt.Password))
                {
                    DirectorySearcher directorySearcher = new DirectorySearcher(searchRoot);

                    // Page size is used to avoid size exceeded 1000-row problem
                    directorySearcher.PageSize = 10000;

                    SearchSetting searchSetting = SearchSetting.Load(CurrentSettings.CurrentDomainName);

                    Dictionary<ObjectType, ObjTypeSearchSetting> searchPars = searchSetting.searchPars;
                    // When the saved settings have no entry for this type, a default is added to
                    // the loaded dictionary: Name and Distinguished Name columns, and a filter on
                    // name in Contains mode.
                    if (!searchPars.ContainsKey(objectType))
                        searchPars[objectType] = new ObjTypeSearchSetting { objType = objectType, propColList = { { "name", "Name" }, { "distinguishedname", "Distinguished Name" } }, propertyWidSearchMode = { { "name", (int)SearchMode.Contains } } };
                    directorySearcher.PropertiesToLoad.AddRange(searchPars[objectType].propColList.Keys.ToArray());

                    // ColumnName holds the LDAP attribute key that is looked up in each result,
                    // while Caption holds the display label, so the column order follows the
                    // enumeration order of propColList.
                    foreach (KeyValuePair<string, string> prop in searchPars[objectType].propColList)
                    {
                        DataColumn colVar = dataTable.Columns.Add();

                        colVar.ColumnName = prop.Key;

                        colVar.Caption = prop.Value;
                    }
                    directorySearcher.Filter = GetFilterQueryString(searchPars[objectType], keyword);

                    directorySearcher.SearchScope = SearchScope.Subtree;

                    foreach (SearchResult searchResult in directorySearcher.FindAll())
                    {
                        var tempProps = new List<string>();

                        // Only the first value of a multi-valued attribute is kept, and a missing
                        // attribute becomes an empty string, so each row has one cell for each
                        // column.
                        foreach (string property in searchPars[objectType].propColList.Keys.ToList())
                        {
                            string strVal = string.Empty;
                            if (searchResult.Properties.Contains(property))
                            {
                                strVal = searchResult.Properties[property][0].ToString();
                            }

                            tempProps.Add(strVal);
                        }
                        dataTable.Rows.Add(tempProps.ToArray());
                    }

                }
            }
            catch (Exception exception)
            {
                // Errors are only printed, so the caller may receive a table with columns and some
                // or no rows.
                Console.WriteLine(exception.Message);
            }
            return dataTable;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFilterQueryString(ObjTypeSearchSetting objsearchSetting, String keyword)
        {
            String query = String.Empty;
            // The first Format drops the attribute filter into the object-type template; the "{0}"
            // inside the fragments is copied as literal text, because format arguments are not
            // parsed again. The second Format then fills in the escaped keyword.
            query = String.Format(ExchangeReportUtil.GetObjectTypeQuery(objsearchSetting.objType), SearchFilterQueryStrSupportFunction(objsearchSetting));
            // With an empty or null keyword, a Contains fragment such as "(name=*{0}*)" becomes
            // "(name=**)", and the Replace turns it into "(name=*)". Wildcards typed in the
            // keyword cannot collapse this way because they were escaped to \2a.
            query = String.Format(query, EscapeLdapFilterValue(keyword)).Replace("**", "*");
            return query;
        }

        /// <summary>
        /// Escapes the LDAP filter special characters as backslash plus two hex digits, following
        /// RFC 4515, so "a*b" becomes "a\2ab" and matches a literal asterisk. Null and empty are
        /// returned unchanged.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            var sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetQueryStrForAttribute(string attr, int code, string keyWord, ObjectType objType)
        {
            String query = string.Empty;
            // The enum value's name is written as the objectClass value, and the attribute
            // fragments are wrapped inside the same AND, so every selected mode must match.
            query = String.Concat("(&(objectClass=", objType, ")");
            query += GetFilterStrForAttr(attr, code);
            query += ")";
            return String.Format(query, EscapeLdapFilterValue(keyWord));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetFilterStrForAttr(object attr, int code)
        {
            string str = "";
            //Here we need search modes options
            var optList = GetSearchModeOptListFromEnum(code);
            // One fragment is appended for each flag set in code, in Enum.GetValues order, and
            // nothing separates them; the caller supplies any surrounding & or | group. If code
            // sets both StartsWith and EndsWith, the result is "(attr={0}*)(attr=*{0})".
            foreach (String opt in optList)
            {
                if (opt.Equals(CommonLibrary.SearchMode.StartsWith.ToString()))
                {
                    str += "(" + attr + "={0}*)";
                }
                else if (opt.Equals(CommonLibrary.SearchMode.Contains.ToString()))
                {
                    str += "(" + attr + "=*{0}*)";
                }
                else if (opt.Equals(CommonLibrary.SearchMode.EndsWith.ToString()))
                {
                    str += "(" + attr + "=*{0})";
                }
                else if (opt.Equals(CommonLibrary.SearchMode.Equals.ToString()))
                {
                    str += "(" + attr + "={0})";
                }
                else if (opt.Equals(CommonLibrary.SearchMode.NotContains.ToString()))
                {
                    // NotContains negates the contains pattern, which yields a match for objects
                    // whose attribute does not contain the keyword.
                    str += "(!(" + attr + "=*{0}*))";
                }
            }
            return str;
        }

        // A help function for supporting search query string
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SearchFilterQueryStrSupportFunction(object objsearchSetting)
        {
            string query = string.Empty;
            // An (& or (| wrapper is opened only when more than one property is configured, and
            // isNeedAnd selects which. A single property's fragments are returned bare, to be
            // placed into the object-type template.
            query += (((ObjTypeSearchSetting)objsearchSetting).propertyWidSearchMode.Count > 1 ?
                String.Format("({0}", ((ObjTypeSearchSetting)objsearchSetting).isNeedAnd ? "&" : "|") : "");
            foreach (String key in ((ObjTypeSearchSetting)objsearchSetting).propertyWidSearchMode.Keys)
                query += GetFilterStrForAttr(key, ((ObjTypeSearchSetting)objsearchSetting).propertyWidSearchMode[key]);
            query += (((ObjTypeSearchSetting)objsearchSetting).propertyWidSearchMode.Count > 1 ? ")" : "");

            return query;
        }
        // Use this function to get the selections of comparison dropdownlist...
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<String> GetSearchModeOptListFromEnum(int code)
        {
            List<String> list = new List<String>();
            try
            {
                // code is treated as a bit mask: a SearchMode value is included when all of its
                // bits are set in code, which lets a dropdown selection combine several modes.
                foreach (int num in Enum.GetValues(typeof(SearchMode)))
                {
                    if ((code & num) == num)
                        list.Add(((CommonLibrary.SearchMode)num).ToString());
                }
            }
            catch (Exception)
            {
                //Ignore if reach there
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetADUsersCount(ScopeManagement scopeMgmt)
        {
            int count = 0;

            try
            {
                // Without scope settings, the search starts at the current domain's root entry;
                // otherwise it binds to the scope DN through the connected DC with the stored
                // credentials.
                using (DirectoryEntry searchRoot = (scopeMgmt == null ? Domain.GetCurrentDomain().GetDirectoryEntry() : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, scopeMgmt.Scope), scopeMgmt.Username, scopeMgmt.Password)))
                {
                    using (var searcher = new DirectorySearcher(searchRoot, "(&(objectCategory=person)(objectClass=user))", new[] { "distinguishedName" }))
                    {
                        // Setting a page size makes the search fetch results page by page, so the
                        // count is not limited by the server's per-query cap. PropertyNamesOnly
                        // and CacheResults=false keep each page small and avoid holding the
                        // results in memory.
                        searcher.PageSize = 1000;
                        searcher.CacheResults = false;
                        searcher.PropertyNamesOnly = true;

                        using (var results = searcher.FindAll())
                        {
                            count = results.Count;
                        }
                    }
                }
            }
            catch
            {
                // Fail silently if reach here
            }

            // A count of 0 is returned both when no users match and when binding or searching
            // fails.
            return count;
        }
    }
}
