/*
 * Turns Active Directory access-control data into readable report text and lists a computer's file
 * shares. GetAdvancedPermissionListFromRights maps a rights bitmask to permission phrases.
 * GetInheritedObjectTypeFromGuid and GetObjectType resolve a GUID to a name from the configuration
 * partition's Extended-Rights or Schema container; GetObjectType caches both containers in two
 * static hashtables on its first call. GetComputerShares resolves a computer's name over LDAP,
 * enumerates its shares through the WinNT provider, and hands one row per share to the update
 * callback, stopping early once the state flag is set.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Runtime.CompilerServices;
using ActiveDs;
using CommonLibrary;

#endregion

namespace HelperUtil
{
    public partial class ADReportUtil
    {
        /// <summary>
        /// Both tables are filled together on the first GetObjectType call and are never reset.
        /// hastable maps rightsGuid strings to Extended-Rights entry names, and hastableObjects
        /// maps schemaIDGUID strings to Schema entry names. Because the only check is whether
        /// hastable is null, both stay tied to whichever scope was current when they were first
        /// filled.
        /// </summary>
        private static Hashtable hastable, hastableObjects;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<string> GetAdvancedPermissionListFromRights(ActiveDirectoryRights rights, object objType)
        {
            var lstPermissions = new List<string>();
            // Each check below tests one bit on its own, so a value with several bits set yields
            // several phrases in ascending bit order. For example, rights 20 (16 | 4) gives "List
            // contents" and then "Read all Properties".
            int val = System.Convert.ToInt32(rights);
            if ((1 & val) == 1)
            {
                // objType is cast to string here and below. A null or whitespace value falls back
                // to the generic wording, and any other non-string value throws
                // InvalidCastException.
                lstPermissions.Add(string.Format("Create {0}", string.IsNullOrWhiteSpace((string)objType) ? "all child objects" : objType));
            }

            if ((2 & val) == 2)
            {
                lstPermissions.Add("Delete all child objects");
            }

            if ((4 & val) == 4)
            {
                lstPermissions.Add("List contents");
            }

            if ((8 & val) == 8)
            {
                lstPermissions.Add(string.Format("All Validated Writes to {0}", string.IsNullOrWhiteSpace((string)objType) ? "this object" : objType));
            }

            if ((16 & val) == 16)
            {
                lstPermissions.Add("Read all Properties");
            }

            if ((32 & val) == 32)
            {
                lstPermissions.Add("Write all Properties");
            }

            if ((64 & val) == 64)
            {
                lstPermissions.Add("Delete subtree");
            }

            if ((128 & val) == 128)
            {
                lstPermissions.Add("List Object");
            }

            if ((256 & val) == 256)
            {
                lstPermissions.Add("All Extended Rights");
            }

            if ((65536 & val) == 65536)
            {
                lstPermissions.Add("Delete object");
            }

            if ((131072 & val) == 131072)
            {
                lstPermissions.Add("Read Permissions");
            }

            if ((262144 & val) == 262144)
            {
                lstPermissions.Add("Modify Permissions");
            }

            if ((524288 & val) == 524288)
            {
                lstPermissions.Add(
                    string.Format("Modify Owner of {0}", string.IsNullOrWhiteSpace((string)objType) ? "Object" : objType)
                );
            }

            // 983551 is 511 (bits 1 through 256) plus 983040 (bits 65536 through 524288), the
            // union of every bit tested above. When all of them are present, the list built so far
            // is replaced by a single "Full Control" entry.
            if ((983551 & val) == 983551)
            {
                lstPermissions.Clear();
                lstPermissions.Add("Full Control");
            }

            return lstPermissions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetInheritedObjectTypeFromGuid(Guid guid, bool isExtended, object scopeMgmt)
        {
            string strHex = string.Empty;
            string resultName = string.Empty;
            string containerName;
            if (isExtended)
            {
                // Extended rights are matched on rightsGuid using the GUID's standard string form.
                strHex = guid.ToString();
                containerName = "Extended-Rights";
            }
            else
            {
                // schemaIDGUID is a binary attribute, so each byte of ToByteArray is written as a
                // backslash and two hex digits for the LDAP filter. For example, a byte 0x0A adds
                // "\0a".
                foreach (byte bhex in guid.ToByteArray())
                    strHex = strHex + @"\" + bhex.ToString("x2");
                containerName = "Schema";
            }

            // With a ScopeManagement, the entry binds to its connected DC using its credentials,
            // but the root DN is taken from CurrentSettings.CurrentScope.Scope rather than from
            // scopeMgmt. Without one, it uses the current domain's distinguishedName and default
            // credentials.
            DirectoryEntry childrenEntry = scopeMgmt != null
                ? new DirectoryEntry(
                    $"LDAP://{((ScopeManagement)scopeMgmt).ConnectedDC}/CN={containerName},CN=Configuration,{GetRootDnFromGivenDn(CurrentSettings.CurrentScope.Scope)}",
                    ((ScopeManagement)scopeMgmt).Username,
                    ((ScopeManagement)scopeMgmt).Password
                )
                : new DirectoryEntry(
                    $"LDAP://CN={containerName},CN=Configuration,{System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().GetDirectoryEntry().Properties["distinguishedName"][0]}"
                );

            using (DirectoryEntry schemaEntry = childrenEntry)
            {
                // Extended rights are named by displayName and schema objects by lDAPDisplayName;
                // only that one attribute is requested.
                string name = isExtended ? "displayName" : "lDAPDisplayName";
                DirectorySearcher ds = new DirectorySearcher(
                    schemaEntry,
                    $"({(isExtended ? "rightsGuid" : "schemaIDGUID")}={strHex})",
                    new string[] { name }
                );
                ds.PageSize = 1000;
                ds.CacheResults = true;
                SearchResult result = ds.FindOne();
                // If no entry matches, or the entry lacks the attribute, the method returns the
                // empty string.
                if (result != null)
                {
                    if (result.Properties.Contains(name))
                    {
                        resultName = result.Properties[name][0].ToString();
                    }
                }
            }

            return resultName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetRootDnFromGivenDn(object dn)
        {
            string rootDN = string.Empty;
            // Keeps the text from the first "DC=" onward, ignoring case. If there is no "DC=",
            // IndexOf returns -1, Math.Max turns it into 0, and the whole string is returned. For
            // example, "OU=Sales,DC=corp,DC=local" becomes "DC=corp,DC=local".
            rootDN = ((string)dn).Substring(Math.Max(0, ((string)dn).IndexOf("DC=", StringComparison.InvariantCultureIgnoreCase)));
            return rootDN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetObjectType(Guid ObjectGuid)
        {
            if (hastable == null)
            {
                hastable = new Hashtable();
                hastableObjects = new Hashtable();

                // The cache uses CurrentSettings.CurrentScope's Scope and credentials directly.
                // Without a scope, it falls back to the current domain's distinguishedName.
                DirectoryEntry rootDE = CurrentSettings.CurrentScope != null
                    ? new DirectoryEntry(
                        $"LDAP://CN=Extended-Rights,CN=Configuration,{CurrentSettings.CurrentScope.Scope}",
                        CurrentSettings.CurrentScope.Username,
                        CurrentSettings.CurrentScope.Password
                    )
                    : new DirectoryEntry(
                        $"LDAP://CN=Extended-Rights,CN=Configuration,{System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().GetDirectoryEntry().Properties["distinguishedName"][0]}"
                    );

                foreach (DirectoryEntry childEntry in rootDE.Children)
                {
                    PropertyValueCollection values = childEntry.Properties["rightsGuid"];
                    if (!hastable.Contains(values.Value))
                    {
                        // Keys are stored as the string form of rightsGuid, which is the same form
                        // the lookups below build with ObjectGuid.ToString().
                        hastable.Add(values.Value.ToString(), childEntry.Name);
                    }
                }

                DirectoryEntry childrenEntry = CurrentSettings.CurrentScope != null
                    ? new DirectoryEntry(
                        $"LDAP://CN=Schema,CN=Configuration,{CurrentSettings.CurrentScope.Scope}",
                        CurrentSettings.CurrentScope.Username,
                        CurrentSettings.CurrentScope.Password
                    )
                    : new DirectoryEntry(
                        $"LDAP://CN=Schema,CN=Configuration,{System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().GetDirectoryEntry().Properties["distinguishedName"][0]}"
                    );

                foreach (DirectoryEntry childEntry in childrenEntry.Children)
                {
                    PropertyValueCollection values = childEntry.Properties["schemaIDGUID"];
                    // Schema children without a schemaIDGUID are skipped. The remaining children
                    // have their binary value converted to a Guid so their keys share the string
                    // format used for lookup.
                    if (values.Value == null)
                    {
                        continue;
                    }

                    Guid objectGuid = new Guid((byte[])values.Value);
                    if (!hastableObjects.Contains(objectGuid.ToString()))
                    {
                        hastableObjects.Add(objectGuid.ToString(), childEntry.Name);
                    }
                }
            }

            // Extended rights are checked first and schema objects second. A GUID found in neither
            // table yields "All".
            string result = "All";
            if (hastable.ContainsKey(ObjectGuid.ToString()))
            {
                result = (string)hastable[ObjectGuid.ToString()];
            }
            else if (hastableObjects.ContainsKey(ObjectGuid.ToString()))
            {
                result = (string)hastableObjects[ObjectGuid.ToString()];
            }

            // Entry names have the form "CN=...", so Substring(3) drops the "CN=" prefix; for
            // example, "CN=User" becomes "User". "All" is returned unchanged.
            return result == "All" ? result : result.Substring(3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetComputerShares(object arg, ScopeManagement scopeMgmt, ObjectType objType, ref ProgressDelegate progress, AddRecordDelegate update, ref bool state)
        {
            string connectionString, path;
            int count;
            List<string> lstIndividualShareInfo;

            GetDefaultReportColumns(objType).Keys.ToList<string>();
            connectionString = arg.ToString();
            // If the LDAP lookup fails, the empty catch leaves connectionString as arg's text, and
            // the WinNT path is then built from that text instead of the computer's name
            // attribute.
            try
            {
                DirectoryEntry computerEntry = scopeMgmt == null ? new DirectoryEntry($"LDAP://{arg}") : new DirectoryEntry($"LDAP://{scopeMgmt.ConnectedDC}/{arg}", scopeMgmt.Username, scopeMgmt.Password);
                connectionString = computerEntry.Properties["name"][0].ToString();
                computerEntry.Close();
            }
            catch
            {
            }

            // LanmanServer is the WinNT container for the server's file shares, and each child of
            // it is read as an IADsFileShare.
            path = $"WinNT://{connectionString}/LanmanServer";
            count = 1;
            DirectoryEntry childrenEntry = scopeMgmt == null ? new DirectoryEntry(path) : new DirectoryEntry(path, scopeMgmt.Username, scopeMgmt.Password);

            using (DirectoryEntry connectionSettings = childrenEntry)
            {
                foreach (IADsFileShare entry in (IADsContainer)connectionSettings.NativeObject)
                {
                    // The flag is checked before each share. When it is set, the current count is
                    // reported through progress and the method returns without sending that share.
                    if (state)
                    {
                        progress?.Invoke($"Processing entry {count} ...");
                        return;
                    }

                    lstIndividualShareInfo = new List<string>();
                    lstIndividualShareInfo.Add(entry.Name);
                    lstIndividualShareInfo.Add(entry.Path);
                    lstIndividualShareInfo.Add(connectionString);
                    lstIndividualShareInfo.Add(entry.CurrentUserCount.ToString());
                    // A MaxUserCount of -1 is shown as "Disabled"; any other value is shown as its
                    // number.
                    lstIndividualShareInfo.Add(entry.MaxUserCount == -1 ? "Disabled" : entry.MaxUserCount.ToString());
                    lstIndividualShareInfo.Add(entry.Description);
                    lstIndividualShareInfo.Add(entry.GUID);

                    // Each row's column order is share name, local path, computer name, current
                    // users, max users, description and GUID. A new list is built for every share,
                    // so update may keep the reference.
                    update(lstIndividualShareInfo, -1);
                    // count is used only for the progress message shown on cancellation.
                    count++;
                }
            }
        }
    }
}
