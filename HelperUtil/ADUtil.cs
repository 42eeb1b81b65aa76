/*
 * Static helpers that build LDAP filters and run directory queries to resolve distinguished names,
 * group and container membership, object attributes and domain controller reachability. Most
 * methods bind through CurrentSettings.CurrentScope when it is set, using its connected DC, scope
 * DN and credentials. When it is null they use the current domain and the process identity.
 * GetUserMemberships and GetDomainControllers take that ScopeManagement as an argument instead,
 * and GetConnectedDNS builds on GetDomainControllers. Caller-supplied values pass through
 * EscapeLdapFilterValue before they are placed in a filter. Many methods swallow exceptions and
 * return an empty or partial result rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Text;
using System.Text.RegularExpressions;
using CommonLibrary;

namespace HelperUtil
{
    /// <summary>
    /// All members are static except GetCantChangePassword, an instance method that reads no
    /// fields, so an ADUtil instance is only needed for that call.
    /// </summary>
    public class ADUtil
    {
        /// <summary>
        /// Uses AccountManagement rather than a raw LDAP search. GetMembers(true) expands nested
        /// groups recursively, while false returns direct members only. Only principals whose
        /// StructuralObjectClass equals the objType enum member's name, ignoring case, are kept.
        /// For example, a member named User keeps objects of class "user". Lookup errors are not
        /// caught here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<string> GetGroupMembers(string groupDn, bool loadNested, ObjectType objType)
        {
            List<string> users = new List<string>();
            // With no current scope the context targets the current domain under the process
            // identity; otherwise it targets the configured DC and container with the stored
            // credentials.
            GroupPrincipal gPrincipal = CurrentSettings.CurrentScope == null
                ? GroupPrincipal.FindByIdentity(new PrincipalContext(ContextType.Domain), IdentityType.DistinguishedName, groupDn)
                : GroupPrincipal.FindByIdentity(new PrincipalContext(ContextType.Domain, CurrentSettings.CurrentScope.ConnectedDC, CurrentSettings.CurrentScope.Scope, CurrentSettings.CurrentScope.Username, CurrentSettings.CurrentScope.Password), IdentityType.DistinguishedName, groupDn);
            foreach (Principal tPrincipal in gPrincipal.GetMembers(loadNested))
            {
                if (string.Equals(tPrincipal.StructuralObjectClass, objType.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    users.Add(tPrincipal.DistinguishedName);
                }
            }
            return users;
        }

        /// <summary>
        /// Returns the DNs of groups the user belongs to by searching groups across the domain
        /// rather than reading the user's memberOf. Credentials come from the scopeMgmt argument,
        /// not CurrentSettings. Any failure while building or running the search is swallowed, and
        /// the list gathered so far, often empty, is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<string> GetUserMemberships(string userDn, bool loadNested, ScopeManagement scopeMgmt)
        {
            string filter = string.Empty;
            List<string> dnList = new List<string>();
            try
            {
                // Nested mode also looks up the primary group, because AD does not list a user in
                // the member attribute of that group, so neither member clause below would find
                // it.
                if (loadNested)
                {
                    string userTokenSids = string.Empty;
                    try
                    {
                        DirectoryEntry entry = scopeMgmt == null
                            ? new DirectoryEntry($"LDAP://{userDn}")
                            : new DirectoryEntry($"LDAP://{scopeMgmt.ConnectedDC}/{userDn}", scopeMgmt.Username, scopeMgmt.Password);
                        using (entry)
                        {
                            string primaryGroupId = entry.Properties["primaryGroupID"][0].ToString();
                            string sidVal = new System.Security.Principal.SecurityIdentifier(entry.Properties["objectSID"][0] as byte[], 0).Value;
                            // The primary group SID is the user's SID with its last sub-authority
                            // replaced by primaryGroupID. For example, S-1-5-21-1-2-3-1105 with
                            // primaryGroupID 600 becomes S-1-5-21-1-2-3-600.
                            string grpSid = sidVal.Remove(sidVal.LastIndexOf('-') + 1) + primaryGroupId;
                            // Binds to the group through the <SID=...> form only to read its
                            // binary objectSid back.
                            using (DirectoryEntry tEntry = scopeMgmt == null
                                ? new DirectoryEntry($"LDAP://<SID={grpSid}>")
                                : new DirectoryEntry($"LDAP://{scopeMgmt.ConnectedDC}/<SID={grpSid}>", scopeMgmt.Username, scopeMgmt.Password))
                            {
                                // Each byte becomes a backslash plus two hex digits, the escaped
                                // form for binary values in a filter. For example, bytes 0x01 0x05
                                // give "\01\05".
                                foreach (byte b in tEntry.Properties["objectSid"][0] as byte[])
                                {
                                    userTokenSids = $"{userTokenSids}\\{b:X2}";
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Matches a group whose SID matches the primary group, or any group that has
                    // the user as a direct or indirect member. The member:1.2.840.113556.1.4.1941:
                    // clause is the in-chain matching rule, which follows nested group links. If
                    // the primary group lookup failed, its clause is dropped and only the in-chain
                    // clause remains in the OR.
                    filter = $"(&(objectCategory=group)(|{(string.IsNullOrWhiteSpace(userTokenSids) ? string.Empty : $"(objectSid=*{userTokenSids})")}(member:1.2.840.113556.1.4.1941:={EscapeLdapFilterValue(userDn)})))";
                }
                else
                {
                    // Direct membership only; the primary group is not returned in this mode.
                    filter = $"(&(objectCategory=group)(member={EscapeLdapFilterValue(userDn)}))";
                }

                // In the scoped case the search root is the domain part of the scope DN, so groups
                // anywhere in that domain are found, not only those under the scoped container.
                DirectoryEntry searchRoot = scopeMgmt == null
                    ? System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().GetDirectoryEntry()
                    : new DirectoryEntry($"LDAP://{scopeMgmt.ConnectedDC}/{ServiceHelpUtil.ParseDomainDnFromDN(scopeMgmt.Scope)}", scopeMgmt.Username, scopeMgmt.Password);
                using (DirectorySearcher dSearcher = new DirectorySearcher(searchRoot, filter, new string[] { "distinguishedName" }))
                {
                    // A nonzero PageSize turns on paged results, so result sets larger than the
                    // server's size limit are still returned in full, 1000 per page.
                    dSearcher.PageSize = 1000;
                    foreach (SearchResult result in dSearcher.FindAll())
                    {
                        dnList.Add(result.Properties["distinguishedName"][0].ToString());
                    }
                }
            }
            catch
            {
            }
            return dnList;
        }

        /// <summary>
        /// Returns the DN of the first object whose keyAttr equals the escaped value. keyAttr
        /// itself is inserted unescaped, so it must be a plain attribute name. Any error gives an
        /// empty string, and so does no match, since FindOne then returns null and the dereference
        /// throws into the catch. Here the scoped search root is the scope DN itself, not its
        /// domain part.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetDNFromSamaccountname(string samaccountname, string keyAttr = "samaccountname")
        {
            SearchResult res = null;
            string objDn = string.Empty;
            try
            {
                var cmSettings = CurrentSettings.CurrentScope;
                string dsQuery = string.Format("(&({1}={0}))", EscapeLdapFilterValue(samaccountname), keyAttr);
                DirectoryEntry dEntry = cmSettings == null ?
                        Domain.GetCurrentDomain().GetDirectoryEntry() :
                        new DirectoryEntry(string.Format("LDAP://{0}/{1}", cmSettings.ConnectedDC, cmSettings.Scope), cmSettings.Username, cmSettings.Password);

                using (DirectorySearcher dSearcher = new DirectorySearcher(dEntry, dsQuery, new string[] { "distinguishedName" }))
                {
                    dSearcher.PageSize = 1000;

                    res = dSearcher.FindOne();
                    objDn = res.Properties["distinguishedName"][0].ToString();
                }
            }
            catch
            {
            }

            return objDn;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetObjNameFromDn(string dn)
        {
            string val;
            string[] temp;
            temp = Regex.Replace(dn, "^LDAP://[^=]*/", string.Empty, RegexOptions.IgnoreCase).ToLower().Split(new char[] { '=', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (temp.Length > 1)
            {
                val = temp[1];
            }
            else
            {
                val = string.Empty;
            }
            return val;
        }

        /// <summary>
        /// Returns everything from the first "DC=", in any case, to the end. For example,
        /// "CN=x,OU=y,DC=corp,DC=local" gives "DC=corp,DC=local", and a DN without "DC=" gives an
        /// empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ParseDomainDnFromDN(string dn)
        {
            string tVal;
            int getLoc = dn.IndexOf("DC=", StringComparison.InvariantCultureIgnoreCase);
            tVal = getLoc < 0 ? string.Empty : dn.Substring(getLoc);
            return tVal;
        }

        /// <summary>
        /// Finds one object by one of five supported attributes and returns six strings in fixed
        /// order: DN, sAMAccountName, objectGUID as Guid text, name, userPrincipalName and mail.
        /// Optional values that are absent become empty strings. An unsupported ldapAttr, no match
        /// or any error returns an empty list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<string> GetDeleteObjectProperties(string val, ObjectType objType, string ldapAttr)
        {
            List<string> reslt = new List<string>();
            try
            {
                string filter;
                switch (ldapAttr.ToLower())
                {
                    case "samaccountname":
                    case "userprincipalname":
                    case "mail":
                    case "distinguishedname":
                    case "objectguid":
                        filter = EscapeLdapFilterValue(val);
                        // objectGUID is stored as binary, so the text GUID is turned into bytes,
                        // each escaped as \XX; Guid.ToByteArray yields the byte order AD uses for
                        // this attribute. A malformed GUID string makes the constructor throw,
                        // which ends in an empty list.
                        if (string.Equals("objectguid", ldapAttr, StringComparison.InvariantCultureIgnoreCase))
                        {
                            Guid objGuid = new Guid(val);
                            filter = string.Empty;
                            foreach (byte b in objGuid.ToByteArray())
                            {
                                filter += $"\\{b:X2}";
                            }
                        }

                        CommonLibrary.ScopeManagement cmSettings = CurrentSettings.CurrentScope;
                        string dsQuery = $"({ldapAttr}={filter})";

                        DirectoryEntry dEntry = cmSettings == null
                            ? Domain.GetCurrentDomain().GetDirectoryEntry()
                            : new DirectoryEntry($"LDAP://{cmSettings.ConnectedDC}/{ServiceHelpUtil.ParseDomainDnFromDN(cmSettings.Scope)}", cmSettings.Username, cmSettings.Password);
                        using (DirectorySearcher dSearchFn = new DirectorySearcher(dEntry, dsQuery, new string[] { "ObjectGUID", "Name", "UserPrincipalName", "samaccountname", "distinguishedName", "Mail" })
                        )
                        {
                            dSearchFn.PageSize = 1000;

                            // With no match FindOne returns null, and the first Add throws before
                            // anything is added, so callers can detect a miss by an empty list.
                            SearchResult tResult = dSearchFn.FindOne();
                            reslt.Add(tResult.Properties["distinguishedName"][0].ToString());
                            reslt.Add((tResult.Properties.Contains("samaccountname")) ? tResult.Properties["samaccountname"][0].ToString() : string.Empty);
                            reslt.Add(new Guid(tResult.Properties["ObjectGUID"][0] as byte[]).ToString());
                            reslt.Add((tResult.Properties.Contains("Name"))
                                ? tResult.Properties["Name"][0].ToString()
                                : string.Empty);
                            reslt.Add((tResult.Properties.Contains("UserPrincipalName"))
                                ? tResult.Properties["UserPrincipalName"][0].ToString()
                                : string.Empty);
                            reslt.Add((tResult.Properties.Contains("Mail"))
                                ? tResult.Properties["Mail"][0].ToString()
                                : string.Empty);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }

            return reslt;
        }

        /// <summary>
        /// Returns DNs of objects directly under the container (OneLevel) or anywhere below it
        /// (Subtree), keeping those whose objectClass equals objType's name and whose
        /// objectCategory is user. Exceptions, such as those from an unreachable or unknown
        /// container, reach the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<string> GetContainerMembers(string containerDn, bool loadNested, ObjectType objType)
        {
            List<string> getMember = new List<string>();
            CommonLibrary.ScopeManagement cmSettings = CurrentSettings.CurrentScope;
            string dsQuery = string.Format("(&(objectclass={0})(objectCategory=user))", objType.ToString());
            DirectoryEntry dEntry = cmSettings == null
                ? new DirectoryEntry($"LDAP://{containerDn}")
                : new DirectoryEntry($"LDAP://{cmSettings.ConnectedDC}/{containerDn}", cmSettings.Username, cmSettings.Password);

            using (DirectorySearcher dSearcher = new DirectorySearcher(dEntry, dsQuery, new string[] { "distinguishedName" }))
            {
                dSearcher.PageSize = 1000;
                dSearcher.SearchScope = loadNested ? SearchScope.Subtree : SearchScope.OneLevel;
                SearchResultCollection adObjs = dSearcher.FindAll();
                int c = adObjs.Count;
                foreach (SearchResult obDn in adObjs)
                {
                    getMember.Add(obDn.Properties["distinguishedName"][0].ToString());
                }
            }
            return getMember;
        }

        /// <summary>
        /// Returns the name of the first controller that GetDomainControllers reports as reachable,
        /// in dictionary enumeration order, or an empty string if none is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetConnectedDNS(ScopeManagement scopeMgmt)
        {
            string getConnectedDNS = string.Empty;
            foreach (KeyValuePair<string, bool> kVal in GetDomainControllers(scopeMgmt))
            {
                if (kVal.Value)
                {
                    getConnectedDNS = kVal.Key;
                    break;
                }
            }
            return getConnectedDNS;
        }

        /// <summary>
        /// Returns true when the object's DACL holds an access-denied object ACE for the trustee
        /// Everyone or NT AUTHORITY\SELF with the object type GUID tested below. Trustee names are
        /// matched as exact strings. A null argument or any failure returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetCantChangePassword(SearchResult results)
        {
            Boolean val = false;
            try
            {
                if (results != null)
                {
                    try
                    {
                        using (DirectoryEntry getEntry = results.GetDirectoryEntry())
                        {
                            // RefreshCache loads the attributes, including nTSecurityDescriptor,
                            // which is then read through the ActiveDs COM interop types.
                            getEntry.RefreshCache();

                            ActiveDs.SecurityDescriptor getSD = (ActiveDs.SecurityDescriptor)getEntry.Properties["nTSecurityDescriptor"].Value;
                            ActiveDs.AccessControlList getACL = (ActiveDs.AccessControlList)getSD.DiscretionaryAcl;

                            ActiveDs.AccessControlEntry objACE;
                            foreach (object ace in getACL)
                            {
                                try
                                {
                                    objACE = (ActiveDs.AccessControlEntry)ace;
                                    // ObjectType is upper-cased before comparing, so the check
                                    // does not depend on the case of the GUID text returned.
                                    // Errors on a single ACE are swallowed so the scan moves on to
                                    // the next entry.
                                    if (objACE.ObjectType.ToUpper().Equals("AB721A54-1E2F-11D0-9819-00AA0040529B"))
                                    {
                                        if (objACE.Trustee.Equals("Everyone") && objACE.AceType == (int)ActiveDs.ADS_ACETYPEENUM.ADS_ACETYPE_ACCESS_DENIED_OBJECT)
                                            val = true;
                                        else if (objACE.Trustee.Equals("NT AUTHORITY\\SELF") && objACE.AceType == (int)ActiveDs.ADS_ACETYPEENUM.ADS_ACETYPE_ACCESS_DENIED_OBJECT)
                                            val = true;
                                        if (val)
                                            break;
                                    }
                                }
                                catch (NullReferenceException)
                                {
                                }
                                catch (Exception)
                                {
                                }
                            }
                            getEntry.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            return val;
        }

        /// <summary>
        /// Maps each domain controller's name to whether a bind to it succeeded. Without a scope it
        /// lists the current domain's controllers through the ActiveDirectory API under the process
        /// identity. With a scope it finds controller computer accounts by LDAP using the scope's
        /// credentials.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Dictionary<string, bool> GetDomainControllers(ScopeManagement scopeMgmt)
        {
            Dictionary<string, bool> getDomainControllers = new Dictionary<string, bool>();
            if (scopeMgmt == null)
            {
                using (Domain getDomain = Domain.GetCurrentDomain())
                {
                    foreach (DomainController getDomainController in getDomain.DomainControllers)
                    {
                        try
                        {
                            DirectoryEntry dEntry = getDomainController.GetDirectoryEntry();
                            // Reading NativeObject forces the bind that DirectoryEntry otherwise
                            // defers, so an unreachable controller throws here and is recorded as
                            // false.
                            object nativeObject = dEntry.NativeObject;
                            getDomainControllers.Add(getDomainController.Name, true);
                        }
                        catch
                        {
                            getDomainControllers.Add(getDomainController.Name, false);
                        }
                    }
                }
            }
            else
            {
                try
                {
                    using (DirectoryEntry dEntry = new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, scopeMgmt.Scope), scopeMgmt.Username, scopeMgmt.Password))
                    {
                        // Computer accounts whose primaryGroupID is 521 or 516 are taken as the
                        // controllers to probe.
                        string dsQuery = "(&(objectCategory=computer)(|(primaryGroupID=521)(primaryGroupID=516)))";
                        using (DirectorySearcher dSearcher = new DirectorySearcher(dEntry, dsQuery, new String[] { "dNSHostName" }))
                        {
                            dSearcher.PageSize = 10000;

                            foreach (SearchResult dController in dSearcher.FindAll())
                            {
                                string getController = dController.Properties["dNSHostName"][0].ToString();
                                try
                                {
                                    DirectoryEntry scopeEntry = new DirectoryEntry(string.Format("LDAP://{0}/{1}", getController, scopeMgmt.Scope), scopeMgmt.Username, scopeMgmt.Password);
                                    // RefreshCache forces a bind to this controller at the scope
                                    // DN with the stored credentials; a failure records false. If
                                    // the initial search fails, the outer catch returns whatever
                                    // was collected, possibly nothing.
                                    scopeEntry.RefreshCache();
                                    getDomainControllers.Add(getController, true);
                                }
                                catch
                                {
                                    getDomainControllers.Add(getController, false);
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            return getDomainControllers;
        }

        /// <summary>
        /// Replaces backslash, '*', '(', ')' and NUL with a backslash and two hex digits, as RFC
        /// 4515 requires in filter values. For example, "a*(b)" becomes "a\2a\28b\29", so input
        /// cannot add wildcards or change the filter's structure. Each input character is handled
        /// once, so output is never escaped twice. null returns null, which string interpolation
        /// renders as empty.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (value == null)
            {
                return null;
            }
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '\\':
                        escaped.Append("\\5c");
                        break;
                    case '*':
                        escaped.Append("\\2a");
                        break;
                    case '(':
                        escaped.Append("\\28");
                        break;
                    case ')':
                        escaped.Append("\\29");
                        break;
                    case '\0':
                        escaped.Append("\\00");
                        break;
                    default:
                        escaped.Append(ch);
                        break;
                }
            }
            return escaped.ToString();
        }
    }
}
