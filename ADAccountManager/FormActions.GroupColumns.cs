/*
 * Shows group membership as grid columns: AddGroupColumn adds one column per group and keeps the
 * group's full DN in the column tooltip, and GroupChanged later checks that tooltip against a
 * row's groups.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib;
using HelperUtil;

#endregion

namespace ADAccountManager
{
    public partial class FormActions
    {
        private void AddGroupColumn(string gp, ref int gpIndex)
        {
            int position = dgvData.Columns.Add(String.Format(ChangePropertyVM.GpoDisplayName, gpIndex), ADUtil.GetObjNameFromDn(gp));
            dgvData.Columns[position].ToolTipText = gp;
            // An empty cell shows as a red "No" until GroupChanged fills it.
            dgvData.Columns[position].DefaultCellStyle.NullValue = StringMain.No;
            dgvData.Columns[position].DefaultCellStyle.ForeColor = Color.White;
            dgvData.Columns[position].DefaultCellStyle.BackColor = Color.Red;
            // The caller's counter advances so the next column gets a distinct name.
            gpIndex++;
        }
        private void GroupChanged(IEnumerable<string> groups, DataGridViewRow row, int i)
        {
            // Matches the DN kept in the tooltip, not the short header text.
            bool ex = groups.Contains(row.Cells[i].OwningColumn.ToolTipText, new GeneralLib.ExtendedStringComparer(false));

            row.Cells[i].Value = ex ? StringMain.Yes : StringMain.No;
            row.Cells[i].Style.BackColor = ex ? Color.Green : Color.Red;
        }
    }
}
