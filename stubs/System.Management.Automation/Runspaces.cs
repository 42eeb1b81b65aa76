// Stand-in for System.Management.Automation (PowerShell), namespaces .Runspaces and .Remoting: the types HelperUtil
// names. A Runspace holds the session state the commands run in (modules imported, the remote session imported).
using System.Collections.Generic;

namespace System.Management.Automation.Runspaces
{
    public enum RunspaceAvailability { None, Available, AvailableForNestedCommand, Busy }

    public enum AuthenticationMechanism { Default, Basic, Negotiate, Credssp, Digest, Kerberos }

    public class InitialSessionState
    {
        internal readonly List<string> Modules = new List<string>();

        public static InitialSessionState CreateDefault() { return new InitialSessionState(); }

        public void ImportPSModule(string[] name) { Modules.AddRange(name); }
    }

    public class Runspace : IDisposable
    {
        internal InitialSessionState InitialSessionState = new InitialSessionState();
        internal PSSession ImportedSession;

        public RunspaceAvailability RunspaceAvailability { get; private set; }

        /// <summary>
        /// Open only marks the runspace available; unlike a real runspace it loads none of the
        /// listed modules.
        /// </summary>
        public void Open() { RunspaceAvailability = RunspaceAvailability.Available; }

        public void Close() { RunspaceAvailability = RunspaceAvailability.None; }

        public void Dispose() { Close(); }
    }

    public static class RunspaceFactory
    {
        public static Runspace CreateRunspace() { return new Runspace(); }

        public static Runspace CreateRunspace(InitialSessionState initialSessionState) { return new Runspace { InitialSessionState = initialSessionState }; }
    }

    public class PSSession
    {
        internal PSSession(string computerName, string configurationName, PSCredential credential)
        {
            ComputerName = computerName; ConfigurationName = configurationName; Credential = credential;
        }

        internal readonly PSCredential Credential;
        public string ComputerName { get; }
        public string ConfigurationName { get; }
        /// <summary>
        /// Every session reports the fixed name Session1, where PowerShell numbers its sessions.
        /// </summary>
        public string Name { get { return "Session1"; } }
    }
}

namespace System.Management.Automation.Remoting
{
    public class PSSessionOption
    {
        public bool SkipCACheck { get; set; }
        public bool SkipCNCheck { get; set; }
        public bool SkipRevocationCheck { get; set; }
        public Runspaces.AuthenticationMechanism ProxyAuthentication { get; set; }
    }
}
