/*
 * Event handlers for the new-schedule form. Trigger radio buttons swap the visible trigger panel
 * and reorder tab stops. The monthly "On"/"Day" buttons switch which monthly fields are editable.
 * The report picker adds a configured report as a grid row. Save checks the input and the
 * scheduler service state, then sends the serialized schedule to the service. The month and day
 * boxes open lazily built checked lists inside a shared drop-down.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib.SchedulerUtil;
using IADMScheduler;
using WelleTor;
using GeneralLib.Install;

namespace ADAccountManager
{
    public partial class FormNewSchedule : FormBase
    {
        /// <summary>
        /// CheckedChanged fires on both the button being checked and the one being unchecked, so
        /// the Checked test lets only the newly selected trigger act. Tab indices 16 and 17 put
        /// that trigger's input just before Save.
        /// </summary>
        private void rbOneTime_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbOneTime.Checked)
            {
                ShowControlInTrigger(pnlOneTime);
                dtpOnetime.TabIndex = 16;
                btnSave.TabIndex = 17;
            }
        }

        private void rbDaily_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbDaily.Checked)
            {
                ShowControlInTrigger(pnlDaily);
                nudRecurDaysfrDay.TabIndex = 16;
                btnSave.TabIndex = 17;
            }
        }

        private void rbWeekly_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbWeekly.Checked)
            {
                ShowControlInTrigger(pnlWeekly);
                nudRecurdaysfrWeekly.TabIndex = 16;
                chklstbxWeekly.TabIndex = 17;
                btnSave.TabIndex = 18;
            }
        }

        private void rbMonthly_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbMonthly.Checked)
            {
                ShowControlInTrigger(pnlMonthly);
            }

        }

        /// <summary>
        /// "On" and "Day" are mirror images: "On" enables the weekday and ordinal fields and
        /// disables day-of-month, and rdobDay does the reverse.
        /// </summary>
        private void rdobtnOn_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdobtnOn.Checked == true)
            {
                tbDayMonthly.Enabled = false;
                tbOnWeekDaysMonthly.Enabled = true;
                tbOnEnumMonthly.Enabled = true;
            }
        }

        private void rdobDay_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdobDay.Checked == true)
            {
                tbDayMonthly.Enabled = true;
                tbOnWeekDaysMonthly.Enabled = false;
                tbOnEnumMonthly.Enabled = false;
            }
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {

        }

        private void btnRemove_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Nothing is added unless the picker returns OK. InitReportCriteria runs before any
        /// selection is read. Grid columns are: 1 object type (display name, Tag holds the type), 2
        /// report (Tag holds its key), 3 domain, 4 argument, 5 file type. The row Tag keeps the
        /// argument object.
        /// </summary>
        private void btnAddComputerToManage_Click(object sender, System.EventArgs e)
        {
            ucReportNew = new UcScheduleReportPicker();
            if (!(DialogResult.OK == ucReportNew.ShowDialog()))
            {
                return;
            }
            ucReportNew.InitReportCriteria();
            int index = dgvReports.Rows.Add();
            dgvReports.Rows[index].Cells[1].Tag = ucReportNew.SelectedObjectType;
            dgvReports.Rows[index].Cells[1].Value = CurrentSettings.ObjectTypesDisplayNames[ucReportNew.SelectedObjectType];
            dgvReports.Rows[index].Cells[5].Value = ucReportNew.SelectedFileType;
            dgvReports.Rows[index].Cells[2].Value = ucReportNew.SelectedReport.Value;
            dgvReports.Rows[index].Cells[2].Tag = ucReportNew.SelectedReport.Key;
            dgvReports.Rows[index].Cells[3].Value = ucReportNew.SelectedDomain;
            dgvReports.Rows[index].Tag = ucReportNew.ScheReportArgObject;
            // With no string argument, display and Tag both use the argument object's text, or
            // empty when it is null. Otherwise the displayed text swaps the splitter for spaces
            // while the Tag keeps the raw joined string. For example, "a" and "b" joined by the
            // splitter display as "a b".
            dgvReports.Rows[index].Cells[4].Value = string.IsNullOrEmpty(ucReportNew.ScheReportArg) ? (ucReportNew.ScheReportArgObject ?? string.Empty).ToString() : ucReportNew.ScheReportArg.Replace(CommonVariables.ScheduleInputSplitter, " ");
            dgvReports.Rows[index].Cells[4].Tag = string.IsNullOrEmpty(ucReportNew.ScheReportArg) ? (ucReportNew.ScheReportArgObject ?? string.Empty).ToString() : ucReportNew.ScheReportArg;
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {

            // The && short-circuits, so the schedule instance is built only after UI validation
            // passes. If either returns false, nothing is sent.
            if (UIValidation() && GetScheduleInstance())
            {

                ServiceState _serviceState;
                try
                {
                    // Only Starting or Running counts as usable. Any other state shows a message
                    // and leaves the form open without saving.
                    _serviceState = scheduler.GetInstallInterface().GetServiceStateHardWay();
                    if (_serviceState != ServiceState.Starting && _serviceState != ServiceState.Running)
                    {
                        MessageBox.Show(CommonVariables.ScheduleStartMsg, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // A new client is created on each save from the configured IP and port.
                        // Setting DialogResult to OK closes the modal form only after SaveSchedule
                        // returns.
                        IADMScheduler.ServiceClient serviceClient = new ServiceClient(CommonVariables.scheduler_Inip, CommonVariables.Schedulerport.ToString());
                        serviceClient.admScheInterface.SaveSchedule(scheduler.GetScheduleByteData());
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.GetString(), CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The list is built on first click and kept in the field, so checked months persist
        /// between openings. Each click wraps it in a fresh host and replaces the shared
        /// drop-down's contents before showing it at the cursor.
        /// </summary>
        private void tbMonthMonthly_Click(object sender, System.EventArgs e)
        {
            if (chklstbxMonthly == null)
            {
                chklstbxMonthly = new CheckedListBox();
                chklstbxMonthly.CheckOnClick = true;
                chklstbxMonthly.Padding = new System.Windows.Forms.Padding(0);
                chklstbxMonthly.SelectedIndexChanged += new EventHandler(chklstbxMonthly_SelectedIndexChanged);

                foreach (MonthsOfYear moy in Enum.GetValues(typeof(MonthsOfYear)))
                    chklstbxMonthly.Items.Add(moy);
            }

            ToolStripControlHost _tscHost = new ToolStripControlHost(chklstbxMonthly);
            cmsDropDown.Items.Clear();
            cmsDropDown.Items.Add(_tscHost);
            cmsDropDown.Show(Cursor.Position);
        }

        private void tbDayMonthly_Click(object sender, System.EventArgs e)
        {
            if (chklstbxMonthDays == null)
            {
                chklstbxMonthDays = new CheckedListBox();
                chklstbxMonthDays.CheckOnClick = true;
                chklstbxMonthDays.MultiColumn = true;
                chklstbxMonthDays.Padding = new System.Windows.Forms.Padding(0);
                chklstbxMonthDays.SelectedIndexChanged += new EventHandler(chklstbxMonthDays_SelectedIndexChanged);

                // Days 1 to 31 are offered whatever months are chosen.
                for (int i = 1; i <= 31; i++)
                {
                    chklstbxMonthDays.Items.Add(i);
                }
            }

            ToolStripControlHost tscHost = new ToolStripControlHost(chklstbxMonthDays);
            cmsDropDown.Items.Clear();
            cmsDropDown.Items.Add(tscHost);
            cmsDropDown.Show(Cursor.Position);
        }

        private void tbOnEnumMonthly_Click(object sender, System.EventArgs e)
        {
            // Unlike the month and day pickers, the weeks list is shown in place on the form, not
            // inside the drop-down.
            chklstbxMonthlyWeeks.Visible = true;
            chklstbxMonthlyWeeks.Focus();
        }
    }
}
