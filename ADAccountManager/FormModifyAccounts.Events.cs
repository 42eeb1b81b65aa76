/*
 * Handles the grid, toolbar, timer and progress events of the account-modification form. A click
 * on a grid row either removes the row after confirmation, opens the context menu for selected
 * rows, or runs the second context-menu item for that row. Toolbar handlers add property columns
 * chosen in a properties dialog and clone objects. Timer and callback handlers show a progress
 * form, update the status label with counts, and close the form at the end. Handlers set the
 * shared lastClickedIndex before any menu item runs, so the item can tell which row was clicked.
 */
using CommonLibrary;
using System;
using System.Linq;
using System.Windows.Forms;
using System.DirectoryServices;

using GeneralLib;

namespace ADAccountManager
{
    public partial class FormModifyAccounts : FormBase
    {
        private void dgvData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks have row index -1 and the new-row placeholder holds no object, so both
            // are ignored before the grid is indexed further.
            if (e.RowIndex < 0 || dgvData.Rows[e.RowIndex].IsNewRow)
            {
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                // The menu opens only over a row already in the selection, so its actions apply to
                // the rows the user sees selected.
                if (!dgvData.SelectedRows.Contains(dgvData.Rows[e.RowIndex]))
                {
                    return;
                }
                lastClickedIndex = e.RowIndex;
                cmsOptions.Show(Cursor.Position);
                return;
            }

            // Column 0 acts as a delete button: after a Yes answer the row leaves the grid only,
            // and the status shows the new count, e.g. 5 rows become 4.
            if (e.ColumnIndex == 0)
            {
                if (DialogResult.Yes != MessageBox.Show("ModifyAccountFormConfirmDeleteText",
                    CommonLibrary.CommonVariables.ApplicationName,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question))
                {
                    return;
                }
                dgvData.Rows.RemoveAt(e.RowIndex);
                lblStatus.Text = "ModifyAccountFormLoadedUsersCountText" + dgvData.RowCount;
                return;
            }

            // Column 1 runs the second context-menu item directly, as if it were chosen from the
            // menu for this row.
            if (e.ColumnIndex == 1)
            {
                lastClickedIndex = e.RowIndex;
                cmsOptions.Items[1].PerformClick();
            }
        }

        private void dgvData_CellContentDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Double-clicking does the same as clicking column 1, behind the same guards.
            if (e.RowIndex < 0 || dgvData.Rows[e.RowIndex].IsNewRow)
            {
                return;
            }
            lastClickedIndex = e.RowIndex;
            cmsOptions.Items[1].PerformClick();
        }

        /// <summary>
        /// Processes user request to add a new column (property) to the view of Active Directory objects.
        /// </summary>
        private void tsddColProp_Click(object sender, EventArgs e)
        {
            // The dialog's OverWriteExistingColumns choice is passed along when the chosen
            // attributes become columns, and cancelling leaves the grid unchanged.
            ADPropertiesTemplate newtem = ADPropertiesTemplate.Load(objType, false, false, CurrentSettings.CurrentDomainName);
            FormProperties newp = new FormProperties(newtem, PropertyWindowMode.Create);
            newp.Text = "ModifyAccountFormAddColumnsTitle" + newtem.AccType;
            if (DialogResult.OK != newp.ShowDialog())
            {
                return;
            }
            AddAdvancedPropColumns(newp.GetAttributesAsTemplate(), newp.OverWriteExistingColumns, false);
        }

        private void dgvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Each opening assigns a new ASNRenderer to the dropdown.
        /// </summary>
        private void tsddColAddRemove_DropDownOpening(object sender, System.EventArgs e)
        {
            (sender as ToolStripDropDownItem).DropDown.Renderer = new ASNRenderer();
        }

        private void tsddbCopyAttrs_Click(object sender, EventArgs e)
        {
            CloneExistingObjects(false);
        }

        private void formProgress_CancelProcess(object sender, System.EventArgs e)
        {
            // On cancel, the progress maximum is set to the grid's current row count.
            formProgress.SetProgressMax = dgvData.RowCount;
        }

        private static void shownActionCallback(object a, object b)
        {
            MessageBox.Show("BehaviorDeleteIsCompleteText",
                CommonLibrary.CommonVariables.ApplicationName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        private void timer1_Tick(object a, System.EventArgs b)
        {
            formProgress.Show();
            lblStatus.Text = "ModifyAccountFormUsersCountText";
            // Hiding columns 0 and 1 makes their delete and menu click actions unreachable.
            colDelete.Visible = false;
            colEdit.Visible = false;
        }

        private void timer2_Tick(object a, System.EventArgs b)
        {
            // Each tick shows the current processedCount, which this handler only reads.
            lblStatus.Text = "ModifyAccountFormLoadUsersText" + processedCount;
        }


        private void processCompletedCallback(object a, EventArgs b)
        {
            // Reports the final row count and closes the progress form that timer1_Tick showed.
            lblStatus.Text = "ModifyAccountFormDonelbl" + dgvData.RowCount;

            formProgress.Close();
        }

    }
}
