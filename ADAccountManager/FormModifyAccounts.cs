/*
 * Loads directory records into the edit grid, either from a list of record strings or from a
 * DataTable. Both paths check a shared queue, recordsToBeUpdted, and skip any record already in
 * it, matching with ExtendedStringComparer. Columns from an imported table are added to the grid
 * and marked read-only or macro-capable by the domain's management settings. formProgress must be
 * created before any row is added, because both loaders write to its progress text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib;
using HelperUtil;
using ADAccountManager.Properties;

namespace ADAccountManager
{
    public partial class FormModifyAccounts : FormBase
    {
        private enum Operations { Import = 3 }

        private ObjectType objType;
        private ADMgmtSettings mgmtSettings;
        private FormProgress formProgress;
        private FormCopyObjAttributes formCopy;
        private int processedCount;
        private int lastClickedIndex;
        private bool callChildDialog;
        /// <summary>
        /// Records already queued for update; used to skip duplicates across repeated loads.
        /// </summary>
        private List<string> recordsToBeUpdted = new List<string>();
        private RefreshTableColumns refreshAddRemoveDlg, refreshCloneDlg, refreshChangeDlg, refreshSwapDlg;

        public FormModifyAccounts(ObjectType objType)
        {
            InitializeComponent();
            this.objType = objType;
            mgmtSettings = ADMgmtSettings.Load(CurrentSettings.CurrentDomainName);
            ReplaceRecordWithObjType();
            InitializeColumnOptions();
            InitializeMacrosMenu();
            InitializeToolTips();
        }

        public FormModifyAccounts(ObjectType objType, bool callChildDialog, List<string> records)
            : this(objType)
        {
            this.callChildDialog = callChildDialog;
            // Created before the loop because CreateRecordWithAttributes writes progress text; the
            // one-argument constructor leaves formProgress unset.
            formProgress = new FormProgress(Messages.INITIALIZING_USER_LIST, false);
            foreach (string record in records)
                CreateRecordWithAttributes(record, true, new object[] { 0, records, true });
        }

        private void OnTrialLimitReached(object sender, EventArgs e)
        {
            MessageBox.Show(Messages.TRIAL_VERSION_EXCESS_OBJECTS, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Closes the progress dialog and shows the final grid row count.
        /// </summary>
        private void ResetControlStates(object sender, EventArgs e)
        {
            formProgress.Close();
            lblStatus.Text = Messages.TOTAL_RECORDS + dgvData.RowCount;
        }

        /// <summary>
        /// With checkExisting false the row is added without touching the queue, so the same record
        /// can appear twice. The row's first four cells are the delete image, the edit image, an
        /// empty result and the record text.
        /// </summary>
        private void CreateRecordWithAttributes(object record, bool checkExisting, object[] args)
        {
            string obj = record.ToString();
            if (checkExisting)
            {
                if (recordsToBeUpdted.Contains(obj, new ExtendedStringComparer(false)))
                    return;
                recordsToBeUpdted.Add(obj);
            }
            dgvData.Rows.Add(Resources.Delete, Resources.Edit, "", obj);
            formProgress.SetProgressText = string.Format("Update attribute : {0}", obj);
            lblStatus.Text = string.Format("Record updated : {0}", dgvData.RowCount);
        }

        /// <summary>
        /// When needConvert is true, each colName value goes through ADUtil.GetDNFromSamaccountname
        /// and the result is the record key; otherwise the raw value is used. Rows whose key is
        /// blank are skipped.
        /// </summary>
        private void CreateRecordsFromTable(DataTable data, bool needConvert, string colName)
        {
            bool columnsAdded = false;
            foreach (DataColumn col in data.Columns)
            {
                if (dgvData.Columns.Contains(col.ColumnName))
                    continue;
                // Any new column means the child dialogs' column lists are stale.
                columnsAdded = true;
                DataGridViewColumn newCol = dgvData.Columns[dgvData.Columns.Add(col.ColumnName.ToLower(), col.ColumnName)];
                newCol.Tag = col.ColumnName;
                // Columns the settings forbid editing become read-only and get the read-only
                // colour; the tooltip notes whether editing and macros are allowed.
                newCol.ReadOnly = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(col.ColumnName, new ExtendedStringComparer(false));
                newCol.DefaultCellStyle.BackColor = newCol.ReadOnly ? FormBase.StringToColor(Messages.READ_ONLY_CELL_COLOR) : newCol.DefaultCellStyle.BackColor;
                newCol.ToolTipText += newCol.ReadOnly ? Messages.SETTINGS_DO_NOT_ALLOW_THIS : Messages.SETTINGS_ALLOW_THIS;
                newCol.ToolTipText += mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(col.ColumnName, new ExtendedStringComparer(false)) ? Messages.SET_MACRO : string.Empty;
            }
            if (columnsAdded)
                RefreshColumnsInRespectiveDialogs();

            foreach (DataRow row in data.Rows)
            {
                string obj = needConvert ? ADUtil.GetDNFromSamaccountname(row[colName].ToString(), colName) : row[colName].ToString();
                if (string.IsNullOrWhiteSpace(obj))
                    continue;
                // Without conversion this reads the "name" column, so the table needs one.
                formProgress.SetProgressText = "Processing " + (!needConvert ? row["name"] : row[colName]);
                if (recordsToBeUpdted.Contains(obj, new ExtendedStringComparer(false)))
                    continue;
                recordsToBeUpdted.Add(obj);

                DataGridViewRow newRow = dgvData.Rows[dgvData.Rows.Add()];
                foreach (DataGridViewColumn column in dgvData.Columns)
                {
                    if (column.Name == colResult.Name)
                        newRow.Cells[column.Name].Value = "";
                    else if (column.Name == colDelete.Name)
                        newRow.Cells[column.Name].Value = Resources.Delete;
                    else if (column.Name == colEdit.Name)
                        newRow.Cells[column.Name].Value = Resources.Edit;
                    else
                    {
                        // Grid columns absent from this table get an empty value.
                        string value = data.Columns.Contains(column.Name) ? row[column.Name].ToString() : string.Empty;
                        // If ResolveMacroFinally is set the raw text is stored and resolved later;
                        // otherwise macros are resolved now, per cell.
                        newRow.Cells[column.Name].Value = mgmtSettings.UpdationSettings.ResolveMacroFinally ? value : ResolveMacrosForRow(newRow, column.Name, value);
                    }
                }

                // Falls back to the record key when the table supplied no distinguishedname value,
                // for example when colName was a sAMAccountName column converted above.
                if (string.IsNullOrWhiteSpace(newRow.Cells[distinguishedname.Name].FormattedValue.ToString()))
                    newRow.Cells[distinguishedname.Name].Value = obj;
                lblStatus.Text = "Rows Loaded : " + dgvData.RowCount;
            }
        }
    }
}
