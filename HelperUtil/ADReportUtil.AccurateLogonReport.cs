/*
 * Searches each domain named in the argument list with an LDAP filter built from the filter type
 * and an age in days, and merges the results into one table keyed on account name. Each domain
 * adds its own column holding the distinguished name found there. When at most one domain search
 * completes, every merged row is passed to the update delegate. Otherwise each row is reduced to
 * its latest parsed date and reported only when the filter type or the row's domain columns allow
 * it. The ref state flag is polled so the caller can stop the run early, and exceptions are caught
 * without being reported to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Data;
using System.Globalization;

// For AD
using System.DirectoryServices;
using System.Security.Principal;
using System.Security.AccessControl;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices.Protocols;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using AD_Report;

// My own library
using CommonLibrary;
using GeneralLib;

namespace HelperUtil {
    public partial class ADReportUtil {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExecuteAccurateLogonReport(CommonLibrary.ObjectType objType, CommonLibrary.AvailableFilters filterType,
            string scope, Object args, ScopeManagement scopeMgmt, ProgressDelegate progress, AddRecordDelegate update, ref Boolean state)
        {

            string filter = string.Empty;
            Object[] myargs = (Object[])args;
            // The args value must be an Object[] with a boxed Int32 age in days at index 0 and a
            // list of domain names at index 1. With an age of 90, dateBefore is 90 days before
            // now.
            Int32 filterAge = (Int32)myargs[0];
            DateTime var_now = DateTime.Now;
            DateTime dateBefore = var_now.AddDays(-filterAge);
            // The upper bound for pwdlastset is one day after the current time.
            DateTime dateAfter = DateTime.Now.AddDays(1);
            List<String> attrsToLoad = myargs[1] as List<string>;

            List<String> colLoaded = GetColumnLoadedDataTableForFilter(objType, filterType).Keys.ToList(); // these attributes need cross-compute
            List<String> finalAttrs = ApplyRangeForAttrs(colLoaded);   // these attributes need apply LDAP range

            // Any other filter type leaves the filter as an empty string.
            switch (filterType)
            {
                case AvailableFilters.UnreliableLogonSource:
                    // ToFileTime converts to 100-nanosecond intervals since 1601 UTC, the
                    // large-integer form that lastLogonTimestamp and pwdlastset use.
                    filter = string.Format("(&(objectClass={0})(lastLogonTimestamp<={1}){2})",
                                    objType.ToString(),
                                    dateBefore.ToFileTime(),
                                    GetLdapFilter(filterType)
                              );
                    break;
                case AvailableFilters.AbsenteeSinceCreation:
                    filter = string.Format("(&(objectClass={0})(msDS-LogonCount<=0)(pwdlastset>={1})(pwdlastset<={2}){3})",
                                    objType.ToString(),
                                    dateBefore.ToFileTime(),
                                    dateAfter.ToFileTime(),
                                    GetLdapFilter(filterType)
                              );
                    break;
                default:
                    break;
            }

            DataTable dataTable = new DataTable();
            int total = 0;

            // An exception outside the per-domain handling ends the method without notifying the
            // caller.
            try
            {
                foreach (String domain in attrsToLoad)
                {
                    // A domain whose search throws is skipped and is not counted in total.
                    try
                    {
                        DataTable partTable = new DataTable();
                        foreach (String attr in finalAttrs)
                        {
                            partTable.Columns.Add(attr);
                        }
                        // The domain name is also the column name, so after merging each domain
                        // has its own column in the shared table.
                        partTable.Columns.Add(domain);
                        // The account-name key lets Merge combine rows for the same account coming
                        // from different domains, so finalAttrs must include that column.
                        partTable.PrimaryKey = new DataColumn[] { partTable.Columns[IdentityManagement.ACCOUNT_NAME] };
                        if (progress != null)
                        {
                            progress(String.Format(Constants.STEP_POPULATE_DATA_FROM_SERVER, domain, DateTime.Now));
                        }

                        String searchScope = String.Format("{1}://{0}", domain, scope);
                        // With no scope management object the entry binds with the current process
                        // credentials.
                        DirectoryEntry searchRoot = scopeMgmt == null ? new DirectoryEntry(searchScope) : new DirectoryEntry(searchScope, scopeMgmt.Username, scopeMgmt.Password);
                        DirectorySearcher searcher = new DirectorySearcher(searchRoot, filter, finalAttrs.ToArray()); // filter target

                        try
                        {
                            // A non-zero page size makes FindAll request paged results.
                            searcher.PageSize = 1000;
                            foreach (SearchResult result in searcher.FindAll())
                            {
                                // terminate now
                                if (state == true)
                                {
                                    if (progress != null)
                                    {
                                        progress(String.Format(Constants.STEP_TERMINATING, domain));
                                    }

                                    return;
                                }
                                List<object> partValues = new List<object>();
                                foreach (String attr in finalAttrs)
                                {
                                    // Values are added in finalAttrs order so the row array lines
                                    // up with the columns created above.
                                    partValues.Add(DLUTIL.GetDirectoryEntryAttribute(result, attr));
                                }

                                // distinguished name, or the placeholder when it is empty
                                object dn = DLUTIL.GetDirectoryEntryAttribute(result, Constants.DistinguishedName);
                                if (dn != null && String.IsNullOrEmpty(dn.ToString()))
                                {
                                    dn = Constants.GWN;
                                }
                                // The distinguished name lands in the domain column, which is
                                // always the last column of the part table.
                                partValues.Add(dn);

                                partTable.Rows.Add(partValues.ToArray());

                            }
                        }
                        finally
                        {
                            if (searcher != null)
                            {
                                searcher.Dispose();
                            } 
                        }

                        searchRoot.Dispose();
                        // Columns that are new to the shared table are added by the merge, and
                        // rows whose key is already present are updated.
                        dataTable.Merge(partTable);
                        total++;
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // then combine into one
                if (total <= 1)
                {
                    // The index counts from 1 so the progress text reads as a position out of the
                    // total row count.
                    int index = 1;
                    foreach (DataRow row in dataTable.Rows)
                    {
                        List<String> toDone = new List<string>();
                        Object[] items = row.ItemArray;
                        for (int i = 0; i < items.Length; i++)
                        {
                            toDone.Add(items[i].ToString());
                        }

                        if (progress != null)
                        {
                            progress(String.Format("{0} done at {1} ({2}/{3})",
                                        row[IdentityManagement.ACCOUNT_NAME].ToString(),
                                        DateTime.Now,
                                        index,
                                        dataTable.Rows.Count));
                        }

                        // Each row is passed as strings together with the full row count.
                        update(toDone, dataTable.Rows.Count);
                        index++;
                    }
                }
                else
                {
                    int index = 1;
                    foreach (DataRow row in dataTable.Rows)
                    {
                        List<DateTime> itemAttrs = new List<DateTime>();
                        // terminate now
                        if (state == true)
                        {
                            if (progress != null)
                            {
                                progress(String.Format(Constants.STEP_TERMINATING, index));
                            }

                            return;
                        }
                        bool match2 = false;
                        if (progress != null)
                        {
                            progress(String.Format(Constants.STEP_ANALYZING_DATA, row[IdentityManagement.ACCOUNT_NAME].ToString()));
                        }

                        // collect the date values and note whether any attribute is empty
                        foreach (String attr in attrsToLoad)
                        {
                            // Missing cells in a DataRow hold DBNull rather than null, so their
                            // text is empty and fails the date parse.
                            Object value = row[attr] ?? Constants.GWN;
                            DateTime itemVal;
                            // Only values that parse as dates under the current culture are
                            // collected. Other values are ignored here but still go through the
                            // empty check below.
                            if (DateTime.TryParse(value.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out itemVal))
                            {
                                itemAttrs.Add(itemVal);
                            }

                            if (!match2)
                            {
                                // Once set this stays true, and an account absent from any domain
                                // has an empty cell there, which sets it.
                                match2 = String.IsNullOrEmpty((row[attr] ?? String.Empty).ToString());
                            }
                        }

                        bool match = false;
                        // For AbsenteeSinceCreation every row is reported whether or not a domain
                        // column is empty. For other filters a row is reported only when no domain
                        // column is empty.
                        if (filterType == AvailableFilters.AbsenteeSinceCreation)
                        {
                            match = true;
                            // If two values parsed as dates, the later one is written as text; if
                            // none parsed, the placeholder constant is written.
                            row[IdentityManagement.BAD_PWD_COUNT] = itemAttrs.Count() > 0 ? System.Linq.Enumerable.Max(itemAttrs).ToString() : Constants.GWN;
                        }
                        else if (match2 == false)
                        {
                            match = true;
                            row[IdentityManagement.BAD_PWD_COUNT] = itemAttrs.Count() > 0 ? System.Linq.Enumerable.Max(itemAttrs).ToString() : Constants.GWN;
                        }

                        if (match)
                        {
                            //we need to update to caller
                            List<String> toDone = new List<string>();
                            foreach (Object p in row.ItemArray)
                            {
                                toDone.Add(p.ToString());
                            }

                            if (progress != null)
                            {
                                progress(String.Format(Constants.STEP_LEAVE_DONE_ONE, row[IdentityManagement.ACCOUNT_NAME].ToString()));
                            }

                            // -1 is passed instead of a total because the number of reported rows
                            // is not known in advance.
                            update(toDone, -1);
                            // The index advances only for reported rows and starts at 1, so after
                            // three reported rows the total message receives 4.
                            index++;
                        }
                    }

                    if (progress != null)
                    {
                        progress(String.Format(Constants.STEP_TOTAL, index));
                    }
                }
            }
            catch (Exception ex)
            {
                // nothing raise and stop execution
            }

            return;
        }
    }
}
