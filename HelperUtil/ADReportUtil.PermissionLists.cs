/*
 * Turns Windows access control entries into report rows. Share ACEs are read from a raw ACL
 * pointer, while directory and file rules come from managed rule objects. Each reader resolves the
 * trustee to an account name, falling back to a directory lookup through the connected DC and then
 * to the raw SID text, and renders rights and scope as text. GetObjectsPermission searches a
 * directory path and reports every object whose ACL names the given identity or one of its group
 * SIDs. It streams rows through a callback and stops when the shared cancel flag becomes true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.DirectoryServices.ActiveDirectory;
using System.DirectoryServices;
using System.DirectoryServices.Protocols;
using System.Security.AccessControl;
using System.Runtime.InteropServices;
using System.Security.Principal;
using CommonLibrary;
using GeneralLib;
using System.Windows.Forms;

namespace HelperUtil
{
    public partial class ADReportUtil
    {
        #region Generic APIs for List Permissions

        //This method reads one access entry of a share ACL as a share permission.

        private static SharePermission GetSharePermissionList(IntPtr pAcl, int index, object scopeMgmt)
        {

            // pAcl must point to a readable ACL and index must address an existing entry, because
            // the entry is read straight from unmanaged memory without checks.
            SharePermission perms = new SharePermission();
            IntPtr pAce = new IntPtr(0);
            SharePermissionUtil.ACCESS_ALLOWED_ACE aceStruct = new SharePermissionUtil.ACCESS_ALLOWED_ACE();
            IntPtr pSid = new IntPtr(0);
            byte[] arrSid;
            int sidLength;
            IntPtr stringSid;
            string secPrincipal = string.Empty;
            AccessControlType accessControlType;

            SharePermissionUtil.GetAce(pAcl, index, out pAce);

            aceStruct = (SharePermissionUtil.ACCESS_ALLOWED_ACE)Marshal.PtrToStructure(pAce,
                                           typeof(SharePermissionUtil.ACCESS_ALLOWED_ACE));

            // The SID starts right after the ACE header and access mask. With a 4-byte header and
            // a 4-byte mask, it begins at pAce + 8.
            pSid = (IntPtr)(pAce.ToInt64() + Marshal.SizeOf(aceStruct.Header) + Marshal.SizeOf(aceStruct.Mask));

            // The SID length comes from the SID itself, so exactly that many bytes are copied into
            // managed memory before the string conversion.
            sidLength = SharePermissionUtil.GetLengthSid(pSid);

            arrSid = new byte[sidLength];

            Marshal.Copy(pSid, arrSid, 0, sidLength);

            SharePermissionUtil.ConvertSidToStringSid(arrSid, out stringSid);

            // secPrincipal holds the SID in string form. It is the value that is shown if every
            // name lookup below fails.
            secPrincipal = Marshal.PtrToStringAuto(stringSid);

            try
            {
                // Without a scope, only local translation is tried. A failure drops to the outer
                // catch and leaves the raw SID string.
                if (scopeMgmt == null)
                    perms.Name = (new SecurityIdentifier(secPrincipal)).Translate(typeof(NTAccount)).ToString();
                else
                {
                    try
                    {
                        perms.Name = (new SecurityIdentifier(secPrincipal)).Translate(typeof(NTAccount)).ToString();
                    }
                    catch
                    {
                        // The fallback binds to the SID path on the connected DC with the scope
                        // credentials. It reads objectSid back, so a success yields SID text
                        // rather than an account name.
                        DirectoryEntry domain = new DirectoryEntry("LDAP://" + ((ScopeManagement)scopeMgmt).ConnectedDC + "/" + secPrincipal, ((ScopeManagement)scopeMgmt).Username, ((ScopeManagement)scopeMgmt).Password);
                        perms.Name = (new SecurityIdentifier((byte[])domain.Properties["objectSid"].Value, 0).ToString());
                        domain.Close();
                    }
                }
            }
            catch
            {
                // This is the last resort when translation and the directory lookup both throw.
                perms.Name = secPrincipal;
            }

            //Access Type
            accessControlType = (AccessControlType)Enum.Parse(typeof(AccessControlType), aceStruct.Header.AceType.ToString());

            //Allowed or Denied on which Folder
            switch (aceStruct.Header.AceFlags)
            {
                // Only flag values 0, 1 and 2 are mapped. Any other combination leaves ApplyTo as
                // the new object had it.
                case 0:
                    perms.ApplyTo = "This folder, subfolders and files";
                    break;
                case 1:
                    perms.ApplyTo = "This folder and files";
                    break;
                case 2:
                    perms.ApplyTo = "This folder and subfolders";
                    break;
            }

            // The ACE type text is parsed into AccessControlType just above. A numeric text such
            // as 1 maps to Deny.
            perms.AccessCtrlType = accessControlType.ToString();

            // The mask is treated as file system rights and expanded into rights names joined by
            // commas, e.g. "Read, Write".
            perms.FileRights = String.Join(", ", GetFileSystemRightsList((FileSystemRights)Convert.ToInt32(aceStruct.Mask)).ToArray());

            return perms;
        }

        //This method is to get the permissions as object list for the given object types.

        public static void GetObjectsPermission(object arg, ObjectType objType, ScopeManagement scopeMgmt,
            ref ProgressDelegate progress, AddRecordDelegate update, ref bool state)
        {
            // arg must be an object array laid out as identity, object type, hide-inherited flag,
            // then search path.
            object[] args = arg as object[];
            string path = args[3].ToString();
            bool hideinheritedPerms = (bool)args[2];
            string identity = args[0].ToString(); ;
            ObjectType objTyp = (ObjectType)args[1]; ;
            // Report columns come from the objType parameter, while the search filter below uses
            // the type from args[1].
            List<string> sortingSequence = GetDefaultReportColumns(objType).Keys.ToList();

            using (DirectoryEntry domain = (scopeMgmt != null) ?
                new DirectoryEntry("LDAP://" + scopeMgmt.ConnectedDC + "/" + path, scopeMgmt.Username, scopeMgmt.Password) :
                new DirectoryEntry("LDAP://" + path))
            using (DirectorySearcher ADSearcher = new DirectorySearcher(domain))
            {
                // For ObjectType.All, no filter is set and the searcher uses its default filter.
                if (objTyp != ObjectType.All)
                    ADSearcher.Filter = "(objectClass=" + objTyp + ")";
                // A non-zero page size makes FindAll page through large result sets instead of
                // stopping at the server limit.
                ADSearcher.PageSize = 10000;
                ADSearcher.PropertiesToLoad.AddRange(sortingSequence.ToArray());  //To improve the speed to list objects as only these have to be loaded, all other rest are skipped

                // The identity's own SID plus the SIDs of its memberships. An ACE matches when its
                // trustee is one of these.
                List<string> userMemberships = ServiceHelpUtil.GetObjectMembershipsAsSids(identity, scopeMgmt);
                // counter starts at 1 and grows only when a row is sent. After two reported
                // objects, a cancel prints "Cancelled after 3 objects".
                int counter = 1;

                foreach (SearchResult result in ADSearcher.FindAll())
                {
                    // state is passed by ref so the caller can set it while the search runs. It is
                    // checked before each object and each ACE.
                    if (state)
                    {
                        if (progress != null)
                            progress($"Cancelled after {counter} objects");
                        return;
                    }

                    // Both explicit and inherited rules are read, with trustees as
                    // SecurityIdentifier so they compare against the SID strings in
                    // userMemberships.
                    ActiveDirectorySecurity OrgAccessRuleACL =
                        result.GetDirectoryEntry().ObjectSecurity;
                    AuthorizationRuleCollection objACL =
                        OrgAccessRuleACL.GetAccessRules(true, true, typeof(SecurityIdentifier));
                    bool matched = false;
                    foreach (ActiveDirectoryAccessRule ace in objACL)
                    {
                        if (state)
                        {
                            if (progress != null)
                                progress($"Cancelled after {counter} objects");
                            return;
                        }

                        // With hiding on, inherited ACEs are skipped and only the
                        // ExtendedStringComparer comparison is used. Without it, the default
                        // string equality is tried first.
                        if (hideinheritedPerms)
                        {
                            if (ace.IsInherited)
                                continue;

                            if (userMemberships.Contains(ace.IdentityReference.ToString(), new ExtendedStringComparer(false)))
                            {
                                matched = true;
                                break;
                            }
                        }
                        else if (userMemberships.Contains(ace.IdentityReference.ToString())
                            || userMemberships.Contains(ace.IdentityReference.ToString(), new ExtendedStringComparer(false)))
                        {
                            matched = true;
                            break;
                        }
                    }

                    // The first matching ACE is enough. The object is reported once however many
                    // ACEs name the identity.
                    if (matched)
                    {
                        List<string> attrs = new List<string>();
                        foreach (string prop in sortingSequence)
                            attrs.Add(GetReportValue(result, prop));

                        // Values are added in column order so they line up with the report
                        // columns. The second argument is always -1 here.
                        update(attrs, -1);

                        counter++;
                    }
                }
            }
        }

        //This method is to get the custom security permissions from authentication rule object.
        private static Permission GetPermissionList(object authRule, object scopeMgmt)
        {
            // identityName starts as the SID text and keeps it if both lookups below fail.
            ActiveDirectoryAccessRule rule = (ActiveDirectoryAccessRule)authRule;
            string identityName = rule.IdentityReference.ToString();
            Permission perms;

            try
            {
                identityName = rule.IdentityReference.Translate(typeof(NTAccount)).ToString();
            }
            catch
            {
                try
                {
                    // This fallback needs a ScopeManagement. With a null scope the cast member
                    // access throws, the empty catch absorbs it, and the SID text stays.
                    using (DirectoryEntry domain = new DirectoryEntry("LDAP://" + ((ScopeManagement)scopeMgmt).ConnectedDC + "/" + rule.IdentityReference.ToString(), ((ScopeManagement)scopeMgmt).Username, ((ScopeManagement)scopeMgmt).Password))
                        identityName = (new SecurityIdentifier((byte[])domain.Properties["objectSid"].Value, 0).ToString());
                }
                catch
                {
                }
            }
            perms = new Permission();

            perms.AccessCtrlType = rule.AccessControlType.ToString();

            // The object type name is resolved only when the ACE carries an object type GUID.
            // Otherwise it stays unset and the rights text is built without it.
            if ((rule.ObjectFlags & ObjectAceFlags.ObjectAceTypePresent) == ObjectAceFlags.ObjectAceTypePresent) // if an object type is set
            {
                perms.ObjectTypeName = GetInheritedObjectTypeFromGuid(rule.ObjectType, true, scopeMgmt);
            }

            // The object type name is passed along so rights tied to a property or extended right
            // can be described against that type.
            perms.ActiveDirectoryRights = String.Join(", ", GetAdvancedPermissionListFromRights(rule.ActiveDirectoryRights, perms.ObjectTypeName).ToArray());

            perms.Inherited = rule.IsInherited.ToString();
            //This is Access rights set on which object, whether the object itself or its child or desccendant
            if (ActiveDirectorySecurityInheritance.All == rule.InheritanceType)
            {
                // InheritanceType values not handled below, such as SelfAndChildren, leave ApplyTo
                // unset.
                perms.ApplyTo = "This Object and Descendant Objects";
            }
            else if (ActiveDirectorySecurityInheritance.None == rule.InheritanceType)
            {
                perms.ApplyTo = "This object only";
            }
            else if (ActiveDirectorySecurityInheritance.Children == rule.InheritanceType)
            {
                perms.ApplyTo = "Child Objects only";
            }
            else if (ActiveDirectorySecurityInheritance.Descendents == rule.InheritanceType)
            {
                string inheritedObjectTypeName = GetInheritedObjectTypeFromGuid(rule.InheritedObjectType, false, scopeMgmt);
                // For example, if the inherited type resolves to "user", this gives "Descendant
                // user objects". A GUID that does not resolve to a name gives the generic text.
                perms.ApplyTo = string.IsNullOrEmpty(inheritedObjectTypeName) ? "Descendant Objects Only" : string.Format("Descendant {0} objects", inheritedObjectTypeName);
            }
            perms.Name = identityName;
            return perms;
        }

        private static FilePermission GetFilePermissionList(object authRule, object scopeMgmt)
        {
            // Mirrors GetPermissionList for file system rules: the same two-step name resolution,
            // then the rights and a folder-scope label.
            FileSystemAccessRule rule = (FileSystemAccessRule)authRule;
            string identityName = rule.IdentityReference.ToString();
            FilePermission perms;

            try
            {
                identityName = rule.IdentityReference.Translate(typeof(NTAccount)).ToString();
            }
            catch
            {
                try
                {
                    using (DirectoryEntry domain = new DirectoryEntry("LDAP://" + ((ScopeManagement)scopeMgmt).ConnectedDC + "/" + rule.IdentityReference.ToString(), ((ScopeManagement)scopeMgmt).Username, ((ScopeManagement)scopeMgmt).Password))
                        identityName = (new SecurityIdentifier((byte[])domain.Properties["objectSid"].Value, 0).ToString());
                }
                catch
                {
                }

            }

            perms = new FilePermission();

            perms.FileRights = String.Join(", ", GetFileSystemRightsList(rule.FileSystemRights).ToArray());
            perms.AccessCtrlType = rule.AccessControlType.ToString();

            // Only the pairs listed here get a label. For example, no inheritance with InheritOnly
            // leaves ApplyTo unset.
            if (InheritanceFlags.None == rule.InheritanceFlags)
            {
                if (PropagationFlags.None == rule.PropagationFlags)
                {
                    perms.ApplyTo = "This folder only";
                }
            }
            else if (InheritanceFlags.ObjectInherit == rule.InheritanceFlags)
            {
                // File inheritance gets the same label whether or not propagation stops after one
                // level.
                if (PropagationFlags.NoPropagateInherit == rule.PropagationFlags)
                {
                    perms.ApplyTo = "This folder and files";
                }
                else if (PropagationFlags.None == rule.PropagationFlags)
                {
                    perms.ApplyTo = "This folder and files";
                }
            }
            else if (InheritanceFlags.ContainerInherit == rule.InheritanceFlags)
            {
                if (PropagationFlags.InheritOnly == rule.PropagationFlags)
                {
                    perms.ApplyTo = "Subfolders only";
                }
                else if (PropagationFlags.None == rule.PropagationFlags)
                {
                    perms.ApplyTo = "This folder and subfolders";
                }
            }
            else if ((InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit) == rule.InheritanceFlags)
            {
                // Container and object inheritance maps NoPropagateInherit and None to the same
                // text. Only InheritOnly drops "This folder".
                if (PropagationFlags.NoPropagateInherit == rule.PropagationFlags)
                {
                    perms.ApplyTo = "This folder, subfolders and files";
                }
                else if (PropagationFlags.InheritOnly == rule.PropagationFlags)
                {
                    perms.ApplyTo = "Subfolders and files only";
                }
                else if (PropagationFlags.None == rule.PropagationFlags)
                {
                    perms.ApplyTo = "This folder, subfolders and files";
                }
            }

            // Inherited is stored as the text "True" or "False", matching the directory permission
            // rows.
            perms.Inherited = rule.IsInherited.ToString();
            perms.Name = identityName;
            return perms;
        }

        #endregion
    }
}
