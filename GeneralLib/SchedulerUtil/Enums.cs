/*
 * Enumerations for the kinds of schedule and for bit-flag sets of weekdays, months and weeks of a
 * month. The flag values are powers of two, so several can be ORed into one int code; for example,
 * Monday|Friday = 2+32 = 34. ScheduleUtil converts between these codes and lists of names.
 */
using System;

namespace GeneralLib.SchedulerUtil
{
    public enum ScheduleType
    {
        Once,
        Daily,
        Weekly,
        Monthly
    }

    public enum MonthlyScheduleType
    {
        Date,
        WeekDay
    }

    [Flags]
    public enum WeekDay
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64
    }

    [Flags]
    public enum MonthsOfYear
    {
        January = 1,
        February = 2,
        March = 4,
        April = 8,
        May = 16,
        June = 32,
        July = 64,
        August = 128,
        September = 256,
        October = 512,
        November = 1024,
        December = 2048
    }

    [Flags]
    public enum MonthlyWeeks
    {
        First = 1,
        Second = 2,
        Third = 4,
        Fourth = 8,
        Last = 16
    }
}
