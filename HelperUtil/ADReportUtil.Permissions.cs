/*
 * Reads access-control rules from Active Directory objects, NTFS folders and network shares and
 * turns them into report rows. GetNonInheritableObjects pages through every object under a
 * directory scope. For each object whose security descriptor holds no inherited rule, it builds a
 * row of report values and passes it to the update callback. The three DataTable methods each read
 * one target's rules, convert every rule through a matching helper, and add one row per rule. When
 * a ScopeManagement is given, directory binds go through its connected DC with its credentials,
 * and folder paths are rewritten to an administrative share on the named server.
 */
using CommonLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;

namespace HelperUtil
{
    public partial class ADReportUtil
    {
        #region Public Methods
        /// <summary>
        /// The state flag is checked before each search result and each rule, so a caller that sets
        /// it true ends the scan at once; progress is invoked only at that point, with the current
        /// row count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetNonInheritableObjects(string scopeDn, ObjectType objType, AvailableFilters filterType, ScopeManagement scopeMgmt, ref ProgressDelegate progress, AddRecordDelegate update, ref bool state)
        {
            List<string> showableAttributes = default;
            int rowCount = 1;
            // The key order of this dictionary fixes the column order, and every row built below
            // follows the same order.
            showableAttributes = GetColumnLoadedDataTableForFilter(objType, filterType).Keys.ToList();
            DirectoryEntry de;
            if (scopeMgmt != null)
            {
                // Without a scope, the bind is serverless and uses the current process
                // credentials.
                de = new DirectoryEntry($"LDAP://{scopeMgmt.ConnectedDC}/{scopeDn}", scopeMgmt.Username, scopeMgmt.Password);
            }
            else
            {
                de = new DirectoryEntry($"LDAP://{scopeDn}");
            }
            using (de)
            {
                using (var searcher = new DirectorySearcher(de))
                {
                    // Setting a page size makes FindAll use paged searching, so results beyond the
                    // server's per-query limit are still returned.
                    searcher.PageSize = 10000;
                    foreach (SearchResult r in searcher.FindAll())
                    {
                        if (state)
                        {
                            if (progress != null)
                                progress.Invoke("Processing object " + rowCount);
                            return;
                        }
                        var valFound = false;
                        // GetDirectoryEntry opens a separate entry for each result to read its
                        // security descriptor.
                        var sd = r.GetDirectoryEntry().ObjectSecurity;
                        // Explicit and inherited rules are both requested and resolved to account
                        // names; the loop only needs to know whether any inherited rule exists.
                        var inheritedRulesCollection = sd.GetAccessRules(true, true, typeof(NTAccount));
                        foreach (ActiveDirectoryAccessRule accessRule in inheritedRulesCollection)
                        {
                            if (state)
                            {
                                if (progress != null)
                                    progress.Invoke("Canceling..." + rowCount);
                                return;
                            }
                            if (accessRule.IsInherited)
                            {
                                valFound = true;
                                // One inherited rule is enough to exclude the object, so the check
                                // stops at the first.
                                break;
                            }
                        }

                        if (!valFound)
                        {
                            var rowData = new List<string>();
                            foreach (string attrib in showableAttributes)
                                rowData.Add(GetReportValue(r, attrib));
                            update.Invoke(rowData, -1);
                            // rowCount starts at 1, so after three rows are sent it is 4 and a
                            // cancel reports "Processing object 4".
                            rowCount += 1;
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetObjectPermissions(string dn, ScopeManagement scopeMgmt)
        {
            var Permissions = new DataTable();
            Permissions.Columns.Add("Identity Reference");
            Permissions.Columns.Add("Access Type");
            Permissions.Columns.Add("Object Rights");
            Permissions.Columns.Add("Applies To");
            Permissions.Columns.Add("Inherited");
            DirectoryEntry ent;    // entry for LDAP
            if (scopeMgmt != null)
            {
                ent = new DirectoryEntry($"LDAP://{scopeMgmt.ConnectedDC}/{dn}", scopeMgmt.Username, scopeMgmt.Password);
            }
            else
            {
                ent = new DirectoryEntry($"LDAP://{dn}");
            }
            using (ent)
            {
                try
                {
                    // The catch below discards any failure. A failed bind yields an empty table
                    // with only its columns, and a failure midway returns the rows added so far.
                    foreach (ActiveDirectoryAccessRule ar in ent.ObjectSecurity.GetAccessRules(true, true, typeof(NTAccount)))
                    {
                        Permission p;
                        p = GetPermissionList(ar, scopeMgmt);
                        Permissions.Rows.Add(p.Name, p.AccessCtrlType, p.ActiveDirectoryRights, p.ApplyTo, p.Inherited);
                    }
                }
                catch (Exception)
                {
                }
            }
            return Permissions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetNTFSPermissions(string path, string serverName, ScopeManagement scopeMgmt)
        {
            var Permissions = new DataTable();
            Permissions.Columns.Add("Identity Reference");
            Permissions.Columns.Add("Access Type");
            Permissions.Columns.Add("File Rights");
            Permissions.Columns.Add("Applies To");
            Permissions.Columns.Add("Inherited");
            DirectorySecurity dirSec;         // directory security obj
            if (scopeMgmt != null)
            {
                // For example, C:\Data on server FS1 becomes \\FS1\C$\Data.
                path = $@"\\{serverName}\{path.Replace(":", "$")}";
            }

            // This call is not wrapped in a try, so access or path errors reach the caller, unlike
            // in GetObjectPermissions.
            dirSec = Directory.GetAccessControl(path);
            AuthorizationRuleCollection rules;       // collection of permissions
            rules = dirSec.GetAccessRules(true, true, typeof(NTAccount));
            foreach (FileSystemAccessRule ar in rules)
            {
                var perm = GetFilePermissionList(ar, scopeMgmt);
                // A rule is left out when the string form of its rights is found in
                // ExcludeFilesystemPermissions.
                if (FileEntry.ExcludeFilesystemPermissions.IndexOf(perm.FileRights.ToString()) < 0)
                    Permissions.Rows.Add(perm.Name, perm.AccessCtrlType, perm.FileRights, perm.ApplyTo, perm.Inherited);
            }
            return Permissions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetSharePermissions(string shareName, string compName, ScopeManagement scope)
        {
            // Unlike the other two tables, this one has no Inherited column.
            var Permissions = new DataTable();
            Permissions.Columns.Add("Identity Reference");
            Permissions.Columns.Add("Access Type");
            Permissions.Columns.Add("File Rights");
            Permissions.Columns.Add("Applies To");
            IntPtr pBuf, pSD;
            bool bDaclPresent, bDaclDefault;
            SharePermissionUtil.ACL_SIZE_INFORMATION ACL_INFO;
            pBuf = IntPtr.Zero;
            var res = 0;
            ASNNetShareAccess shareAccess = null;
            if (scope != null)
            {
                // shareAccess is created before the query and disposed at the end whether or not
                // the query succeeds; both branches issue the same NetShareGetInfo call.
                shareAccess = new ASNNetShareAccess(compName, scope.Username, scope.Password);
                // Level 502 returns a SHARE_INFO_502 structure, which carries the share's security
                // descriptor.
                res = SharePermissionUtil.NetShareGetInfo(compName, shareName, 502, out pBuf);
            }
            else
            {
                res = SharePermissionUtil.NetShareGetInfo(compName, shareName, 502, out pBuf);
            }
            // A nonzero result means the query failed, and the table is returned with columns but
            // no rows.
            if (res == 0)
            {
                SharePermissionUtil.SHARE_INFO_502 shinfo_502 = (SharePermissionUtil.SHARE_INFO_502)Marshal.PtrToStructure(pBuf, typeof(SharePermissionUtil.SHARE_INFO_502));
                pSD = IntPtr.Zero;
                // pSD points into the descriptor held in pBuf, so it must not be used after pBuf
                // is freed below.
                SharePermissionUtil.GetSecurityDescriptorDacl(shinfo_502.shi502_security_descriptor, out bDaclPresent, ref pSD, out bDaclDefault);
                if (bDaclPresent)
                {
                    ACL_INFO = default(SharePermissionUtil.ACL_SIZE_INFORMATION);
                    // Only the ACE count is read from this size information, to bound the loop.
                    SharePermissionUtil.GetAclInformation(pSD, ref ACL_INFO, (uint)Marshal.SizeOf(typeof(SharePermissionUtil.ACL_SIZE_INFORMATION)), SharePermissionUtil.ACL_INFORMATION_CLASS.AclSizeInformation);
                    int i = 0;
                    while (i < ACL_INFO.AceCount)
                    {
                        // i runs from 0 to AceCount minus 1; for example, three ACEs give indexes
                        // 0, 1 and 2.
                        var perm = GetSharePermissionList(pSD, i, scope);
                        Permissions.Rows.Add(perm.Name, perm.AccessCtrlType, perm.FileRights, perm.ApplyTo);
                        i += 1;
                    }
                }
                // The buffer from NetShareGetInfo is freed only on the success path, after every
                // ACE has been read.
                res = SharePermissionUtil.NetApiBufferFree(pBuf);
            }
            try
            {
                // Errors from Dispose are swallowed so the collected table is still returned.
                if (shareAccess != null)
                    shareAccess.Dispose();
            }
            catch
            {
            }

            return Permissions;
        }
        #endregion
    }
}
