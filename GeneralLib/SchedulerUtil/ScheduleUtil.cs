/*
 * Loads a domain's saved schedules and converts between the int flag codes of WeekDay,
 * MonthsOfYear and MonthlyWeeks and lists of their names. Schedules are read from every .xml file
 * in config/<domain>/schedules beside the assembly, each through
 * ASNScheduler.GetScheduleFromByteData, so one file that cannot be read stops the whole load with
 * an exception. A folder that does not exist gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace GeneralLib.SchedulerUtil
{
    public static class ScheduleUtil
    {
        public static string GetSchedulesFolder(string domainName)
        {
            string exeDir = Path.GetDirectoryName(typeof(ScheduleUtil).Assembly.Location);
            return Path.Combine(exeDir, "config", domainName, "schedules");
        }

        public static List<ASNScheduler> GetAllSchedules(string domainName)
        {
            List<ASNScheduler> schedules = new List<ASNScheduler>();
            string folder = GetSchedulesFolder(domainName);
            if (!Directory.Exists(folder))
                return schedules;

            // Files are taken in the order the file system returns them, without sorting.
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                schedules.Add(ASNScheduler.GetScheduleFromByteData(File.ReadAllBytes(file)));
            }
            return schedules;
        }

        public static int GetDaysCodeFromDays(List<string> days)
        {
            return GetCode(typeof(WeekDay), days);
        }

        public static List<string> GetDaysFromCode(int code)
        {
            return GetNames(typeof(WeekDay), code);
        }

        public static int GetMonthsCodeFromMonths(List<string> months)
        {
            return GetCode(typeof(MonthsOfYear), months);
        }

        public static List<string> GetMonthsFromCode(int code)
        {
            return GetNames(typeof(MonthsOfYear), code);
        }

        public static List<string> GetWeeksFromCode(int code)
        {
            return GetNames(typeof(MonthlyWeeks), code);
        }

        /// <summary>
        /// A name matches a member when, after trimming, it ends with that member's name, ignoring
        /// case, so "monday" and "Every Monday" both give Monday. Unknown names add nothing, and
        /// repeated names set the same bit once. For example, ["Sunday", "friday"] gives 1|32 = 33.
        /// No member name ends with another member's name, so each name sets at most one bit.
        /// </summary>
        private static int GetCode(Type enumType, List<string> names)
        {
            int code = 0;
            foreach (string name in names)
            {
                foreach (object value in Enum.GetValues(enumType))
                {
                    if (name.Trim().EndsWith(value.ToString(), StringComparison.OrdinalIgnoreCase))
                        code |= (int)value;
                }
            }
            return code;
        }

        /// <summary>
        /// Lists the members whose bit is set, in ascending value order. Bits without a member are
        /// ignored; for example, 33 gives Sunday and Friday, and 0 gives an empty list.
        /// </summary>
        private static List<string> GetNames(Type enumType, int code)
        {
            List<string> names = new List<string>();
            foreach (object value in Enum.GetValues(enumType))
            {
                if ((code & (int)value) != 0)
                    names.Add(value.ToString());
            }
            return names;
        }
    }
}
