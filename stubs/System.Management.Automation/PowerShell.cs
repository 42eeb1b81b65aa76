// Stand-in for System.Management.Automation (PowerShell): the types and members HelperUtil calls. There is no
// PowerShell engine: Invoke carries out the few cmdlets the program sends (Cmdlets.cs) on the LDAP directory and
// reports any other command, and every failure, as an error record in Streams.Error (Invoke throws on -ErrorAction Stop).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Security;
using Novell.Directory.Ldap;

namespace System.Management.Automation
{
    public enum ActionPreference { SilentlyContinue, Stop, Continue, Inquire, Ignore }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class ActionPreferenceStopException : RuntimeException
    {
        public ActionPreferenceStopException(ErrorRecord error) : base(error.Exception.Message, error.Exception) { ErrorRecord = error; }

        public ErrorRecord ErrorRecord { get; }
    }

    public class ErrorRecord
    {
        public ErrorRecord(Exception exception, string errorId, object targetObject)
        {
            Exception = exception; FullyQualifiedErrorId = errorId; TargetObject = targetObject;
        }

        public Exception Exception { get; }
        public string FullyQualifiedErrorId { get; }
        public object TargetObject { get; }

        public override string ToString() { return Exception.Message; }
    }

    public class PSDataCollection<T> : Collection<T> { }

    public class PSDataStreams
    {
        public PSDataCollection<ErrorRecord> Error { get; } = new PSDataCollection<ErrorRecord>();
    }

    public class PSCredential
    {
        public PSCredential(string userName, SecureString password) { UserName = userName; Password = password; }

        public string UserName { get; }
        public SecureString Password { get; }

        public NetworkCredential GetNetworkCredential() { return new NetworkCredential(UserName, Password); }
    }

    public class PSPropertyInfo
    {
        public PSPropertyInfo(string name, object value) { Name = name; Value = value; }

        public string Name { get; }
        public object Value { get; set; }
    }

    public class PSMemberInfoCollection<T> : IEnumerable<T> where T : PSPropertyInfo
    {
        readonly List<T> members = new List<T>();

        public T this[string name] { get { return members.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase)); } }

        public void Add(T member) { members.Add(member); }

        public IEnumerator<T> GetEnumerator() { return members.GetEnumerator(); }

        Collections.IEnumerator Collections.IEnumerable.GetEnumerator() { return members.GetEnumerator(); }
    }

    public class PSObject
    {
        public PSObject() { }

        public PSObject(object obj) { BaseObject = obj; }

        public object BaseObject { get; }
        public PSMemberInfoCollection<PSPropertyInfo> Properties { get; } = new PSMemberInfoCollection<PSPropertyInfo>();

        public override string ToString() { return BaseObject?.ToString() ?? string.Join("; ", Properties.Select(p => p.Name + "=" + p.Value)); }
    }

    public class Command
    {
        public Command(string command, bool isScript) { CommandText = command; IsScript = isScript; }

        public string CommandText { get; }
        public bool IsScript { get; }
        public List<KeyValuePair<string, object>> Parameters { get; } = new List<KeyValuePair<string, object>>();
    }

    public class PSCommand
    {
        public PSCommand() { }

        public List<Command> Commands { get; } = new List<Command>();

        public PSCommand AddCommand(string command) { Commands.Add(new Command(command, false)); return this; }

        public PSCommand AddScript(string script) { Commands.Add(new Command(script, true)); return this; }

        public PSCommand AddParameter(string parameterName, object value) { Commands.Last().Parameters.Add(new KeyValuePair<string, object>(parameterName, value)); return this; }

        public PSCommand AddParameter(string parameterName) { return AddParameter(parameterName, true); }

        public PSCommand AddArgument(object value) { return AddParameter(null, value); }

        public void Clear() { Commands.Clear(); }
    }

    public class PowerShell : IDisposable
    {
        PowerShell() { }

        public static PowerShell Create() { return new PowerShell(); }

        public PSCommand Commands { get; set; } = new PSCommand();
        public Runspace Runspace { get; set; }
        Runspace own;
        public PSDataStreams Streams { get; } = new PSDataStreams();
        public bool HadErrors { get; private set; }

        public PowerShell AddCommand(string command) { Commands.AddCommand(command); return this; }

        public PowerShell AddScript(string script) { Commands.AddScript(script); return this; }

        public PowerShell AddParameter(string parameterName, object value) { Commands.AddParameter(parameterName, value); return this; }

        public PowerShell AddParameter(string parameterName) { Commands.AddParameter(parameterName); return this; }

        public PowerShell AddArgument(object value) { Commands.AddArgument(value); return this; }

        public Collection<PSObject> Invoke()
        {
            var runspace = Runspace ?? (own ?? (own = RunspaceFactory.CreateRunspace()));
            // A closed runspace gives InvalidOperationException in this stub, where real
            // PowerShell throws InvalidRunspaceStateException.
            if (Runspace != null && Runspace.RunspaceAvailability != RunspaceAvailability.Available)
                throw new InvalidOperationException("The runspace is not open.");
            HadErrors = false;
            var output = new Collection<PSObject>();
            foreach (var command in Commands.Commands.ToList())
            {
                // Each command runs on its own, and the output of earlier commands is dropped.
                // Real PowerShell instead pipes the output of each added command into the next one
                // as a pipeline.
                output = new Collection<PSObject>();
                var statements = new List<Command> { command };
                try
                {
                    if (command.IsScript)
                        statements = Cmdlets.ParseScript(command.CommandText);
                }
                catch (RuntimeException e)
                {
                    Error(e, command);
                    continue;
                }
                foreach (var statement in statements)
                {
                    try
                    {
                        Cmdlet cmdlet;
                        var call = Cmdlets.Bind(statement, runspace, out cmdlet);
                        foreach (var o in cmdlet.Run(call))
                            output.Add(o);
                    }
                    catch (Exception e)
                    {
                        var ldap = e as LdapException;
                        var record = Error(ldap == null ? e : new RuntimeException(ldap.Message + ": " + ldap.LdapErrorMessage, ldap), statement);
                        if (statement.Parameters.Any(p => string.Equals(p.Key, "ErrorAction", StringComparison.OrdinalIgnoreCase) && string.Equals(p.Value?.ToString(), "Stop", StringComparison.OrdinalIgnoreCase)))
                            throw new ActionPreferenceStopException(record);
                    }
                }
            }
            return output;
        }

        ErrorRecord Error(Exception e, Command command)
        {
            var record = new ErrorRecord(e, e.GetType().Name + "," + command.CommandText, command.CommandText);
            Streams.Error.Add(record);
            HadErrors = true;
            return record;
        }

        public Collection<T> Invoke<T>()
        {
            // Each BaseObject is cast directly rather than passed through PowerShell's type
            // conversion as the real method does. A PSObject made with the parameterless
            // constructor has a null BaseObject here.
            return new Collection<T>(Invoke().Select(o => (T)o.BaseObject).ToList());
        }

        /// <summary>
        /// Does nothing, so a runspace that Invoke created for itself is not closed. The real
        /// PowerShell disposes the runspace it owns.
        /// </summary>
        public void Dispose() { }
    }
}
