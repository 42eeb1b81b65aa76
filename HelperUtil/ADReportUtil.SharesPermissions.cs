/*
 * Lists the file shares on a computer, and every folder beneath them, where an access rule names
 * one of the SIDs returned for the input object's memberships, and passes each match to the update
 * callback as a seven-field record. GetComputerSharesPermissions resolves the computer name,
 * enumerates shares through the WinNT LanmanServer container, then checks the share root and each
 * nested folder. With scopeMgmt set, paths are rewritten to UNC admin shares for access and mapped
 * back to local form for the report. GetFileSystemRightsList turns a rights mask into readable
 * names.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices.ActiveDirectory;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using CommonLibrary;
using GeneralLib;
using System.Runtime.CompilerServices;

namespace HelperUtil
{
    public partial class ADReportUtil
    {
        /// <summary>
        /// args must be an object array holding the input object, the computer reference and a
        /// bool; when that bool is true, only rules granting exactly FullControl count as a match.
        /// Setting state to true stops the scan at the next rule or folder check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetComputerSharesPermissions(object args, ObjectType objType, ScopeManagement scopeMgmt, ref ProgressDelegate progress, AddRecordDelegate update, ref bool state)
        {
            object[] argArray;
            string input;
            string net1Grp;

            argArray = args as object[];
            input = argArray[0].ToString();
            net1Grp = argArray[1].ToString();

            bool opt = (bool)argArray[2];

            try
            {
                // If the lookup or attribute read fails, the empty catch keeps net1Grp as the raw
                // second argument, so later steps still get a name to work with.
                var domEntry = scopeMgmt == null ? new DirectoryEntry(Constants.LdapPrefix + argArray[1]) : new DirectoryEntry(Constants.LdapPrefixScope+scopeMgmt.ConnectedDC+Constants.SlashSeparator+argArray[1], scopeMgmt.Username, scopeMgmt.Password);

                net1Grp = domEntry.Properties[Constants.AttrNameTokenizedName][0].ToString();

                domEntry.Close();
            }
            catch { }

            GetDefaultReportColumns(objType).Keys.ToList();

            // Every rule below is matched against this SID list, so an object whose lookup yields
            // no SIDs produces no records.
            List<string> memberSidList = ServiceHelpUtil.GetObjectMembershipsAsSids(input, scopeMgmt);
            string basePath = string.Format("WinNT://{0}/LanmanServer", net1Grp);

            DirectoryEntry dirEntry = scopeMgmt == null ? new DirectoryEntry(basePath) : new DirectoryEntry(basePath, scopeMgmt.Username, scopeMgmt.Password);

            using (dirEntry)
            {
                int ctr = 1;

                foreach (ActiveDs.IADsFileShare fShr in dirEntry.NativeObject as ActiveDs.IADsContainer)
                {
                    // With a scope, a local share path such as C:\Data becomes C$\Data inside the
                    // formatted UNC prefix for net1Grp, so the folder is reached over the network
                    // with the scoped connection.
                    string fShrPath = scopeMgmt == null ? fShr.Path : string.Format(Constants.UncScopePrefix, net1Grp, fShr.Path.Replace(":", "$"));

                    DirectorySecurity fSecurity = Directory.GetAccessControl(fShrPath);
                    // Both explicit and inherited rules are read, with identities as SIDs so they
                    // can be compared directly with memberSidList.
                    System.Security.AccessControl.AuthorizationRuleCollection arc = fSecurity.GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));

                    bool bAllow = false;

                    foreach (FileSystemAccessRule fr in arc)
                    {
                        // The cancel check runs before each rule; on cancel the progress text
                        // reports ctr, which starts at 1 and grows by one per record added.
                        if (state)
                        {
                            if (progress != null) progress(string.Format("Processed {0} shares", ctr));
                            return;
                        }

                        // The break after a FullControl match keeps the non-FullControl check
                        // below from ever running in this mode.
                        if (opt)
                        {
                            if (fr.FileSystemRights != FileSystemRights.FullControl) continue;
                            if (!memberSidList.Contains(fr.IdentityReference.Value, new ExtendedStringComparer(false))) continue;
                            bAllow = true;
                            break;
                        }

                        if (!memberSidList.Contains(fr.IdentityReference.Value, new ExtendedStringComparer(false))) continue;
                        bAllow = true;
                        break;
                    }

                    if (bAllow)
                    {
                        List<string> record = new List<string>();

                        // The seven fields are name, local path, computer, max users, current
                        // users, description and GUID; the folder records below keep the same
                        // order.
                        record.Add(fShr.Name);
                        record.Add(fShr.Path);
                        record.Add(net1Grp);
                        record.Add(fShr.MaxUserCount.ToString());
                        record.Add(fShr.CurrentUserCount.ToString());
                        record.Add(fShr.Description);
                        record.Add(fShr.GUID);

                        update(record, -1);
                        ctr++;
                    }

                    // The flag is reset so the share's own result does not mark its subfolders as
                    // matches.
                    bAllow = false;

                    // AllDirectories walks the whole tree under the share, so the access-control
                    // lookups grow with the number of nested folders.
                    foreach (string directory in Directory.GetDirectories(fShrPath, "*", SearchOption.AllDirectories))
                    {
                        if (state)
                        {
                            if (progress != null) progress(string.Format("Processed {0} shares", ctr));
                            return;
                        }

                        DirectorySecurity fSecurity1 = Directory.GetAccessControl(directory);
                        System.Security.AccessControl.AuthorizationRuleCollection arc1 = fSecurity1.GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));

                        foreach (FileSystemAccessRule fr in arc1)
                        {
                            if (opt)
                            {
                                if (memberSidList.Contains(fr.IdentityReference.Value, new ExtendedStringComparer(false)) && fr.FileSystemRights == FileSystemRights.FullControl)
                                    bAllow = true;
                            }
                            else
                            {
                                if (memberSidList.Contains(fr.IdentityReference.Value, new ExtendedStringComparer(false)))
                                    bAllow = true;
                            }

                            // The first matching rule decides the folder; remaining rules are
                            // skipped.
                            if (bAllow) break;
                        }

                        if (bAllow)
                        {
                            List<string> record1 = new List<string>();

                            string dirPath = directory;

                            if(scopeMgmt!=null)
                            {
                                // Reverses the share path rewrite: after the UNC prefix is
                                // stripped, the first '$' becomes ':', so C$\Data\Sub turns back
                                // into C:\Data\Sub. A path with no '$' left makes IndexOf return
                                // -1, and Substring then throws ArgumentOutOfRangeException.
                                dirPath=dirPath.ReplaceIgnoreCase(string.Format(Constants.UncPrefix, net1Grp),string.Empty);

                                int idx = dirPath.IndexOf('$');
                                string pfx = dirPath.Substring(0, idx);
                                string sfx = dirPath.Substring(idx+1, dirPath.Length - idx-1);
                                dirPath = string.Join(":",pfx,sfx);
                            }


                            record1.Add(GetContainerByDn(dirPath));
                            record1.Add(dirPath);
                            record1.Add(net1Grp);
                            // Folders have no user counts, description or GUID, so those four
                            // fields stay empty.
                            record1.Add(string.Empty);
                            record1.Add(string.Empty);
                            record1.Add(string.Empty);
                            record1.Add(string.Empty);

                            update(record1, -1);
                            ctr++;
                        }

                        bAllow = false;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Each recognised bit adds one name, in ascending bit order; for example 0x3 yields Read
        /// Data and Write Data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static List<string> GetFileSystemRightsList(FileSystemRights rights)
        {
            List<string> rightsList = new List<string>();

            int intRight = Convert.ToInt32(rights);

            if (0x01 == (0x01 & intRight))
                rightsList.Add("Read Data");

            if (0x02 == (0x02 & intRight))
                rightsList.Add("Write Data");

            if (0x04 == (0x04 & intRight))
                rightsList.Add("Append Data");

            if (0x08 == (0x08 & intRight))
                rightsList.Add("Read External Attributes");

            if (0x10 == (0x10 & intRight))
                rightsList.Add("Write External Attributes");

            if (0x20 == (0x20 & intRight))
                rightsList.Add("Execute File");

            if (0x40 == (0x40 & intRight))
                rightsList.Add("Delete Subfolders and Files");

            if (0x80 == (0x80 & intRight))
                rightsList.Add("Read Attributes");

            if (0x100 == (0x100 & intRight))
                rightsList.Add("Write Attributes");

            if (0x10000 == (0x10000 & intRight))
                rightsList.Add("Delete");

            if (0x20000 == (0x20000 & intRight))
                rightsList.Add("Read Permissions");

            if (0x40000 == (0x40000 & intRight))
                rightsList.Add("Change Permissions");

            if (0x80000 == (0x80000 & intRight))
                rightsList.Add("Take Ownership");

            // When every bit of 0x1F01FF is set, the separate names are replaced by Full Control
            // alone.
            if (0x1F01FF == (0x1F01FF & intRight))
            {
                rightsList.Clear();
                rightsList.Add("Full Control");
            }

            // Reached only when none of the checked bits are set; a value above 0x1F01FF, such as
            // 0x200000, gives Special, and anything else gives a single empty string.
            if (rightsList.Count == 0)
            {
                string strRight = string.Empty;

                if (intRight > 0x1F01FF)
                    strRight = "Special";

                rightsList.Add(strRight);
            }

            return rightsList.Distinct().ToList();
        }
    }
}
