/*
 * Fills the trigger part of the schedule form from an existing schedule and turns control
 * selections back into lists and numeric codes. SetValueToTriggerUI reads scheduler.ScheInstance,
 * checks the radio button for scheduler.ScheType, casts the instance to the matching schedule
 * class and ticks checked-list items by parsing names from ScheduleUtil back into enums. Any
 * checked list searched with IndexOf must already hold those enum values, and ResetControls
 * supplies them for the monthly-weeks and weekly lists. The parsing helpers split comma-separated
 * text and keep the piece after the last '(' or ':' of each entry.
 */
using GeneralLib;
using GeneralLib.SchedulerUtil;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ADAccountManager
{
    public partial class FormNewSchedule : FormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetValueToTriggerUI()
        {
            // DateTime.MinValue stands for an unset time here, so the picker keeps its current
            // value instead of being set to the minimum.
            if (scheduler.ScheInstance.EndTime != DateTime.MinValue)
            {
                dtpEndOn.Value = scheduler.ScheInstance.EndTime;
            }
            if (scheduler.ScheInstance.StartTime != DateTime.MinValue)
            {
                dtpStartOn.Value = scheduler.ScheInstance.StartTime;
            }

            // Only hour and minute are stored, so the date is today and seconds are zero: RunHour
            // 14 and RunMinute 30 show today at 14:30:00.
            dtpRunOn.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, scheduler.ScheInstance.RunHour, scheduler.ScheInstance.RunMinute, 0);

            if (scheduler.ScheType == ScheduleType.Daily)
            {
                rbDaily.Checked = true;

                // The cast relies on ScheType matching the instance's real type; a mismatch throws
                // InvalidCastException.
                DailySchedule dailySchedule = (DailySchedule)scheduler.ScheInstance;
                nudRecurDaysfrDay.Text = dailySchedule.RunEveryNDays.ToString();
            }
            else if (scheduler.ScheType == ScheduleType.Once)
            {
                rbOneTime.Checked = true;

                OnceSchedule once = (OnceSchedule)scheduler.ScheInstance;
                dtpOnetime.Value = once.Date;

            }
            else if (scheduler.ScheType == ScheduleType.Monthly)
            {
                rbMonthly.Checked = true;

                MonthlySchedule monthly = (MonthlySchedule)scheduler.ScheInstance;
                // The returned names are parsed back with Enum.Parse below, so each must be an
                // exact MonthsOfYear member name or ArgumentException is thrown.
                List<string> monthNames = ScheduleUtil.GetMonthsFromCode(monthly.MothsCode);

                tbMonthMonthly.Text = "On months: " + string.Join(",", monthNames);

                MonthsOfYear monthSelected;
                foreach (var item in monthNames)
                {
                    monthSelected = (MonthsOfYear)Enum.Parse(typeof(MonthsOfYear), item);
                    // The items are boxed enum values, so IndexOf matches by value; a missing item
                    // gives -1 and SetItemChecked then throws.
                    chklstbxMonthly.SetItemChecked(chklstbxMonthly.Items.IndexOf(monthSelected), true);
                }

                // Date mode ticks individual day numbers, while the other mode describes the day
                // by week of the month plus weekday.
                if (monthly.ScheType == MonthlyScheduleType.Date)
                {
                    rdobDay.Checked = true;
                    rdobtnOn.Checked = false;
                    foreach (var item in monthly.MonthDates)
                    {
                        // Each MonthDates value is looked up as is, so the list must contain items
                        // equal to those values.
                        chklstbxMonthDays.SetItemChecked(chklstbxMonthDays.Items.IndexOf(item), true);
                    }
                    tbDayMonthly.Text = string.Join(",", GetDatesFromCode(monthly.MonthDates));
                }
                else
                {
                    rdobDay.Checked = false;
                    rdobtnOn.Checked = true;

                    List<string> monthWeeks = ScheduleUtil.GetWeeksFromCode(monthly.MonthWeeks);

                    tbOnEnumMonthly.Text = "On: " + string.Join(",", monthWeeks);

                    MonthlyWeeks monthlyWeek;
                    foreach (var item in monthWeeks)
                    {
                        monthlyWeek = (MonthlyWeeks)Enum.Parse(typeof(MonthlyWeeks), item);
                        chklstbxMonthlyWeeks.SetItemChecked(chklstbxMonthlyWeeks.Items.IndexOf(monthlyWeek), true);

                    }

                    List<string> weekDays = ScheduleUtil.GetDaysFromCode(monthly.WeekDaysCode);

                    tbOnWeekDaysMonthly.Text = "on day(s): " + string.Join(",", weekDays);

                    WeekDay weekDay;
                    foreach (var item in weekDays)
                    {
                        weekDay = (WeekDay)Enum.Parse(typeof(WeekDay), item);
                        chklstbxWeekDayOn.SetItemChecked(chklstbxWeekDayOn.Items.IndexOf(weekDay), true);
                    }

                }
            }
            else if (scheduler.ScheType == ScheduleType.Weekly)
            {
                rbWeekly.Checked = true;

                WeeklySchedule weekly = (WeeklySchedule)scheduler.ScheInstance;
                nudRecurdaysfrWeekly.Text = weekly.RunEveryNWeeks.ToString();

                List<string> weekDays = ScheduleUtil.GetDaysFromCode(weekly.DaysCode);

                foreach (var day in weekDays)
                {
                    // Weekly days are matched on trimmed display text rather than parsed enums,
                    // and break stops at the first match.
                    foreach (var item in chklstbxWeekly.Items)
                    {
                        if (item.ToString().Trim() == day.Trim())
                        {
                            int index = chklstbxWeekly.Items.IndexOf(item);
                            chklstbxWeekly.SetItemChecked(index, true);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The panel shows one control at a time; Clear detaches the previous control without
        /// disposing it, so it can be shown again later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowControlInTrigger(Control control)
        {
            pnlTriggerContent.Controls.Clear();
            control.Dock = DockStyle.Fill;
            pnlTriggerContent.Controls.Add(control);
            control.Show();
        }

        /// <summary>
        /// Items are appended without clearing, so each further call adds another full set of enum
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetControls()
        {
            foreach (MonthlyWeeks item in Enum.GetValues(typeof(MonthlyWeeks)))
            {
                chklstbxMonthlyWeeks.Items.Add(item);
            }
            foreach (WeekDay item in Enum.GetValues(typeof(WeekDay)))
            {
                chklstbxWeekly.Items.Add(item);
            }
        }

        /// <summary>
        /// Recipients come back in list order as ToString text; an empty list box gives an empty
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> GetEmailIdList()
        {
            List<string> to = new List<string>();
            foreach (var item in lbMails.Items)
            {
                to.Add(item.ToString());
            }

            return to;
        }

        /// <summary>
        /// Only ticked items are returned, in display order, as their ToString text (enum names for
        /// the enum items added in ResetControls).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> GetSelectedWeekDays()
        {
            List<string> days = new List<string>();
            foreach (var item in chklstbxWeekly.CheckedItems)
            {
                days.Add(item.ToString());
            }
            return days;
        }

        /// <summary>
        /// Each comma entry keeps its text after the last '(' or ':', so "Day: 12" yields 12; an
        /// empty string or a non-numeric piece makes int.Parse throw FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<int> GetSelectedDates(string strDates)
        {
            List<int> dates = new List<int>();

            string[] lst = strDates.Split(',');
            for (int i = 0; i < lst.Length; i++)
            {
                string item = lst[i];
                dates.Add(int.Parse(item.Split('(', ':').Last().Trim()));
            }
            return dates;
        }

        /// <summary>
        /// Parsed MonthlyWeeks values are summed into one code, so a repeated entry counts twice
        /// and an unknown name makes Enum.Parse throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetMonthWeeksCode(string monthlyWeeks)
        {
            int monthWeeksCode = 0;

            string[] strWeeks = monthlyWeeks.Split(',');
            string str;
            for (int i = 0; i <= strWeeks.Length - 1; i++)
            {
                str = strWeeks[i];
                MonthlyWeeks weeks = (MonthlyWeeks)Enum.Parse(typeof(MonthlyWeeks), str.Split('(', ':').Last().Trim());
                monthWeeksCode += (int)weeks;
            }
            return monthWeeksCode;
        }
    }
}
