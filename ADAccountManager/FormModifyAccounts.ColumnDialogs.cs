/*
 * Handles the OK actions of the column dialogs on the dgvData grid. Swapping exchanges the display
 * metadata of two columns, and cloning adds a column for a new attribute filled with another
 * column's cell values. Changing retargets an existing column to a new attribute. Cloning and
 * changing then push a fresh column list to every open dialog through refresh delegates. A
 * separate helper puts the current object type into the mode drop-down texts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Collections.Generic;
using CommonLibrary;
using HelperUtil;
using GeneralLib;

namespace ADAccountManager
{
    public partial class FormModifyAccounts : FormBase
    {
        /// <summary>
        /// Temporary name held by the first column during a swap, so it can still be found by name;
        /// it must not match any real column name.
        /// </summary>
        private const string SWAP_TEMP_COLUMN_NAME = "SwapTempColumn";
        /// <summary>
        /// Header pattern of display name then attribute, so display name "Last Name" and attribute
        /// "sn" give "Last Name (sn)".
        /// </summary>
        private const string COLUMN_HEADER_FORMAT = "{0} ({1})";
        private const string READ_ONLY_COLUMN_COLOR = "LightGray";

        /// <summary>
        /// Swaps the two selected columns of the grid
        /// </summary>
        private void OKClickedSwapColumns(object arg)
        {
            // Both clones are taken before anything is changed, so each column's original values
            // stay readable after the other column has been overwritten.
            FormSwapColumns cloneDlg = arg as FormSwapColumns;

            // Once the first column is renamed it is found through this name, because a lookup by
            // Column1 may then reach the column that takes that name next.
            string others = SWAP_TEMP_COLUMN_NAME;

            DataGridViewColumn firstColSelection = (DataGridViewColumn)dgvData.Columns[cloneDlg.Column1].Clone();
            DataGridViewColumn secondColSelection = (DataGridViewColumn)dgvData.Columns[cloneDlg.Column2].Clone();

            //----------------------------------------------------------------------------
            dgvData.Columns[cloneDlg.Column1].Name = others;
            //----------------------------------------------------------------------------

            dgvData.Columns[cloneDlg.Column2].ToolTipText = firstColSelection.ToolTipText;
            // Only tooltip, read-only flag, header, tag and name are exchanged; cell values and
            // cell style stay where they were.
            dgvData.Columns[cloneDlg.Column2].ReadOnly = firstColSelection.ReadOnly;
            dgvData.Columns[cloneDlg.Column2].HeaderText = firstColSelection.HeaderText;
            dgvData.Columns[cloneDlg.Column2].Tag = firstColSelection.Tag;
            dgvData.Columns[cloneDlg.Column2].Name = firstColSelection.Name;

            //----------------------------------------------------------------------------
            dgvData.Columns[others].ToolTipText = secondColSelection.ToolTipText;
            // This column is the first selection, still under the temporary name until the last
            // line gives it the second column's name.
            dgvData.Columns[others].ReadOnly = secondColSelection.ReadOnly;
            dgvData.Columns[others].HeaderText = secondColSelection.HeaderText;
            dgvData.Columns[others].Tag = secondColSelection.Tag;
            dgvData.Columns[others].Name = secondColSelection.Name;
        }

        /// <summary>
        /// Updates all forms with the newly updated column
        /// </summary>
        private void OKClickedCloneColumn(object arg)
        {
            FormCloneColumns cloneDlg = arg as FormCloneColumns;

            // Add returns the index of the new column, and the later steps use that index.
            int newColumn = dgvData.Columns.Add(cloneDlg.NewAttribute, string.Format(COLUMN_HEADER_FORMAT, cloneDlg.AttrDisplayName, cloneDlg.NewAttribute));

            dgvData.Columns[newColumn].ToolTipText = cloneDlg.AttrDisplayName;
            // An attribute found in the not-editable list makes the column read-only.
            dgvData.Columns[newColumn].ReadOnly = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(cloneDlg.NewAttribute, new ExtendedStringComparer(false));
            dgvData.Columns[newColumn].DefaultCellStyle.BackColor = dgvData.Columns[newColumn].ReadOnly ? Color.FromName(READ_ONLY_COLUMN_COLOR) : dgvData.Columns[newColumn].DefaultCellStyle.BackColor;
            // The new column's Tag starts empty, so these appends leave V_SIGN or X_SIGN, followed
            // by C_SIGN when the attribute may take a macro.
            dgvData.Columns[newColumn].Tag += dgvData.Columns[newColumn].ReadOnly ? Configuration.V_SIGN : Configuration.X_SIGN;
            dgvData.Columns[newColumn].Tag += mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(cloneDlg.NewAttribute, new ExtendedStringComparer(false)) ? Configuration.C_SIGN : string.Empty;

            //--------------------------------------------------
            foreach (DataGridViewRow dr in dgvData.Rows)
            {
                // Each row gets the value of the source column's cell in that same row.
                dr.Cells[newColumn].Value = dr.Cells[cloneDlg.CloningAttribute].Value;
            }
            //--------------------------------------------------

            RefreshColumnsInRespectiveDialogs();
        }

        /// <summary>
        /// Updates this form with the newly updated column
        /// </summary>
        private void OKClickedChangeColumn(object arg)
        {
            // This edits the column named by CloningAttribute in place rather than adding a
            // column.
            FormCloneColumns dlg = arg as FormCloneColumns;

            //---------------------------------------------------------
            dgvData.Columns[dlg.CloningAttribute].HeaderText = string.Format(COLUMN_HEADER_FORMAT, dlg.AttrDisplayName, dlg.NewAttribute);
            dgvData.Columns[dlg.CloningAttribute].ToolTipText = dlg.AttrDisplayName;
            // When the column is not read-only it keeps its current back colour.
            dgvData.Columns[dlg.CloningAttribute].ReadOnly = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(dlg.NewAttribute, new ExtendedStringComparer(false));
            dgvData.Columns[dlg.CloningAttribute].DefaultCellStyle.BackColor = dgvData.Columns[dlg.CloningAttribute].ReadOnly ? Color.FromName(READ_ONLY_COLUMN_COLOR) : dgvData.Columns[dlg.CloningAttribute].DefaultCellStyle.BackColor;
            // These signs are added to the Tag the column already holds and do not replace it.
            dgvData.Columns[dlg.CloningAttribute].Tag += dgvData.Columns[dlg.CloningAttribute].ReadOnly ? Configuration.V_SIGN : Configuration.X_SIGN;
            //---------------------------------------------------------
            dgvData.Columns[dlg.CloningAttribute].Tag += mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(dlg.NewAttribute, new ExtendedStringComparer(false)) ? Configuration.C_SIGN : string.Empty;
            // The rename comes last because every earlier line finds the column by its old name.
            dgvData.Columns[dlg.CloningAttribute].Name = dlg.NewAttribute;
            //---------------------------------------------------------
            RefreshColumnsInRespectiveDialogs();
        }
        
        /// <summary>
        /// Calls delegates of all the dialogs opened to refresh their columns
        /// </summary>
        private void RefreshColumnsInRespectiveDialogs()
        {
            // One snapshot of the grid's columns is taken and handed to each of the four dialog
            // refresh delegates.
            Dictionary<string, string> colNames = GetGridColumns();

            refreshAddRemoveDlg(colNames);

            refreshChangeDlg(colNames);

            refreshCloneDlg(colNames);

            refreshSwapDlg(colNames);
        }

        /// <summary>
        /// Replace the record type with the selected object type
        /// </summary>
        private void ReplaceRecordWithObjType()
        {
            // Every occurrence of the RECORDS token is replaced with the object type's text, first
            // in the button and then in each drop-down item.
            tsddbModes.Text = tsddbModes.Text.Replace(Configuration.RECORDS, objType.ToString());

            foreach (ToolStripItem item in tsddbModes.DropDownItems)
            {
                item.Text = item.Text.Replace(Configuration.RECORDS, objType.ToString());
            }
        }
    }
}
