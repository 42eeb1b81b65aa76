// Stands in for the Windows service control manager under Mono: a "service" is its exe run as a process, name -> pid kept in a file.
using System;
using System.Diagnostics;
using System.IO;

namespace GeneralLib.Install
{
    public static class WinServiceInstallUtil
    {
        private static string GetPidFile(string serviceName)
        {
            // Pid files live in the user's temp folder, so clearing that folder makes every
            // service read as NotInstalled.
            string dir = Path.Combine(Path.GetTempPath(), "GeneralLib.Services");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, serviceName + ".pid");
        }

        private static Process GetProcess(string serviceName)
        {
            string file = GetPidFile(serviceName);
            int pid;
            // A missing file, or text that is not a number, gives null, just as a process that has
            // exited does.
            if (!File.Exists(file) || !int.TryParse(File.ReadAllText(file).Trim(), out pid)) return null;
            try
            {
                // GetProcessById throws ArgumentException when no process has that id; that case
                // is caught below and gives null.
                Process p = Process.GetProcessById(pid);
                return p.HasExited ? null : p;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        public static ServiceState GetServiceStatus(string serviceName)
        {
            // A pid file without a live process means Stopped. Stopping keeps the file, so a
            // service that has been started never reads as NotInstalled again.
            if (!File.Exists(GetPidFile(serviceName))) return ServiceState.NotInstalled;
            return GetProcess(serviceName) == null ? ServiceState.Stopped : ServiceState.Started;
        }

        public static void InstallAndStart(string serviceName, string displayName, string fileName, string userName, string password)
        {
            // Returns without doing anything if the service is already running, and also if the
            // exe does not exist.
            if (GetProcess(serviceName) != null) return;
            if (!File.Exists(fileName)) return;
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            // On Windows the exe runs directly; elsewhere its path, in quotes, is passed to the
            // mono runtime.
            ProcessStartInfo psi = new ProcessStartInfo(windows ? fileName : "mono", windows ? string.Empty : "\"" + fileName + "\"");
            psi.UseShellExecute = false;
            // Runs in the exe's own folder so that its relative paths resolve there.
            psi.WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(fileName));
            Process p = Process.Start(psi);
            File.WriteAllText(GetPidFile(serviceName), p.Id.ToString());
        }

        public static void StopService(string serviceName)
        {
            Process p = GetProcess(serviceName);
            if (p == null) return;
            // Kill ends the process; WaitForExit then waits up to five seconds for it to go.
            p.Kill();
            p.WaitForExit(5000);
        }
    }
}
