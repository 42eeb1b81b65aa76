// Stand-in for System.Management.Automation: the cmdlets the program sends, carried out on the LDAP directory
// (Novell.Directory.Ldap, the LDAP library under Mono's System.DirectoryServices; it also carries binary values).
// Which directory: AD cmdlets bind to LDAP://<-Server>; Exchange cmdlets (only after Import-PSSession of a
// Microsoft.Exchange session) to LDAP://<-DomainController>, else to the host[:port] of New-PSSession -ConnectionUri.
// Credentials: -Credential, else the session's PSCredential, else the logon identity, which on this host (no Windows
// logon) is PS_LOGON_USER / PS_LOGON_PASSWORD from the environment, else an anonymous bind.
// New-MailboxExportRequest writes the mailbox's directory attributes as LDIF text at -FilePath, not a PST.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Xml.Linq;
using Novell.Directory.Ldap;

namespace System.Management.Automation
{
    class Cmdlet
    {
        public string[] Positional = new string[0], Named = new string[0];
        public bool Exchange;
        public Func<Call, IEnumerable<PSObject>> Run;
    }

    class Call
    {
        public string Name;
        public Runspace Runspace;
        public Dictionary<string, object> Args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public bool Has(string name) { return Args.ContainsKey(name); }

        public string S(string name) { object v; return Args.TryGetValue(name, out v) && v != null ? v.ToString() : null; }

        public bool Bool(string name)
        {
            object v = Args[name];
            if (v is bool) return (bool)v;
            bool b;
            if (v != null && bool.TryParse(v.ToString(), out b)) return b;
            throw Cmdlets.Bind(name, v, "System.Boolean");
        }

        public long Int(string name, long min, long max)
        {
            long n;
            if (!long.TryParse(S(name), out n)) throw Cmdlets.Bind(name, Args[name], "System.Int32");
            if (n < min || n > max)
                throw new RuntimeException(string.Format("Cannot validate argument on parameter '{0}'. The argument {1} is out of range {2}..{3}.", name, n, min, max));
            return n;
        }

        // AD stores intervals as negative 100-ns ticks; "never" (TimeSpan.MinValue) is long.MinValue.
        public long Interval(string name)
        {
            TimeSpan t;
            if (!TimeSpan.TryParse(S(name), out t)) throw Cmdlets.Bind(name, Args[name], "System.TimeSpan");
            long v = unchecked(-t.Ticks);
            if (v > 0) throw new RuntimeException(string.Format("Cannot validate argument on parameter '{0}'. The value {1} must not be negative.", name, t));
            return v;
        }

        public Directory AD()
        {
            return new Directory(S("Server"), Args.ContainsKey("Credential") ? Args["Credential"] as PSCredential : null);
        }

        public Directory Exchange()
        {
            var session = Runspace.ImportedSession;
            return new Directory(string.IsNullOrEmpty(S("DomainController")) ? session.ComputerName : S("DomainController"), session.Credential);
        }
    }

    class Directory : IDisposable
    {
        readonly LdapConnection conn = new LdapConnection();
        public readonly string Server, DomainDn, ConfigDn;

        public Directory(string server, PSCredential credential)
        {
            // Without -Server the AD cmdlets stop here. The real AD cmdlets instead fall back to a
            // domain controller of the computer's own domain.
            if (string.IsNullOrEmpty(server))
                throw new RuntimeException("Unable to find a default server with Active Directory Web Services running.");
            Server = server;
            var hostPort = server.Split(':');
            conn.Connect(hostPort[0], hostPort.Length > 1 ? int.Parse(hostPort[1]) : 389);
            var user = credential != null ? credential.UserName : Environment.GetEnvironmentVariable("PS_LOGON_USER");
            var password = credential != null ? credential.GetNetworkCredential().Password : Environment.GetEnvironmentVariable("PS_LOGON_PASSWORD");
            if (!string.IsNullOrEmpty(user))
                conn.Bind(LdapConnection.Ldap_V3, user, password);
            var root = conn.Read("", new[] { "defaultNamingContext", "configurationNamingContext", "namingContexts" });
            DomainDn = Get(root, "defaultNamingContext") ?? Get(root, "namingContexts");
            ConfigDn = Get(root, "configurationNamingContext") ?? "CN=Configuration," + DomainDn;
        }

        public string DnsDomain { get { return string.Join(".", DomainDn.Split(',').Select(p => p.Substring(p.IndexOf('=') + 1))); } }

        public static string Get(LdapEntry e, string name) { var a = e.getAttribute(name); return a == null ? null : a.StringValue; }

        public LdapEntry Read(string dn, string filter = "(objectClass=*)")
        {
            try
            {
                var found = Search(dn, filter, LdapConnection.SCOPE_BASE);
                return found.Count == 0 ? null : found[0];
            }
            catch (LdapException e) when (e.ResultCode == LdapException.NO_SUCH_OBJECT)
            {
                return null;
            }
        }

        public List<LdapEntry> Search(string baseDn, string filter, int scope = LdapConnection.SCOPE_SUB)
        {
            var list = new List<LdapEntry>();
            var results = conn.Search(baseDn, scope, filter, null, false);
            while (results.hasMore())
                list.Add(results.next());
            return list;
        }

        // An identity is a DN, a GUID, or a value of one of the naming attributes.
        public LdapEntry Find(string identity, string classFilter, string under, params string[] nameAttrs)
        {
            List<LdapEntry> found;
            Guid guid;
            if (identity.Contains("="))
                found = new[] { Read(identity, classFilter) }.Where(e => e != null).ToList();
            else if (Guid.TryParse(identity, out guid))
                found = Search(under, string.Format("(&{0}(objectGUID={1}))", classFilter, string.Concat(guid.ToByteArray().Select(b => "\\" + b.ToString("x2")))));
            else
                found = Search(under, string.Format("(&{0}(|{1}))", classFilter, string.Concat(nameAttrs.Select(a => "(" + a + "=" + Escape(identity.Substring(identity.IndexOf('\\') + 1)) + ")"))));
            if (found.Count == 0)
                throw new RuntimeException(string.Format("Cannot find an object with identity: '{0}' under: '{1}'.", identity, under));
            if (found.Count > 1)
                throw new RuntimeException(string.Format("The identity '{0}' matches more than one object under '{1}'.", identity, under));
            return found[0];
        }

        static string Escape(string v)
        {
            return v.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }

        public void Add(string dn, Dictionary<string, string> attrs)
        {
            var set = new LdapAttributeSet();
            foreach (var a in attrs.Where(a => a.Value != null))
                set.Add(new LdapAttribute(a.Key, a.Value));
            conn.Add(new LdapEntry(dn, set));
        }

        public void Modify(string dn, params LdapModification[] mods)
        {
            if (mods.Length > 0)
                conn.Modify(dn, mods);
        }

        public static LdapModification Replace(string name, string value) { return new LdapModification(LdapModification.REPLACE, new LdapAttribute(name, value)); }

        // An entry without a security descriptor (or with a null DACL) grants everyone full control; that is its DACL here.
        public void EditSecurityDescriptor(string dn, Func<RawAcl, bool> edit)
        {
            var attr = conn.Read(dn, new[] { "nTSecurityDescriptor" }).getAttribute("nTSecurityDescriptor");
            var sd = attr != null ? new RawSecurityDescriptor((byte[])(Array)attr.ByteValue, 0) :
                new RawSecurityDescriptor(ControlFlags.DiscretionaryAclPresent | ControlFlags.SelfRelative, null, null, null, null);
            if (sd.DiscretionaryAcl == null)
            {
                sd.DiscretionaryAcl = new RawAcl(GenericAcl.AclRevisionDS, 1);
                sd.DiscretionaryAcl.InsertAce(0, new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, 0xF01FF, new SecurityIdentifier(Cmdlets.Everyone), false, null));
            }
            if (!edit(sd.DiscretionaryAcl))
                return;
            var bytes = new byte[sd.BinaryLength];
            sd.GetBinaryForm(bytes, 0);
            var sbytes = new sbyte[bytes.Length];
            Buffer.BlockCopy(bytes, 0, sbytes, 0, bytes.Length);
            conn.Modify(dn, new LdapModification(LdapModification.REPLACE, new LdapAttribute("nTSecurityDescriptor", sbytes)));
        }

        public void Dispose() { conn.Disconnect(); }
    }

    static class Cmdlets
    {
        public static readonly object NoValue = new object();
        static readonly string[] Common = { "ErrorAction", "Confirm", "WhatIf" };
        static readonly string[] Exch = { "DomainController" };
        static readonly string[] AD = { "Server", "Credential" };
        static readonly string[] Modules = { "ActiveDirectory", "GroupPolicy" };
        public const string Everyone = "S-1-1-0";
        const int DeleteAndDeleteTree = 0x10040, DeleteChild = 0x2;

        static readonly Dictionary<string, string> PolicyAttributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["Precedence"] = "msDS-PasswordSettingsPrecedence", ["ReversibleEncryptionEnabled"] = "msDS-PasswordReversibleEncryptionEnabled",
            ["PasswordHistoryCount"] = "msDS-PasswordHistoryLength", ["ComplexityEnabled"] = "msDS-PasswordComplexityEnabled",
            ["MinPasswordLength"] = "msDS-MinimumPasswordLength", ["MinPasswordAge"] = "msDS-MinimumPasswordAge",
            ["MaxPasswordAge"] = "msDS-MaximumPasswordAge", ["LockoutThreshold"] = "msDS-LockoutThreshold",
            ["LockoutObservationWindow"] = "msDS-LockoutObservationWindow", ["LockoutDuration"] = "msDS-LockoutDuration",
            ["Description"] = "description"
        };

        // New-ADFineGrainedPasswordPolicy's documented defaults for what the caller leaves out.
        static readonly Dictionary<string, object> PolicyDefaults = new Dictionary<string, object>
        {
            ["ComplexityEnabled"] = true, ["ReversibleEncryptionEnabled"] = false, ["PasswordHistoryCount"] = "24", ["MinPasswordLength"] = "7",
            ["MinPasswordAge"] = "1.00:00:00", ["MaxPasswordAge"] = "42.00:00:00", ["LockoutThreshold"] = "0",
            ["LockoutObservationWindow"] = "00:30:00", ["LockoutDuration"] = "00:30:00"
        };

        static readonly Dictionary<string, Cmdlet> Table = new Dictionary<string, Cmdlet>(StringComparer.OrdinalIgnoreCase)
        {
            ["Import-Module"] = new Cmdlet { Positional = new[] { "Name" }, Run = ImportModule },
            ["New-PSDrive"] = new Cmdlet { Positional = new[] { "Name", "PSProvider", "Root" }, Named = AD, Run = NewPSDrive },
            ["New-PSSession"] = new Cmdlet { Named = new[] { "ConfigurationName", "ConnectionUri", "Credential", "Authentication", "SessionOption" }, Run = NewPSSession },
            ["Import-PSSession"] = new Cmdlet { Positional = new[] { "Session" }, Named = new[] { "CommandType" }, Run = ImportPSSession },
            ["Get-ADDomainController"] = new Cmdlet { Named = AD, Run = GetADDomainController },
            ["Set-ADObject"] = new Cmdlet { Positional = new[] { "Identity" }, Named = AD.Concat(new[] { "ProtectedFromAccidentalDeletion" }).ToArray(), Run = SetADObject },
            ["Get-GPOReport"] = new Cmdlet { Named = AD.Concat(new[] { "Guid", "ReportType", "Path" }).ToArray(), Run = GetGPOReport },
            ["New-ADFineGrainedPasswordPolicy"] = new Cmdlet { Positional = new[] { "Name", "Precedence" }, Named = AD.Concat(PolicyAttributes.Keys).ToArray(), Run = NewPolicy },
            ["Set-ADFineGrainedPasswordPolicy"] = new Cmdlet { Positional = new[] { "Identity" }, Named = AD.Concat(PolicyAttributes.Keys).ToArray(), Run = SetPolicy },
            ["Add-ADFineGrainedPasswordPolicySubject"] = new Cmdlet { Positional = new[] { "Identity", "Subjects" }, Named = AD, Run = c => PolicySubject(c, true) },
            ["Remove-ADFineGrainedPasswordPolicySubject"] = new Cmdlet { Positional = new[] { "Identity", "Subjects" }, Named = AD, Run = c => PolicySubject(c, false) },
            ["Enable-Mailbox"] = new Cmdlet { Exchange = true, Positional = new[] { "Identity" }, Named = Exch.Concat(new[] { "Alias", "Database" }).ToArray(), Run = EnableMailbox },
            ["Disable-Mailbox"] = new Cmdlet { Exchange = true, Positional = new[] { "Identity" }, Named = Exch, Run = DisableMailbox },
            ["New-MailboxExportRequest"] = new Cmdlet { Exchange = true, Named = Exch.Concat(new[] { "Mailbox", "FilePath" }).ToArray(), Run = NewMailboxExportRequest },
        };

        public static RuntimeException Bind(string name, object value, string type)
        {
            return new RuntimeException(string.Format("Cannot bind parameter '{0}'. Cannot convert value \"{1}\" to type \"{2}\".", name, value, type));
        }

        public static Call Bind(Command command, Runspace runspace, out Cmdlet cmdlet)
        {
            var session = runspace.ImportedSession;
            if (!Table.TryGetValue(command.CommandText, out cmdlet) || cmdlet.Exchange && (session == null || session.ConfigurationName != "Microsoft.Exchange"))
                throw new RuntimeException(string.Format("The term '{0}' is not recognized as the name of a cmdlet, function, script file, or operable program.", command.CommandText));
            var call = new Call { Name = command.CommandText, Runspace = runspace };
            var names = cmdlet.Positional.Concat(cmdlet.Named).Concat(Common).ToList();
            foreach (var p in command.Parameters)
            {
                // Named parameters match only by full name here. PowerShell also accepts any
                // unambiguous prefix, such as -Ident for -Identity.
                var name = p.Key == null ? cmdlet.Positional.FirstOrDefault(n => !call.Has(n)) : names.FirstOrDefault(n => string.Equals(n, p.Key, StringComparison.OrdinalIgnoreCase));
                if (name == null)
                    throw new RuntimeException(p.Key == null ? string.Format("A positional parameter cannot be found that accepts argument '{0}'.", p.Value) :
                        string.Format("A parameter cannot be found that matches parameter name '{0}'.", p.Key));
                if (p.Value == NoValue && name != "Confirm" && name != "WhatIf")
                    throw new RuntimeException(string.Format("Missing an argument for parameter '{0}'. Specify a parameter of the required type and try again.", name));
                call.Args[name] = p.Value == NoValue ? true : p.Value;
            }
            return call;
        }

        // A script is ';'-separated statements of a command name, -Name[:value] parameters and values ('quoted', "quoted",
        // $true/$false/$null, an unset $variable is $null, or bare words; 'a','b' is an array), optionally wrapped in "& { ... }".
        public static List<Command> ParseScript(string text)
        {
            var statements = new List<Command>();
            Command current = null;
            text = text.Trim();
            if (text.StartsWith("&")) text = text.Substring(1).Trim();
            if (text.StartsWith("{") && text.EndsWith("}")) text = text.Substring(1, text.Length - 2);
            int i = 0;
            bool join = false;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == ';') { current = null; i++; continue; }
                bool quoted = QuoteKind(c) == '\'' || QuoteKind(c) == '"';
                var token = new StringBuilder();
                if (quoted)
                {
                    for (i++; i < text.Length; i++)
                    {
                        if (QuoteKind(text[i]) == QuoteKind(c) && i + 1 < text.Length && QuoteKind(text[i + 1]) == QuoteKind(c)) token.Append(text[++i]);
                        else if (QuoteKind(text[i]) == QuoteKind(c)) break;
                        else token.Append(text[i]);
                    }
                    if (i >= text.Length) throw new RuntimeException("The string is missing the terminator: " + c + ".");
                    i++;
                }
                else
                    while (i < text.Length && !char.IsWhiteSpace(text[i]) && text[i] != ';') token.Append(text[i++]);
                var t = token.ToString();
                if (join)
                {
                    var last = current.Parameters.Last();
                    current.Parameters[current.Parameters.Count - 1] = new KeyValuePair<string, object>(last.Key, (last.Value as object[] ?? new[] { last.Value }).Concat(new[] { Value(t, quoted) }).ToArray());
                }
                else if (current == null)
                    statements.Add(current = new Command(t, false));
                else if (!quoted && t.Length > 1 && t[0] == '-' && char.IsLetter(t[1]))
                {
                    int colon = t.IndexOf(':');
                    current.Parameters.Add(new KeyValuePair<string, object>(colon < 0 ? t.Substring(1) : t.Substring(1, colon - 1), colon < 0 ? NoValue : Value(t.Substring(colon + 1), false)));
                }
                else if (current.Parameters.Count > 0 && current.Parameters.Last().Value == NoValue)
                    current.Parameters[current.Parameters.Count - 1] = new KeyValuePair<string, object>(current.Parameters.Last().Key, Value(t, quoted));
                else
                    current.Parameters.Add(new KeyValuePair<string, object>(null, Value(t, quoted)));
                join = quoted && current.Parameters.Count > 0 && i < text.Length && text[i] == ',';
                if (join) i++;
            }
            return statements;
        }

        // PowerShell reads U+2018-U+201B as single quotes and U+201C-U+201E as double quotes.
        static char QuoteKind(char ch) { return "'\u2018\u2019\u201A\u201B".IndexOf(ch) >= 0 ? '\'' : "\"\u201C\u201D\u201E".IndexOf(ch) >= 0 ? '"' : ch; }

        static object Value(string token, bool quoted)
        {
            // Every $ token other than $true and $false gives null here, even a variable that was
            // set, and a bare word such as 5 stays a string. PowerShell would substitute the
            // variable's value and read 5 as an integer.
            if (quoted || !token.StartsWith("$")) return token;
            if (string.Equals(token, "$true", StringComparison.OrdinalIgnoreCase)) return true;
            if (string.Equals(token, "$false", StringComparison.OrdinalIgnoreCase)) return false;
            return null;
        }

        static PSObject Output(object baseObject, params object[] nameValues)
        {
            var o = new PSObject(baseObject);
            for (int i = 0; i < nameValues.Length; i += 2)
                o.Properties.Add(new PSPropertyInfo((string)nameValues[i], nameValues[i + 1]));
            return o;
        }

        static IEnumerable<PSObject> ImportModule(Call c)
        {
            foreach (var name in c.S("Name").Split(','))
            {
                var module = Modules.FirstOrDefault(m => string.Equals(m, name.Trim(), StringComparison.OrdinalIgnoreCase));
                if (module == null)
                    throw new RuntimeException(string.Format("The specified module '{0}' was not loaded because no valid module file was found in any module directory.", name));
                // Importing only records the name, and only ActiveDirectory and GroupPolicy are
                // accepted; the set of cmdlets stays the fixed Table. PowerShell instead loads the
                // module's own commands.
                c.Runspace.InitialSessionState.Modules.Add(module);
            }
            return new PSObject[0];
        }

        static IEnumerable<PSObject> NewPSDrive(Call c)
        {
            if (!string.Equals(c.S("PSProvider"), "ActiveDirectory", StringComparison.OrdinalIgnoreCase) || !c.Runspace.InitialSessionState.Modules.Contains("ActiveDirectory"))
                throw new RuntimeException(string.Format("Cannot find a provider with the name '{0}'.", c.S("PSProvider")));
            using (c.AD())
                return new[] { Output(null, "Name", c.S("Name"), "Provider", "ActiveDirectory", "Root", c.S("Root"), "Server", c.S("Server")) };
        }

        static IEnumerable<PSObject> NewPSSession(Call c)
        {
            var uri = new Uri(c.S("ConnectionUri"));
            var session = new PSSession(uri.IsDefaultPort ? uri.Host : uri.Host + ":" + uri.Port, c.S("ConfigurationName"), c.Args.ContainsKey("Credential") ? c.Args["Credential"] as PSCredential : null);
            try
            {
                // Opening the session only tests an LDAP connection and bind to the URI's host,
                // then closes it. PowerShell opens a WinRM connection to the URI and keeps it
                // open.
                using (new Directory(session.ComputerName, session.Credential)) { }
            }
            catch (LdapException e)
            {
                throw new RuntimeException(string.Format("Connecting to remote server {0} failed with the following error message : {1}", uri.Host, e.Message), e);
            }
            return new[] { Output(session, "Name", session.Name, "ComputerName", session.ComputerName, "ConfigurationName", session.ConfigurationName, "State", "Opened") };
        }

        static IEnumerable<PSObject> ImportPSSession(Call c)
        {
            var session = c.Args["Session"] as PSSession ?? (c.Args["Session"] as PSObject)?.BaseObject as PSSession;
            if (session == null)
                throw Bind("Session", c.Args["Session"], "System.Management.Automation.Runspaces.PSSession");
            c.Runspace.ImportedSession = session;
            return new PSObject[0];
        }

        static IEnumerable<PSObject> GetADDomainController(Call c)
        {
            using (var d = c.AD())
                return new[] { Output(null, "HostName", d.Server, "Domain", d.DnsDomain, "DefaultPartition", d.DomainDn) };
        }

        static IEnumerable<PSObject> SetADObject(Call c)
        {
            using (var d = c.AD())
            {
                var target = d.Find(c.S("Identity"), "(objectClass=*)", d.DomainDn);
                if (c.Has("ProtectedFromAccidentalDeletion"))
                {
                    bool protect = c.Bool("ProtectedFromAccidentalDeletion");
                    d.EditSecurityDescriptor(target.DN, acl => DenyEveryone(acl, DeleteAndDeleteTree, protect));
                    int comma = target.DN.IndexOf(',');
                    if (protect && comma > 0)
                        d.EditSecurityDescriptor(target.DN.Substring(comma + 1), acl => DenyEveryone(acl, DeleteChild, true));
                }
            }
            return new PSObject[0];
        }

        static bool DenyEveryone(RawAcl acl, int mask, bool on)
        {
            var everyone = new SecurityIdentifier(Everyone);
            bool found = false;
            for (int i = acl.Count - 1; i >= 0; i--)
            {
                var ace = acl[i] as CommonAce;
                if (ace != null && ace.AceQualifier == AceQualifier.AccessDenied && ace.SecurityIdentifier == everyone && ace.AccessMask == mask)
                {
                    found = true;
                    if (!on) acl.RemoveAce(i);
                }
            }
            if (on && !found)
                acl.InsertAce(0, new CommonAce(AceFlags.None, AceQualifier.AccessDenied, mask, everyone, false, null));
            return on != found;
        }

        static IEnumerable<PSObject> GetGPOReport(Call c)
        {
            if (!string.Equals(c.S("ReportType"), "Xml", StringComparison.OrdinalIgnoreCase))
                throw new RuntimeException("Only -ReportType Xml is carried out here.");
            using (var d = c.AD())
            {
                var id = "{" + Guid.Parse(c.S("Guid")).ToString().ToUpperInvariant() + "}";
                var gpo = d.Read(string.Format("CN={0},CN=Policies,CN=System,{1}", id, d.DomainDn));
                if (gpo == null)
                    throw new RuntimeException(string.Format("The GPO with ID {0} was not found in the {1} domain.", id, d.DnsDomain));
                XNamespace ns = "http://www.microsoft.com/GroupPolicy/Settings", types = "http://www.microsoft.com/GroupPolicy/Types";
                int version, flags;
                int.TryParse(Directory.Get(gpo, "versionNumber"), out version);
                int.TryParse(Directory.Get(gpo, "flags"), out flags);
                // The report is built only from the GPO's directory entry and the entries linking
                // to it. The real report also includes the policy settings stored in the GPO's
                // files in SYSVOL.
                var report = new XElement(ns + "GPO",
                    new XElement(ns + "Identifier", new XElement(types + "Identifier", id), new XElement(types + "Domain", d.DnsDomain)),
                    new XElement(ns + "Name", Directory.Get(gpo, "displayName")),
                    new XElement(ns + "CreatedTime", Directory.Get(gpo, "whenCreated")),
                    new XElement(ns + "ModifiedTime", Directory.Get(gpo, "whenChanged")),
                    new XElement(ns + "Computer", new XElement(ns + "VersionDirectory", version & 0xFFFF), new XElement(ns + "Enabled", (flags & 2) == 0)),
                    new XElement(ns + "User", new XElement(ns + "VersionDirectory", version >> 16), new XElement(ns + "Enabled", (flags & 1) == 0)),
                    d.Search(d.DomainDn, string.Format("(gPLink=*{0}*)", id)).Select(som => new XElement(ns + "LinksTo", new XElement(ns + "SOMPath", som.DN))));
                var path = c.S("Path");
                if (!Path.IsPathRooted(path))
                    throw new DirectoryNotFoundException(string.Format("Could not find a part of the path '{0}'.", path));
                report.Save(path);
            }
            return new PSObject[0];
        }

        static LdapEntry FindPolicy(Directory d, string identity)
        {
            return d.Find(identity, "(objectClass=msDS-PasswordSettings)", d.DomainDn, "cn", "name");
        }

        static IEnumerable<PSObject> NewPolicy(Call c)
        {
            if (!c.Has("Name") || !c.Has("Precedence"))
                throw new RuntimeException("Cannot process command because of one or more missing mandatory parameters: " + (c.Has("Name") ? "Precedence." : "Name."));
            foreach (var p in PolicyDefaults.Where(p => !c.Has(p.Key)))
                c.Args[p.Key] = p.Value;
            using (var d = c.AD())
            {
                var attrs = PolicyValues(c, null);
                attrs["objectClass"] = "msDS-PasswordSettings";
                attrs["cn"] = c.S("Name");
                attrs["name"] = c.S("Name");
                d.Add(string.Format("CN={0},CN=Password Settings Container,CN=System,{1}", EscapeRdn(c.S("Name")), d.DomainDn), attrs);
            }
            return new PSObject[0];
        }

        static IEnumerable<PSObject> SetPolicy(Call c)
        {
            using (var d = c.AD())
            {
                var policy = FindPolicy(d, c.S("Identity"));
                var attrs = PolicyValues(c, policy);
                d.Modify(policy.DN, attrs.Where(a => c.Has(PolicyAttributes.First(p => p.Value == a.Key).Key) && (a.Value != null || policy.getAttribute(a.Key) != null)).Select(a => a.Value == null ?
                    new LdapModification(LdapModification.DELETE, new LdapAttribute(a.Key)) : Directory.Replace(a.Key, a.Value)).ToArray());
            }
            return new PSObject[0];
        }

        // The attribute values a policy ends with (the cmdlet's arguments over what the policy holds), checked against AD's ranges.
        static Dictionary<string, string> PolicyValues(Call c, LdapEntry existing)
        {
            var v = new Dictionary<string, string>();
            foreach (var p in PolicyAttributes)
            {
                if (!c.Has(p.Key))
                    v[p.Value] = existing == null ? null : Directory.Get(existing, p.Value);
                else if (p.Key.EndsWith("Enabled"))
                    v[p.Value] = c.Bool(p.Key) ? "TRUE" : "FALSE";
                else if (p.Key.Contains("Age") || p.Key.StartsWith("LockoutDuration") || p.Key.StartsWith("LockoutObservation"))
                    v[p.Value] = c.Interval(p.Key).ToString();
                else if (p.Key == "Description")
                    v[p.Value] = string.IsNullOrEmpty(c.S(p.Key)) ? null : c.S(p.Key);
                else
                    v[p.Value] = c.Int(p.Key, p.Key == "Precedence" ? 1 : 0, p.Key == "PasswordHistoryCount" ? 1024 : p.Key == "MinPasswordLength" ? 255 : p.Key == "LockoutThreshold" ? 65535 : int.MaxValue).ToString();
            }
            long minAge = long.Parse(v["msDS-MinimumPasswordAge"] ?? "0"), maxAge = long.Parse(v["msDS-MaximumPasswordAge"] ?? "0");
            if (maxAge != long.MinValue && maxAge != 0 && minAge < maxAge)
                throw new RuntimeException("The minimum password age must be less than or equal to the maximum password age.");
            long window = long.Parse(v["msDS-LockoutObservationWindow"] ?? "0"), duration = long.Parse(v["msDS-LockoutDuration"] ?? "0");
            if (duration != long.MinValue && duration != 0 && window < duration)
                throw new RuntimeException("The lockout observation window must be less than or equal to the lockout duration.");
            return v;
        }

        static string EscapeRdn(string value)
        {
            var sb = new StringBuilder();
            foreach (var ch in value)
                sb.Append(",+\"\\<>;=".IndexOf(ch) >= 0 ? "\\" + ch : ch.ToString());
            return sb.ToString();
        }

        static IEnumerable<PSObject> PolicySubject(Call c, bool add)
        {
            using (var d = c.AD())
            {
                var policy = FindPolicy(d, c.S("Identity"));
                var applied = policy.getAttribute("msDS-PSOAppliesTo")?.StringValueArray ?? new string[0];
                var mods = new List<LdapModification>();
                var users = new List<string>();
                foreach (var subject in c.Args["Subjects"] is object[] ? ((object[])c.Args["Subjects"]).Select(o => o.ToString()) : new[] { c.S("Subjects") })
                {
                    var entry = d.Find(subject, "(|(objectClass=user)(objectClass=group))", d.DomainDn, "sAMAccountName");
                    var dn = entry.DN;
                    if (applied.Contains(dn, StringComparer.OrdinalIgnoreCase) == add)
                        throw new RuntimeException(string.Format(add ? "'{0}' is already a subject of the policy '{1}'." : "'{0}' is not a subject of the policy '{1}'.", subject, c.S("Identity")));
                    mods.Add(new LdapModification(add ? LdapModification.ADD : LdapModification.DELETE, new LdapAttribute("msDS-PSOAppliesTo", dn)));
                    users.AddRange(entry.getAttribute("member")?.StringValueArray ?? new[] { dn });
                }
                d.Modify(policy.DN, mods.ToArray());
                foreach (var user in users.Select(dn => d.Read(dn, "(objectClass=user)")).Where(u => u != null))
                    ResultantPso(d, user);
            }
            return new PSObject[0];
        }

        // AD computes msDS-ResultantPSO: of the PSOs applied to the user, else of those applied to its groups, the one of lowest precedence.
        static void ResultantPso(Directory d, LdapEntry user)
        {
            var psos = d.Search(d.DomainDn, "(objectClass=msDS-PasswordSettings)");
            Func<LdapEntry, string[]> subjects = p => p.getAttribute("msDS-PSOAppliesTo")?.StringValueArray ?? new string[0];
            var direct = psos.Where(p => subjects(p).Contains(user.DN, StringComparer.OrdinalIgnoreCase)).ToList();
            var groups = d.Search(d.DomainDn, "(objectClass=group)").Where(g => (g.getAttribute("member")?.StringValueArray ?? new string[0]).Contains(user.DN, StringComparer.OrdinalIgnoreCase)).Select(g => g.DN);
            var best = (direct.Count > 0 ? direct : psos.Where(p => subjects(p).Intersect(groups, StringComparer.OrdinalIgnoreCase).Any()))
                .OrderBy(p => long.Parse(Directory.Get(p, "msDS-PasswordSettingsPrecedence") ?? "0")).FirstOrDefault();
            // The result is stored here with a Modify after each subject change. In AD,
            // msDS-ResultantPSO is a constructed attribute computed on read, and a tie in
            // precedence goes to the lowest objectGUID, whereas OrderBy here keeps search order.
            if (best != null || user.getAttribute("msDS-ResultantPSO") != null)
                d.Modify(user.DN, best == null ? new LdapModification(LdapModification.DELETE, new LdapAttribute("msDS-ResultantPSO")) : Directory.Replace("msDS-ResultantPSO", best.DN));
        }

        static readonly string[] MailboxAttributes = { "mailNickname", "homeMDB", "mail", "proxyAddresses", "msExchRecipientTypeDetails", "msExchRecipientDisplayType" };

        static LdapEntry FindMailbox(Directory d, string identity, bool enabled)
        {
            try
            {
                return d.Find(identity, enabled ? "(&(objectClass=user)(homeMDB=*))" : "(objectClass=user)", d.DomainDn, "sAMAccountName", "userPrincipalName", "mailNickname", "cn", "displayName");
            }
            catch (RuntimeException e) when (e.InnerException == null && e.Message.StartsWith("Cannot find"))
            {
                throw new RuntimeException(string.Format("The operation couldn't be performed because object '{0}' couldn't be found on '{1}'.", identity, d.Server));
            }
        }

        static IEnumerable<PSObject> EnableMailbox(Call c)
        {
            using (var d = c.Exchange())
            {
                var user = FindMailbox(d, c.S("Identity"), false);
                if (Directory.Get(user, "homeMDB") != null)
                    throw new RuntimeException(string.Format("The recipient '{0}' is already a UserMailbox; Enable-Mailbox needs a user without a mailbox.", c.S("Identity")));
                LdapEntry database;
                try
                {
                    database = d.Find(c.S("Database"), "(objectClass=msExchMDB)", d.ConfigDn, "cn", "name");
                }
                catch (RuntimeException)
                {
                    throw new RuntimeException(string.Format("Couldn't find database \"{0}\". Make sure you have typed it correctly.", c.S("Database")));
                }
                var alias = string.IsNullOrEmpty(c.S("Alias")) ? Directory.Get(user, "sAMAccountName") : c.S("Alias");
                var mail = alias + "@" + d.DnsDomain;
                var values = new[] { alias, database.DN, mail, "SMTP:" + mail, "1", "1073741824" };
                // Only these six attributes are written. Exchange's Enable-Mailbox also sets
                // further recipient attributes, such as legacyExchangeDN and msExchMailboxGuid.
                d.Modify(user.DN, MailboxAttributes.Select((a, i) => Directory.Replace(a, values[i])).ToArray());
                return new[] { Output(null, "Name", Directory.Get(user, "cn"), "Alias", alias, "SamAccountName", Directory.Get(user, "sAMAccountName"),
                    "Database", Directory.Get(database, "cn"), "PrimarySmtpAddress", mail, "DistinguishedName", user.DN, "RecipientTypeDetails", "UserMailbox") };
            }
        }

        static IEnumerable<PSObject> DisableMailbox(Call c)
        {
            using (var d = c.Exchange())
            {
                var user = FindMailbox(d, c.S("Identity"), true);
                // Disabling removes only the listed attributes. Exchange also clears its other
                // recipient attributes and disconnects the mailbox in the store.
                d.Modify(user.DN, MailboxAttributes.Where(a => user.getAttribute(a) != null).Select(a => new LdapModification(LdapModification.DELETE, new LdapAttribute(a))).ToArray());
            }
            return new PSObject[0];
        }

        static IEnumerable<PSObject> NewMailboxExportRequest(Call c)
        {
            var path = c.S("FilePath");
            using (var d = c.Exchange())
            {
                var user = FindMailbox(d, c.S("Mailbox"), true);
                // Any rooted local path is accepted, and the file is written at once. Exchange
                // requires a UNC share path and queues the export, so its result first shows
                // Queued rather than Completed.
                if (!Path.IsPathRooted(path))
                    throw new DirectoryNotFoundException(string.Format("Could not find a part of the path '{0}'.", path));
                var ldif = new StringBuilder("dn: " + user.DN + "\n");
                var strict = new UTF8Encoding(false, true);
                foreach (LdapAttribute a in user.getAttributeSet())
                    foreach (sbyte[] value in a.ByteValueArray)
                    {
                        var bytes = (byte[])(Array)value;
                        string text = null;
                        try { text = strict.GetString(bytes); } catch (ArgumentException) { }
                        ldif.Append(text != null && text.All(ch => !char.IsControl(ch)) ? a.Name + ": " + text + "\n" : a.Name + ":: " + Convert.ToBase64String(bytes) + "\n");
                    }
                File.WriteAllText(path, ldif.ToString());
                return new[] { Output(null, "Name", "MailboxExport", "Mailbox", user.DN, "FilePath", path, "Status", "Completed") };
            }
        }
    }
}
