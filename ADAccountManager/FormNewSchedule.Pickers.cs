/*
 * Drop-down pickers and grid handlers for the new-schedule form. Each checked-list picker's
 * selection is turned into a text summary in its matching text box. The weekday picker is built on
 * first use and shown inside the shared context menu cmsDropDown. The report grid gets its Name
 * and TypeOfSchedule cells colored after binding, and a row is deleted when its first column is
 * clicked.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace ADAccountManager
{
    partial class FormNewSchedule
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void tbOnWeekDaysMonthly_Click(object sender, EventArgs e)
        {
            // The list box is built and filled only once, so the checks it holds carry over
            // between openings of the menu.
            if (chklstbxWeekDayOn == null) {
                chklstbxWeekDayOn = new CheckedListBox();
                chklstbxWeekDayOn.CheckOnClick = true;
                chklstbxWeekDayOn.FormattingEnabled = true;
                chklstbxWeekDayOn.Padding = new Padding(0);
                chklstbxWeekDayOn.SelectedIndexChanged += new System.EventHandler(this.chklstbxWeekDayOn_SelectedIndexChanged);
                // One item is added per WeekDay enum value, in the order Enum.GetValues returns
                // them. The display text is each value's name.
                foreach(GeneralLib.SchedulerUtil.WeekDay weekDay in Enum.GetValues(typeof(GeneralLib.SchedulerUtil.WeekDay))) {
                  chklstbxWeekDayOn.Items.Add(weekDay);
                }
            }

            // A new host wraps the same list box on every click, and it replaces whatever
            // cmsDropDown held before.
            ToolStripControlHost tscWeekDayOn = new ToolStripControlHost(this.chklstbxWeekDayOn);

            cmsDropDown.Items.Clear();

            cmsDropDown.Items.Add(tscWeekDayOn);

            cmsDropDown.Show(Cursor.Position);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void chklstbxMonthly_MouseLeave(object sender, EventArgs e)
        {
            // Each MouseLeave handler passes its own list box to the shared FormsUtil helper with
            // false.
            FormsUtil.chklstbx_MouseLeave(this.chklstbxMonthly, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void chklstbxMonthDays_MouseLeave(object sender, EventArgs e)
        {
            FormsUtil.chklstbx_MouseLeave(this.chklstbxMonthDays, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void chklstbxMonthlyWeeks_MouseLeave(object sender, EventArgs e)
        {
            FormsUtil.chklstbx_MouseLeave(this.chklstbxMonthlyWeeks, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void chklstbxWeekDayOn_MouseLeave(object sender, EventArgs e)
        {
            FormsUtil.chklstbx_MouseLeave(this.chklstbxWeekDayOn, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void dgvComputers_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Nothing is done when the grid has no rows.
            if(dgvReports.Rows.Count <= 0) return;

            // The cells are tinted one at a time so that the Name and TypeOfSchedule columns stand
            // out from the rest of the row.
            foreach(DataGridViewRow dgvr in dgvReports.Rows) {
                DataGridViewCell dgvc;
                dgvc = dgvr.Cells["Name"];
                if(dgvc != null)
                    dgvc.Style.BackColor = System.Drawing.Color.FromArgb(236, 242, 241);
                dgvc = dgvr.Cells["TypeOfSchedule"];
                if(dgvc != null)
                    dgvc.Style.BackColor = System.Drawing.Color.FromArgb(218, 226, 232);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void dgvComputers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in column 0 delete a row. RowIndex is -1 for the column header, so a
            // header click is ignored.
            if(e.ColumnIndex != 0 || e.RowIndex < 0) return;

            dgvReports.Rows.RemoveAt(e.RowIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void chklstbxMonthly_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first checked item gets the prefix and the rest are joined with ", ". With 1 and
            // 3 checked, the text is "Month(1, 3". If nothing is checked, the text box is cleared
            // to an empty string.
            string s = "";
            int count = 0;

            foreach(object o in this.chklstbxMonthly.CheckedItems) {
                if(count == 0) {
                    s += "Month(" + o;
                    count++;
                    continue;
                }

                s += ", " + o;
            }

            this.tbMonthMonthly.Text = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void chklstbxMonthDays_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The summary is built the same way as the month summary, but with the prefix "Day(".
            string s = "";

            int count = 0;

            foreach(object o in this.chklstbxMonthDays.CheckedItems) {
                if(count == 0) {
                    s += "Day(" + o;
                    count++;
                    continue;
                }

                s += ", " + o;
            }

            this.tbDayMonthly.Text = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chklstbxMonthlyWeeks_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The week summary uses the prefix "On(" and is written to tbOnEnumMonthly.
            string s = "";

            int count = 0;

            foreach(object o in this.chklstbxMonthlyWeeks.CheckedItems) {
                if(count == 0) {
                    s += "On(" + o;
                    count++;
                    continue;
                }

                s += ", " + o;
            }

            this.tbOnEnumMonthly.Text = s;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chklstbxWeekDayOn_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The weekday summary also uses "On(". It is written to the text box whose click opens
            // this picker.
            string s = "";

            int count = 0;

            foreach(object o in this.chklstbxWeekDayOn.CheckedItems) {
                if(count == 0) {
                    s += "On(" + o;
                    count++;
                    continue;
                }

                s += ", " + o;
            }

            this.tbOnWeekDaysMonthly.Text = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblHeader_Paint(object sender, PaintEventArgs e)
        {
            // Header painting is handed to the shared FormsUtil routine.
            FormsUtil.lblHeader_Paint(sender, e);
        }
    }
}
