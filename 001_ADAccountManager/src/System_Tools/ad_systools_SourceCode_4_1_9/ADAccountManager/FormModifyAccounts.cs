using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Collections.Generic;
using CommonLibrary;
using HelperUtil;
using System.Management.Automation;
using GeneralLib;

namespace ADAccountManager
{
    public partial class FormModifyAccounts : FormBase
    {
        private const string SWAP_TEMP_COLUMN_NAME = "SwapTempColumn";
        private const string COLUMN_HEADER_FORMAT = "{0} ({1})";
        private const string READ_ONLY_COLUMN_COLOR = "LightGray";

        /// <summary>
        /// Swaps the two selected columns of the grid
        /// </summary>
        private void OKClickedSwapColumns(object arg)
        {
            FormSwapColumns cloneDlg = arg as FormSwapColumns;

            string others = SWAP_TEMP_COLUMN_NAME;

            DataGridViewColumn firstColSelection = (DataGridViewColumn)dgvData.Columns[cloneDlg.Column1].Clone();
            DataGridViewColumn secondColSelection = (DataGridViewColumn)dgvData.Columns[cloneDlg.Column2].Clone();

            //----------------------------------------------------------------------------
            dgvData.Columns[cloneDlg.Column1].Name = others;
            //----------------------------------------------------------------------------

            dgvData.Columns[cloneDlg.Column2].ToolTipText = firstColSelection.ToolTipText;
            dgvData.Columns[cloneDlg.Column2].ReadOnly = firstColSelection.ReadOnly;
            dgvData.Columns[cloneDlg.Column2].HeaderText = firstColSelection.HeaderText;
            dgvData.Columns[cloneDlg.Column2].Tag = firstColSelection.Tag;
            dgvData.Columns[cloneDlg.Column2].Name = firstColSelection.Name;

            //----------------------------------------------------------------------------
            dgvData.Columns[others].ToolTipText = secondColSelection.ToolTipText;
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

            int newColumn = dgvData.Columns.Add(cloneDlg.NewColumnName, string.Format(COLUMN_HEADER_FORMAT, cloneDlg.NewColumnDisplayName, cloneDlg.NewColumnName));

            dgvData.Columns[newColumn].ToolTipText = cloneDlg.NewColumnDisplayName;
            dgvData.Columns[newColumn].ReadOnly = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(cloneDlg.NewColumnName, new ExtendedStringComparer(false));
            dgvData.Columns[newColumn].DefaultCellStyle.BackColor = dgvData.Columns[newColumn].ReadOnly ? Color.FromName(READ_ONLY_COLUMN_COLOR) : dgvData.Columns[newColumn].DefaultCellStyle.BackColor;
            dgvData.Columns[newColumn].Tag += dgvData.Columns[newColumn].ReadOnly ? Configuration.V_SIGN : Configuration.X_SIGN;
            dgvData.Columns[newColumn].Tag += mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(cloneDlg.NewColumnName, new ExtendedStringComparer(false)) ? Configuration.C_SIGN : string.Empty;

            //--------------------------------------------------
            foreach (DataGridViewRow dr in dgvData.Rows)
            {
                dr.Cells[newColumn].Value = dr.Cells[cloneDlg.SourceColumnName].Value;
            }
            //--------------------------------------------------

            RefreshColumnsInRespectiveDialogs();
        }

        /// <summary>
        /// Updates this form with the newly updated column
        /// </summary>
        private void OKClickedChangeColumn(object arg)
        {
            FormCloneColumns dlg = arg as FormCloneColumns;

            //---------------------------------------------------------
            dgvData.Columns[dlg.SourceColumnName].HeaderText = string.Format(COLUMN_HEADER_FORMAT, dlg.NewColumnDisplayName, dlg.NewColumnName);
            dgvData.Columns[dlg.SourceColumnName].ToolTipText = dlg.NewColumnDisplayName;
            dgvData.Columns[dlg.SourceColumnName].ReadOnly = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(dlg.NewColumnName, new ExtendedStringComparer(false));
            dgvData.Columns[dlg.SourceColumnName].DefaultCellStyle.BackColor = dgvData.Columns[dlg.SourceColumnName].ReadOnly ? Color.FromName(READ_ONLY_COLUMN_COLOR) : dgvData.Columns[dlg.SourceColumnName].DefaultCellStyle.BackColor;
            dgvData.Columns[dlg.SourceColumnName].Tag += dgvData.Columns[dlg.SourceColumnName].ReadOnly ? Configuration.V_SIGN : Configuration.X_SIGN;
            //---------------------------------------------------------
            dgvData.Columns[dlg.SourceColumnName].Tag += mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(dlg.NewColumnName, new ExtendedStringComparer(false)) ? Configuration.C_SIGN : string.Empty;
            dgvData.Columns[dlg.SourceColumnName].Name = dlg.NewColumnName;
            //---------------------------------------------------------
            RefreshColumnsInRespectiveDialogs();
        }
        
        /// <summary>
        /// Calls delegates of all the dialogs opened to refresh their columns
        /// </summary>
        private void RefreshColumnsInRespectiveDialogs()
        {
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
            tsddbModes.Text = tsddbModes.Text.Replace(Configuration.RECORDS, objType.ToString());

            foreach (ToolStripItem item in tsddbModes.DropDownItems)
            {
                item.Text = item.Text.Replace(Configuration.RECORDS, objType.ToString());
            }
        }
    }
}
