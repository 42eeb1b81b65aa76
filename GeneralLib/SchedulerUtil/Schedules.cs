/*
 * Timing definitions for the four kinds of schedule, kept in public fields so that XmlSerializer
 * writes them. Each subclass keeps a parameterless constructor for deserialization and adds the
 * fields its kind needs. The XmlInclude list on the base class lets a member typed as
 * ScheduleBase, such as ASNScheduler.ScheInstance, round-trip as its actual subclass. Sets of
 * days, months and weeks are int bit codes built from the flag enums, for example WeekDay
 * Monday|Wednesday = 2+8 = 10.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GeneralLib.SchedulerUtil
{
    [XmlInclude(typeof(OnceSchedule)), XmlInclude(typeof(DailySchedule)), XmlInclude(typeof(WeeklySchedule)), XmlInclude(typeof(MonthlySchedule))]
    public abstract class ScheduleBase
    {
        public DateTime StartTime;
        public DateTime EndTime;
        public int RunHour;
        public int RunMinute;

        protected ScheduleBase()
        {
        }

        protected ScheduleBase(int hour, int minute, DateTime start, DateTime end)
        {
            RunHour = hour;
            RunMinute = minute;
            StartTime = start;
            EndTime = end;
        }
    }

    public class OnceSchedule : ScheduleBase
    {
        public DateTime Date;

        public OnceSchedule()
        {
        }

        public OnceSchedule(DateTime date, int hour, int minute)
            : base(hour, minute, date, DateTime.MinValue)
        {
            Date = date;
        }
    }

    public class DailySchedule : ScheduleBase
    {
        public int RunEveryNDays;

        public DailySchedule()
        {
        }

        public DailySchedule(int everyNDays, int hour, int minute, DateTime start, DateTime end)
            : base(hour, minute, start, end)
        {
            RunEveryNDays = everyNDays;
        }
    }

    public class WeeklySchedule : ScheduleBase
    {
        public int RunEveryNWeeks;
        /// <summary>
        /// WeekDay bits, for example Tuesday|Thursday = 4+16 = 20.
        /// </summary>
        public int DaysCode;

        public WeeklySchedule()
        {
        }

        public WeeklySchedule(int everyNWeeks, int daysCode, int hour, int minute, DateTime start, DateTime end)
            : base(hour, minute, start, end)
        {
            RunEveryNWeeks = everyNWeeks;
            DaysCode = daysCode;
        }
    }

    public class MonthlySchedule : ScheduleBase
    {
        /// <summary>
        /// Tells which group of fields is filled: Date uses MonthDates, WeekDay uses MonthWeeks and
        /// WeekDaysCode, and both use MothsCode.
        /// </summary>
        public MonthlyScheduleType ScheType;
        public int MothsCode;
        /// <summary>
        /// Starts as an empty list, not null, for schedules built without dates. The date
        /// constructor stores the caller's list itself, so later changes to that list show here.
        /// </summary>
        public List<int> MonthDates = new List<int>();
        /// <summary>
        /// MonthlyWeeks bits, for example First|Last = 1+16 = 17.
        /// </summary>
        public int MonthWeeks;
        public int WeekDaysCode;

        public MonthlySchedule()
        {
        }

        public MonthlySchedule(int monthsCode, List<int> dates, int hour, int minute, DateTime start, DateTime end)
            : base(hour, minute, start, end)
        {
            ScheType = MonthlyScheduleType.Date;
            MothsCode = monthsCode;
            MonthDates = dates;
        }

        public MonthlySchedule(int monthsCode, int weeksCode, int daysCode, int hour, int minute, DateTime start, DateTime end)
            : base(hour, minute, start, end)
        {
            ScheType = MonthlyScheduleType.WeekDay;
            MothsCode = monthsCode;
            MonthWeeks = weeksCode;
            WeekDaysCode = daysCode;
        }
    }
}
