// Stand-in for System.DirectoryServices.AccountManagement (absent in Mono; the NuGet build is Windows-only):
// the members HelperUtil calls (PrincipalContext, GroupPrincipal.FindByIdentity/GetMembers, Principal), done over
// System.DirectoryServices (LDAP://server/DN with the context's user and password).
using System.Collections;
using System.Collections.Generic;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType { Machine, Domain, ApplicationDirectory }

    /// <summary>
    /// The real IdentityType also has Sid and Guid members; this stub has none.
    /// </summary>
    public enum IdentityType { SamAccountName, Name, UserPrincipalName, DistinguishedName }

    public class PrincipalServerDownException : Exception
    {
        public PrincipalServerDownException(string message, Exception inner) : base(message, inner) { }
    }

    public class PrincipalContext : IDisposable
    {
        string password;

        public PrincipalContext(ContextType contextType) : this(contextType, null, null, null, null) { }

        public PrincipalContext(ContextType contextType, string name) : this(contextType, name, null, null, null) { }

        public PrincipalContext(ContextType contextType, string name, string userName, string password) : this(contextType, name, null, userName, password) { }

        public PrincipalContext(ContextType contextType, string name, string container, string userName, string password)
        {
            // The real PrincipalContext also serves Machine and ApplicationDirectory contexts;
            // this stub throws NotSupportedException for anything but ContextType.Domain.
            if (contextType != ContextType.Domain)
                throw new NotSupportedException("Only ContextType.Domain is served over LDAP.");
            // When no name is given, the real library locates a domain controller for the host's
            // own domain; this stub gives up at once with PrincipalServerDownException.
            if (string.IsNullOrEmpty(name))
                throw new PrincipalServerDownException("The server could not be contacted: no domain controller named and no domain to locate one on this host.", null);
            ContextType = contextType; Name = name; UserName = userName; this.password = password;
            try
            {
                using (var searcher = new DirectorySearcher(Entry(""), "(objectClass=*)", new[] { "defaultNamingContext", "namingContexts", "dnsHostName" }, SearchScope.Base))
                {
                    var rootDse = searcher.FindOne().Properties;
                    Container = !string.IsNullOrEmpty(container) ? container : (string)(rootDse.Contains("defaultNamingContext") ? rootDse["defaultNamingContext"] : rootDse["namingContexts"])[0];
                    ConnectedServer = rootDse.Contains("dnsHostName") ? (string)rootDse["dnsHostName"][0] : name;
                }
            }
            catch (Exception ex)
            {
                throw new PrincipalServerDownException("The server could not be contacted.", ex);
            }
        }

        public ContextType ContextType { get; }
        public string Name { get; }
        public string Container { get; }
        public string UserName { get; }
        public string ConnectedServer { get; }

        internal DirectoryEntry Entry(string dn)
        {
            return new DirectoryEntry("LDAP://" + Name + (dn.Length > 0 ? "/" + dn : ""), UserName, password);
        }

        internal Principal Load(string dn)
        {
            using (var entry = Entry(dn))
            {
                var classes = entry.Properties["objectClass"];
                var structural = (string)classes[classes.Count - 1];
                // Members that are not groups come back as a plain Principal, while the real
                // library returns UserPrincipal, ComputerPrincipal and other subclasses, Principal
                // itself being abstract there.
                var p = classes.Contains("group") ? new GroupPrincipal() : new Principal();
                p.Context = this; p.DistinguishedName = dn; p.StructuralObjectClass = structural;
                return p;
            }
        }

        public void Dispose() { }
    }

    public class Principal
    {
        internal PrincipalContext Context;
        public string DistinguishedName { get; internal set; }
        public string StructuralObjectClass { get; internal set; }
    }

    public class GroupPrincipal : Principal
    {
        public static GroupPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            SearchResult found;
            if (identityType == IdentityType.DistinguishedName)
            {
                try
                {
                    using (var searcher = new DirectorySearcher(context.Entry(identityValue), "(objectClass=group)", new[] { "objectClass" }, SearchScope.Base))
                        found = searcher.FindOne();
                }
                catch (Exception e) when (e is DirectoryServicesCOMException || e.Message == "No Such Object")
                {
                    return null;
                }
                return found == null ? null : (GroupPrincipal)context.Load(identityValue);
            }
            var attr = identityType == IdentityType.SamAccountName ? "sAMAccountName" : identityType == IdentityType.UserPrincipalName ? "userPrincipalName" : "cn";
            using (var searcher = new DirectorySearcher(context.Entry(context.Container), string.Format("(&(objectClass=group)({0}={1}))", attr, identityValue), new[] { "objectClass" }))
            {
                var results = searcher.FindAll();
                // The real FindByIdentity throws MultipleMatchesException here, not
                // InvalidOperationException.
                if (results.Count > 1)
                    throw new InvalidOperationException("Multiple principals contain a matching Identity.");
                if (results.Count == 0)
                    return null;
                return (GroupPrincipal)context.Load(results[0].Path.Substring(results[0].Path.IndexOf('/', 7) + 1));
            }
        }

        public PrincipalSearchResult<Principal> GetMembers()
        {
            return GetMembers(false);
        }

        public PrincipalSearchResult<Principal> GetMembers(bool recursive)
        {
            var members = new List<Principal>();
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { DistinguishedName };
            AddMembers(DistinguishedName, recursive, members, seen);
            return new PrincipalSearchResult<Principal>(members);
        }

        void AddMembers(string groupDn, bool recursive, List<Principal> members, HashSet<string> seen)
        {
            List<string> dns = new List<string>();
            using (var entry = Context.Entry(groupDn))
                foreach (object dn in entry.Properties["member"])
                    dns.Add((string)dn);
            foreach (var dn in dns)
            {
                if (!seen.Add(dn))
                    continue;
                var member = Context.Load(dn);
                if (recursive && member is GroupPrincipal)
                    AddMembers(dn, true, members, seen);
                else
                    members.Add(member);
            }
        }
    }

    public class PrincipalSearchResult<T> : IEnumerable<T>, IDisposable
    {
        readonly List<T> items;

        internal PrincipalSearchResult(List<T> items) { this.items = items; }

        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        public void Dispose() { }
    }
}
