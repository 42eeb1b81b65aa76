/*
 * Applies the result of the add/remove columns dialog to the dgvData grid. When the dialog reports
 * an add, it creates or reuses a column keyed by LDAP name, sets its read-only state, colour and
 * tooltip from the edit settings, refreshes the dialog's column list and then fills every row with
 * the value, optionally numbered. Otherwise it drops the removed columns, renames updated ones,
 * refreshes the dialog and empties the dialog's removed list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using CommonLibrary;
using GeneralLib;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormActions : FormBase
    {
        /// <summary>
        /// This function is invoked when the Ok click for additional attribute editing is selected
        /// </summary>
        /// <param name="arg"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OKClickedAddRemoveCols(object arg)
        {
            FormAddRemoveColADObjUpdate frm;
            int colIndex;
            ADObjectUpdateAttributePars UpdtAttr;
            int startingIndex;
            string attrValue, strFinalAttrVal;

            frm = (FormAddRemoveColADObjUpdate)arg;

            if (frm.IsAddSelected)
            {
                //Handle the update
                UpdtAttr = frm.NewColumnsPars;
                colIndex = 0;

                // Columns are keyed by the LDAP name, so an existing column is reused instead of
                // duplicated; Add returns the new column's index.
                if (this.dgvData.Columns.Contains(UpdtAttr.LdapName) == false)
                {
                    colIndex = this.dgvData.Columns.Add(UpdtAttr.LdapName,
                                                        string.Format(Consts.FORMAT_COLUMN_HEADER, UpdtAttr.DisplayName, UpdtAttr.LdapName));
                }
                else
                {
                    colIndex = this.dgvData.Columns[UpdtAttr.LdapName].Index;
                }

                // Tag keeps the plain display name, separate from the formatted header text.
                this.dgvData.Columns[colIndex].Tag = UpdtAttr.DisplayName;

                this.dgvData.Columns[colIndex].ReadOnly = this.mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(
                                                                    UpdtAttr.LdapName, new ExtendedStringComparer(false));

                // Read-only columns get the configured colour; editable ones keep their current
                // back colour.
                this.dgvData.Columns[colIndex].DefaultCellStyle.BackColor = this.dgvData.Columns[colIndex].ReadOnly ?
                                    Color.FromName(Consts.DGVDATA_READONLY_COLUMN_COLOR) :
                                    this.dgvData.Columns[colIndex].DefaultCellStyle.BackColor;

                // Both tooltip steps append to any text the column already has.
                this.dgvData.Columns[colIndex].ToolTipText += this.dgvData.Columns[colIndex].ReadOnly ?
                                    Consts.DGVDATA_STRING_READONLY_TOOLTIP : Consts.DGVDATA_STRING_EDITABLE_TOOLTIP;

                this.dgvData.Columns[colIndex].ToolTipText += this.mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(
                                    UpdtAttr.LdapName, new ExtendedStringComparer(false)) ?
                                    Consts.DGVDATA_STRING_PARSED_FOR_MACRO : string.Empty;

                startingIndex = UpdtAttr.StartingIndex;

                this.refreshAddRemoveDlg(this.GetGridColumns());

                foreach (DataGridViewRow dgvRow in this.dgvData.Rows)
                {
                    attrValue = UpdtAttr.Value;
                    // The running index goes before the value when PrefixIndexing is set and after
                    // it when SuffixIndexing is set; otherwise an empty string takes its place.
                    strFinalAttrVal = string.Format(Consts.FORMAT_TWO_STRINGS, UpdtAttr.PrefixIndexing ? startingIndex.ToString() : string.Empty, 
                                                    attrValue, UpdtAttr.SuffixIndexing ? startingIndex.ToString() : string.Empty);
                    dgvRow.Cells[UpdtAttr.LdapName].Value = strFinalAttrVal;

                    // Each row advances the index by Step, so StartingIndex 1 and Step 2 give 1,
                    // 3, 5 on the first three rows.
                    startingIndex = startingIndex + UpdtAttr.Step;
                }
            }
            else
            {
                //Remove all the removed columns
                foreach (string colName in frm.RemovedColumns)
                {
                    this.dgvData.Columns.Remove(colName);
                }

                //Handle the renamed columns
                foreach (KeyValuePair<string, string> kvp in frm.UpdatedColumns)
                {
                    // Key is the column name and Value the new display name; the header is rebuilt
                    // with the same format used when adding.
                    this.dgvData.Columns[kvp.Key].HeaderText = string.Format(Consts.FORMAT_COLUMN_HEADER, kvp.Value, kvp.Key);
                    this.dgvData.Columns[kvp.Key].Tag = kvp.Value;
                }

                this.refreshAddRemoveDlg(this.GetGridColumns());

                // Clearing the list after applying it keeps the same names from being processed
                // again on a later OK.
                frm.RemovedColumns.Clear();
            }
        }
    }
}
