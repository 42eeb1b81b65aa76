// Stand-in for ADMgmt.WinService.exe, the "ADMgmt Report Sender" Windows service that keeps the report schedules.
// It only receives SaveSchedule (an HTTP POST of the schedule bytes from IADMScheduler.ServiceClient) on 127.0.0.1 at the
// ADManagerPort of the config.xml beside it, and stores the schedule where ScheduleUtil.GetAllSchedules reads it back.
// It runs from <program folder>/config, so it loads GeneralLib.dll from the program's folder.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml.Linq;
using GeneralLib.SchedulerUtil;

namespace ADMgmt.WinService
{
    static class Program
    {
        static readonly string configDir = AppDomain.CurrentDomain.BaseDirectory;

        static void Main()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
                Assembly.LoadFrom(Path.GetFullPath(Path.Combine(configDir, "..", new AssemblyName(e.Name).Name + ".dll")));
            Run();
        }

        static void Run()
        {
            string settings = Path.Combine(configDir, "config.xml");
            int port = File.Exists(settings) ? ((int?)XElement.Load(settings).Attribute("ADManagerPort") ?? 8884) : 8884;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    MemoryStream body = new MemoryStream();
                    context.Request.InputStream.CopyTo(body);
                    ASNScheduler schedule = ASNScheduler.GetScheduleFromByteData(body.ToArray());
                    string folder = ScheduleUtil.GetSchedulesFolder(schedule.TargetDomain);
                    Directory.CreateDirectory(folder);
                    File.WriteAllBytes(Path.Combine(folder, schedule.ScheduleId + ".xml"), body.ToArray());
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }
    }
}
