/*
 * Converts between the schedule form's controls and the schedule objects in both directions. One
 * path reads the general fields and the report grid into an ADMSchedule target. Another builds a
 * trigger of one of four recurrence kinds from the date pickers, numeric controls and text boxes.
 * The reverse path rebuilds the stored target from the scheduler's XML and refills the text boxes,
 * mail list and grid. Each grid cell carries a Value for the shown text and a Tag for the
 * underlying enum or raw string, and both directions depend on that pairing.
 */
#region Namespaces

using System;
using System.Linq;
using System.Windows.Forms;

using GeneralLib.SchedulerUtil;
using WelleTor;
using CommonLibrary;

#endregion Namespaces

namespace ADAccountManager
{
    /// <summary>
    /// To display new schedule UI
    /// </summary>
    public partial class FormNewSchedule : FormBase
    {
        /// <summary>
        /// To get target and other general properties value from UI 
        /// </summary>
        /// <returns>Schedule target instance</returns>
        private ADMSchedule
                GetTargetAndGenaralFromUI()
        {
            ADMSchedule target = new ADMSchedule();

            target.ScheduleName = this.tbScheduleName.Text;

            target.MailSubject = this.tbSubject.Text;

            target.MailContent = this.tbBody.Text;

            target.TargetMailIds = GetEmailIdList();

            target.RunAs = this.tbRunAs.Text;

            target.Password = this.tbPassword.Text;

            target.EnableCompress = (this.cbCompress.Checked);

            // Each grid row becomes one ADMScheduleInfo, so every row must have the Tags and
            // Values read below set, because ToString and the casts are applied to them directly;
            // SetToUI arranges this for the rows it loads.
            foreach (DataGridViewRow row in this.dgvReports.Rows)
            {
                ADMScheduleInfo info = new ADMScheduleInfo();

                // Inputs keeps the raw string held in the Tag, while InputsDisplayStr keeps the
                // shown text; SetToUI writes them back to the same two places.
                info.Inputs = row.Cells[this.colInputs.Name].Tag.ToString();

                info.InputsDisplayStr = row.Cells[this.colInputs.Name].Value.ToString();

                // Object type and report come from cell Tags holding boxed ObjectType and
                // AvailableFilters values, while FileFormat is cast from the cell Value instead.
                info.ObjType = (ObjectType)row.Cells[this.colObjType.Name].Tag;

                info.Scope = row.Cells[this.colScope.Name].Value.ToString();

                info.FilterType = (AvailableFilters)row.Cells[this.colReport.Name].Tag;

                info.FileFormat = (FileType)row.Cells[this.colFileType.Name].Value;

                target.Info.Add(info);
            }

            target.ManagedScope = CurrentDomainScope;

            return target;
        }

        /// <summary>
        /// To get trigger for target
        /// </summary>
        /// <returns>Trigger based on target</returns>
        private ScheduleBase GetTriggerFromUI()
        {
            ScheduleBase type = null;

            OnceSchedule once;
            DailySchedule daily;
            WeeklySchedule weekly;

            // The selected recurrence kind picks which trigger class is built. All four take the
            // run time only from dtpRunOn's hour and minute, so 14:30 gives hour 14 and minute 30
            // whatever the date part holds.
            ScheduleType selectedType = GetTriggerType();

            switch (selectedType)
            {
                case ScheduleType.Once:

                    once = new OnceSchedule(
                        this.dtpOnetime.Value,
                        int.Parse(this.dtpRunOn.Value.Hour.ToString()),
                        int.Parse(this.dtpRunOn.Value.Minute.ToString()));

                    type = once;

                    break;

                case ScheduleType.Daily:

                    // The recurrence interval comes from the numeric control. The end passed here
                    // is DateTime.MinValue, but start and end are both reset after the switch.
                    daily = new DailySchedule(
                        int.Parse(this.nudRecurDaysfrDay.Value.ToString()),
                        int.Parse(this.dtpRunOn.Value.Hour.ToString()),
                        int.Parse(this.dtpRunOn.Value.Minute.ToString()),
                        this.dtpStartOn.Value,
                        DateTime.MinValue);

                    type = daily;

                    break;

                case ScheduleType.Weekly:

                    weekly = new WeeklySchedule(
                        int.Parse(this.nudRecurdaysfrWeekly.Value.ToString()),
                        ScheduleUtil.GetDaysCodeFromDays(this.GetSelectedWeekDays()),
                        int.Parse(this.dtpRunOn.Value.Hour.ToString()),
                        int.Parse(this.dtpRunOn.Value.Minute.ToString()),
                        this.dtpStartOn.Value,
                        DateTime.MinValue);

                    type = weekly;

                    break;

                case ScheduleType.Monthly:

                    MonthlySchedule monthly = null;
                    // When the day radio button is not checked, the monthly trigger runs on weeks
                    // of the month combined with weekdays; otherwise it runs on the listed dates.
                    bool onWeekDay = !this.rdobDay.Checked;

                    if (onWeekDay)
                    {
                        // Months and weekdays are typed as comma-separated text and split into
                        // lists before being turned into codes.
                        monthly = new MonthlySchedule(
                            ScheduleUtil.GetMonthsCodeFromMonths(this.tbMonthMonthly.Text.Split(',').ToList()),
                            this.GetMonthWeeksCode(this.tbOnEnumMonthly.Text),
                            ScheduleUtil.GetDaysCodeFromDays(this.tbOnWeekDaysMonthly.Text.Split(',').ToList()),
                            int.Parse(this.dtpRunOn.Value.Hour.ToString()),
                            int.Parse(this.dtpRunOn.Value.Minute.ToString()),
                            this.dtpStartOn.Value,
                            this.dtpEndOn.Value);
                    }
                    else
                    {
                        monthly = new MonthlySchedule(
                            ScheduleUtil.GetMonthsCodeFromMonths(this.tbMonthMonthly.Text.Split(',').ToList()),
                            this.GetSelectedDates(this.tbDayMonthly.Text),
                            int.Parse(this.dtpRunOn.Value.Hour.ToString()),
                            int.Parse(this.dtpRunOn.Value.Minute.ToString()),
                            this.dtpStartOn.Value,
                            this.dtpEndOn.Value);
                    }

                    type = monthly;
                    break;
            }

            // Start and end are read again from the pickers' displayed text rather than their
            // Value. TryParse writes straight into the trigger's field, and text that fails to
            // parse leaves DateTime.MinValue. This overrides what the constructors set, including
            // the MinValue end given to daily and weekly triggers.
            type.EndTime = DateTime.TryParse(
                this.dtpEndOn.Text,
                out type.EndTime)
                ? type.EndTime
                : DateTime.MinValue;

            type.StartTime = DateTime.TryParse(
                this.dtpStartOn.Text,
                out type.StartTime)
                ? type.StartTime
                : DateTime.MinValue;

            return type;
        }

        /// <summary>
        /// Update ui from previous values
        /// </summary>
        public void SetToUI()
        {
            this.tbScheduleName.Text = this.scheduler.ScheduleName;

            // The target is stored as an XML string and rebuilt here, so the mail and report
            // fields are read from that object rather than from the scheduler.
            var target = ADMSchedule.GetInstanceFromXmlStr(this.scheduler.TargetStr);

            this.tbSubject.Text = target.MailSubject;

            this.tbBody.Text = target.MailContent;

            // Addresses are appended to the list, not put in place of items already there.
            foreach (string email in target.TargetMailIds)
            {
                this.lbMails.Items.Add(email);
            }

            this.cbCompress.Checked = target.EnableCompress;

            int rowIndex = 0;

            // Rows are filled by column index: 1 object type, 2 report, 3 scope, 4 inputs, 5 file
            // format. This layout must stay in step with the named columns read when building the
            // target, or a saved schedule will not round-trip.
            foreach (ADMScheduleInfo info in target.Info)
            {
                rowIndex = this.dgvReports.Rows.Add();

                this.dgvReports.Rows[rowIndex].Cells[1].Tag = info.ObjType;

                // The Value shows the display name looked up in CurrentSettings, while the Tag
                // keeps the enum that the build path casts back.
                this.dgvReports.Rows[rowIndex].Cells[1].Value =
                    CurrentSettings.ObjectTypesDisplayNames[info.ObjType];

                this.dgvReports.Rows[rowIndex].Cells[5].Value = info.FileFormat;

                // The report name is looked up among the filters of the row's own object type.
                this.dgvReports.Rows[rowIndex].Cells[2].Value =
                    CurrentSettings.GetFilterByCategory(info.ObjType)[info.FilterType];

                this.dgvReports.Rows[rowIndex].Cells[2].Tag = info.FilterType;

                this.dgvReports.Rows[rowIndex].Cells[3].Value = info.Scope;

                this.dgvReports.Rows[rowIndex].Tag = info;

                this.dgvReports.Rows[rowIndex].Cells[4].Value = info.InputsDisplayStr;

                this.dgvReports.Rows[rowIndex].Cells[4].Tag = info.Inputs;

                this.dgvReports.Rows[rowIndex].Tag = info;
            }

            // Trigger controls are filled last, after the general fields and report rows.
            SetValueToTriggerUI();
        }
    }
}
