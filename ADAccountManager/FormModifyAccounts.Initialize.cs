/*
 * Fills the macro context menu and builds four column-tool dropdowns, each hosting a dialog form
 * inside a ToolStripControlHost. It also handles adding, removing and renaming the extra attribute
 * columns of the dgvData grid. InitializeColumnOptions sets each hosted dialog's okClicked to a
 * handler here. It also stores each dialog's RefreshColumns method in a field, so column changes
 * can be pushed back to the dialogs through RefreshColumnsInRespectiveDialogs. New columns are set
 * read-only, styled and given tooltips from the mgmtSettings edit lists. Cell values are stored
 * either raw or macro-resolved per row, depending on a ResolveMacroFinally setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib;
using HelperUtil;

namespace ADAccountManager
{
	// Part of class that deals with all the initialize macros
	public partial class FormModifyAccounts : FormBase
    {
        #region Init Menu dropdowns

        // initialise Macro Menu
        private void InitializeMacrosMenu()
        {
            // clear all existing entries
            cmsMacros.Items.Clear();            

            // Macros are loaded for the current domain on each call. Each item shows the macro's
            // value as its text and keeps the key in Tag for the click handler. Because the menu
            // is cleared first, calling this again rebuilds the menu instead of appending
            // duplicates.
            foreach (KeyValuePair<string, string> macroItem in MacroSettings.Load(false, CurrentSettings.CurrentDomainName).Macros)
            {
                ToolStripMenuItem tsMenu = new ToolStripMenuItem(macroItem.Value);
                tsMenu.Tag = macroItem.Key;
                cmsMacros.Items.Add(tsMenu);
            }
        }

        private void InitializeColumnOptions()
        {
            // Remove/Add Dropdown           
            FormAddRemoveColADObjUpdate addRemCols = new FormAddRemoveColADObjUpdate(new Dictionary<string, string>(), objType, false);

            // Hosting the dialog in a ToolStripControlHost lets the whole form appear as the
            // content of the dropdown.
            ToolStripControlHost tshAddRemove = new ToolStripControlHost(addRemCols);
            SetControlStyles(addRemCols);
            
            addRemCols.okClicked = new OKClicked(OKClickedAddRemoveCols);
            tsddColAddRemove.DropDownItems.Add(tshAddRemove);

            // Swap Columns Dropdown
            var swapCols= new FormSwapColumns(new Dictionary<string, string>());

            ToolStripControlHost tshSwap = new ToolStripControlHost(swapCols);
            SetControlStyles(swapCols);
            
            swapCols.okClicked = new OKClicked(OKClickedSwapColumns);
            tsddColSwap.DropDownItems.Add(tshSwap);

            // Clone Columns Dropdown
            var cloneCols = new FormCloneColumns(new Dictionary<string, string>(), objType, true);

            // The clone and change dropdowns use the same FormCloneColumns type. The only
            // difference shown is the last constructor flag: true here, false for change.
            ToolStripControlHost tshClone = new ToolStripControlHost(cloneCols);
            SetControlStyles(cloneCols);

            cloneCols.okClicked = new OKClicked(OKClickedCloneColumn);
            tsddColClone.DropDownItems.Add(tshClone);

            // Change Columns Dropdown
            var changeCols = new FormCloneColumns(new Dictionary<string, string>(), objType, false);

            ToolStripControlHost tshChange = new ToolStripControlHost(changeCols);
            SetControlStyles(changeCols);

            changeCols.okClicked = new OKClicked(OKClickedChangeColumn);
            tsddColChange.DropDownItems.Add(tshChange);

            // Keeping these RefreshColumns delegates lets later grid column changes update all
            // four hosted dialogs.
            refreshAddRemoveDlg = addRemCols.RefreshColumns;
            refreshCloneDlg = cloneCols.RefreshColumns;
            refreshChangeDlg = changeCols.RefreshColumns;
            refreshSwapDlg = swapCols.RefreshColumns;
        }

        private void InitializeToolTips()
        {
            // Set ToolTips here for controls that will show up in 
            // ToolStripControlHosts. Otherwise, setting ToolTips
            // in setToolTip would override the base class's OKCancelDialog.setToolTip
            // and all tooltips for OK and Cancel would get clobbered.
        }

        #endregion

        #region Add Remove Columns

        // adds or removes the advanced properties columns in the datagrid
        private void OKClickedAddRemoveCols(object arg)
        {
            // The dialog passes itself as arg, so the cast fails if anything else is passed.
            var dialog = (FormAddRemoveColADObjUpdate)arg;

            if (dialog.IsAddSelected)
            {
                ADObjectUpdateAttributePars attr = dialog.NewColumnsPars;
                int index = 0;
                // An existing column with this name is reused through its index instead of being
                // added again. The settings below are still applied to it.
                if (!dgvData.Columns.Contains(attr.LdapName))
                    index = dgvData.Columns.Add(attr.LdapName, String.Format("{0} ({1})", attr.DisplayName, attr.LdapName));
                else
                    index = dgvData.Columns[attr.LdapName].Index;

                RefreshColumnsInRespectiveDialogs();

                var dgvColumn = dgvData.Columns[index];
                dgvColumn.Tag = attr.DisplayName;
                // Columns listed in AttrsNotAllowedToEdit, matched with ExtendedStringComparer,
                // become read-only with a Gainsboro background. Other columns keep their
                // background. The tooltip also marks columns listed in AttrsAllowedToSetMacro.
                dgvColumn.ReadOnly = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(attr.LdapName, new ExtendedStringComparer());
                dgvColumn.DefaultCellStyle.BackColor = dgvColumn.ReadOnly ? FormBase.StringToColor("Gainsboro") : dgvColumn.DefaultCellStyle.BackColor;
                dgvColumn.ToolTipText += dgvColumn.ReadOnly ? "READ ONLY" : "EDITABLE";
                dgvColumn.ToolTipText += mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(attr.LdapName, new ExtendedStringComparer()) ? " / Macro Enabled" : string.Empty;

                // The index runs over the selected rows in enumeration order. For example,
                // StartingIndex 1, Step 2 and Value "user" with PrefixIndexing give "1user",
                // "3user", "5user". With SuffixIndexing as well, the first row gets "1user1".
                int prefixNo = attr.StartingIndex;
                foreach (DataGridViewRow selRow in dgvData.SelectedRows)
                {
                    string defaultValue = attr.Value;

                    string cellValue = String.Format("{0}{1}{2}",
                        attr.PrefixIndexing ? prefixNo.ToString() : string.Empty,
                        defaultValue,
                        attr.SuffixIndexing ? prefixNo.ToString() : string.Empty);

                    // When UpdationSettings.ResolveMacroFinally is true, the text is stored
                    // unresolved. Otherwise macros are resolved now against this row.
                    selRow.Cells[attr.LdapName].Value = mgmtSettings.UpdationSettings.ResolveMacroFinally ? cellValue : ResolveMacrosForRow(selRow, attr.LdapName, cellValue);

                    prefixNo += attr.Step;
                }
            }
            else
            {
                foreach (var columnToRemove in dialog.RemovedColumns)
                {
                    dgvData.Columns.Remove(columnToRemove);
                }

                // The dialogs are refreshed only when columns were removed; renames alone do not
                // trigger a refresh.
                if (dialog.RemovedColumns.Count() > 0)
                    RefreshColumnsInRespectiveDialogs();

                foreach (KeyValuePair<string, string> kvp in dialog.UpdatedColumns)
                {
                    dgvData.Columns[kvp.Key].HeaderText = kvp.Value;
                    dgvData.Columns[kvp.Key].Tag = kvp.Value;
                }

                // Clearing RemovedColumns after processing keeps the next OK from trying to remove
                // the same columns again.
                dialog.RemovedColumns.Clear();
            }
        }

        // returns the existing column names and headers in the grid
        private Dictionary<string, string> GetGridColumns()
        {
            Dictionary<string, string> customColumns = new Dictionary<string, string>();
            foreach (DataGridViewColumn dataGridColumn in dgvData.Columns)
            {
                // Columns at indices 0 to 3 are treated as fixed and left out. Only columns from
                // index 4 on are returned, keyed by Name with their HeaderText.
                if (dataGridColumn.Index > 3)
                {
                    customColumns[dataGridColumn.Name] = dataGridColumn.HeaderText;
                }
            }
            return customColumns;
        }

        /// <summary>
        /// Adds any missing attribute columns, then fills values in every row, or only in selected
        /// rows when applyOnSelected is true. Empty cells always receive the default value.
        /// Non-empty cells are overwritten only when overWrite is true.
        /// </summary>
        private void AddAdvancedPropColumns(List<ADPropertyParameters> attrs, bool overWrite, bool applyOnSelected)
        {
            bool showWarning = false;
            foreach(ADPropertyParameters attr in attrs)
            {
                if (!dgvData.Columns.Contains(attr.LdapName))
                { 
                    // The column name is lowercased here, while the header keeps the original
                    // LdapName.
                    int index = dgvData.Columns.Add(attr.LdapName.ToLower(), string.Format("{0} ({1})", attr.DisplayName, attr.LdapName));
                    dgvData.Columns[index].Tag = attr.DisplayName;
                    dgvData.Columns[index].ReadOnly = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(attr.LdapName, new ExtendedStringComparer());
                    dgvData.Columns[index].DefaultCellStyle.BackColor =  dgvData.Columns[index].ReadOnly ? FormBase.StringToColor("Gainsboro") : dgvData.Columns[index].DefaultCellStyle.BackColor;
                    dgvData.Columns[index].ToolTipText += dgvData.Columns[index].ReadOnly ? "READ ONLY" : "EDITABLE";
                    dgvData.Columns[index].ToolTipText += mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(attr.LdapName, new ExtendedStringComparer()) ? " / Macro Enabled" : string.Empty;
                    // Despite its name, showWarning only records that a column was added, so the
                    // dialogs are refreshed once after the loop rather than once per column.
                    showWarning = true;
                }
            }

            if (showWarning)
                RefreshColumnsInRespectiveDialogs();

            foreach (DataGridViewRow selRow in dgvData.Rows)
            {
                if (applyOnSelected && !selRow.Selected)
                    continue;

                foreach (ADPropertyParameters attr in attrs)
                {
                    string defValue = String.Empty;
                    if (attr != null)
                    {
                        // Appending an empty string turns a null Value into an empty string.
                        defValue = attr.Value + "";
                    }
                    
                    // A cell counts as empty when its formatted value is null or whitespace. Macro
                    // handling here follows CreationSettings.ResolveMacroFinally, not the
                    // UpdationSettings flag used in OKClickedAddRemoveCols.
                    if (selRow.Cells[attr.LdapName].FormattedValue != null && !string.IsNullOrWhiteSpace(selRow.Cells[attr.LdapName].FormattedValue.ToString()))
                    {
                        if (overWrite)
                        selRow.Cells[attr.LdapName].Value = mgmtSettings.CreationSettings.ResolveMacroFinally ? defValue : ResolveMacrosForRow(selRow, attr.LdapName, defValue.ToString());
                    }
                    else
                        selRow.Cells[attr.LdapName].Value = mgmtSettings.CreationSettings.ResolveMacroFinally ? defValue : ResolveMacrosForRow(selRow, attr.LdapName, defValue.ToString());
                }
            }
        }

        #endregion
    }
}
