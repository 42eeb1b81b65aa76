/*
 * Shows the schedules for the current domain in a read-only grid and lets the user create, edit or
 * delete one. Each row keeps its ASNScheduler object in its Tag, so the Edit and Delete handlers
 * work from the selected row's object. After any change that returns OK, or after a delete,
 * LoadSchedules rebuilds the grid from ScheduleUtil.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib.SchedulerUtil;

namespace ADAccountManager
{
    public partial class FormSchedules : FormBase
    {
        public FormSchedules()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the rows first so that a reload never leaves duplicate entries.
        /// </summary>
        private void LoadSchedules()
        {
            dgvSchedules.Rows.Clear();
            foreach (ASNScheduler schedule in ScheduleUtil.GetAllSchedules(CurrentSettings.CurrentDomainName))
            {
                int index = dgvSchedules.Rows.Add(schedule.ScheduleName, schedule.ScheType, schedule.CreatedBy, schedule.LastModified);
                // The Tag holds the schedule object, which Edit and Delete read back from the
                // current row.
                dgvSchedules.Rows[index].Tag = schedule;
            }
        }

        private void FormSchedules_Load(object sender, EventArgs e)
        {
            LoadSchedules();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == ShowChildDialog(this, new FormNewSchedule()))
                LoadSchedules();
        }

        /// <summary>
        /// A double-click on a grid cell also runs this handler.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvSchedules.CurrentRow == null)
                return;

            // The grid reloads only when the dialog returns OK, so a cancelled edit leaves the
            // rows as they were.
            if (DialogResult.OK == ShowChildDialog(this, new FormNewSchedule((ASNScheduler)dgvSchedules.CurrentRow.Tag)))
                LoadSchedules();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvSchedules.CurrentRow == null)
                return;

            ASNScheduler schedule = (ASNScheduler)dgvSchedules.CurrentRow.Tag;
            if (DialogResult.Yes != MessageBox.Show("Delete the schedule '" + schedule.ScheduleName + "'?", CommonVariables.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            // Deletes the file named with the schedule's id plus ".xml" in the folder for the
            // schedule's target domain, then reloads the list.
            File.Delete(Path.Combine(ScheduleUtil.GetSchedulesFolder(schedule.TargetDomain), schedule.ScheduleId + ".xml"));
            LoadSchedules();
        }
    }
}
