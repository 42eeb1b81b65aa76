/*
 * Fills the bulk-creation grid with generated rows and adds attribute columns to it.
 * AutoIndexOKClicked first makes sure the columns that the current object type needs exist, adding
 * each missing one through AddColumnToGrid. It then appends one row per index value, building each
 * name from a base string with the index as an optional prefix and suffix. AddAdvancedPropColumns
 * adds any missing columns for a list of attributes in the same way, then writes each attribute's
 * value into every row, or only the selected rows, either raw or with macros resolved. After any
 * column is added, RefreshColumnsInRespectiveDialogs runs once, once all the additions are done.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeneralLib;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormCreateBulkUsers : FormBase
    {
        /// <summary>
        /// Handles the result of the auto-index dialog. A null argument leaves the grid unchanged.
        /// An argument of any other type makes the cast throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AutoIndexOKClicked(object arg)
        {
            CreateAutoBulkRecordPars pars = (CreateAutoBulkRecordPars)arg;
            if (pars == null)
                return;

            // Records whether any column was added, so the dialogs are refreshed once rather than
            // once per column.
            bool needsRefresh = false;
            int count = 0;
            ObjectType type = objType;

            if ((type == ObjectType.User) || (type == ObjectType.InetOrgPerson))
            {
                // AddColumnToGrid stores column names in lower case, which is why these checks use
                // lower-case names.
                if (!dgvData.Columns.Contains("samaccountname"))
                {
                    AddColumnToGrid("SamAccountName", "Logon Name");
                    needsRefresh = true;
                }

                if (!dgvData.Columns.Contains("firstname"))
                {
                    AddColumnToGrid("FirstName", "First Name");
                    needsRefresh = true;
                }

                if (!dgvData.Columns.Contains("lastname"))
                {
                    AddColumnToGrid("LastName", "Last Name");
                    needsRefresh = true;
                }
            }
            else if (type == ObjectType.Exch_MailUser)
            {
                if (!dgvData.Columns.Contains("samaccountname"))
                {
                    AddColumnToGrid("SamAccountName", "Logon Name");
                    needsRefresh = true;
                }

                if (!dgvData.Columns.Contains("name"))
                {
                    AddColumnToGrid("Name", "Name");
                    needsRefresh = true;
                }

                if (!dgvData.Columns.Contains("firstname"))
                {
                    AddColumnToGrid("FirstName", "First Name");
                    needsRefresh = true;
                }
            }
            else if (type == ObjectType.Group || type == ObjectType.Computer)
            {
                if (!dgvData.Columns.Contains("samaccountname"))
                {
                    AddColumnToGrid("SamAccountName", "Logon Name");
                    needsRefresh = true;
                }

                if (!dgvData.Columns.Contains("name"))
                {
                    AddColumnToGrid("Name", "Name");
                    needsRefresh = true;
                }

                // Computers get only the logon name and name columns. Groups also get a group type
                // column.
                if (type == ObjectType.Group && !dgvData.Columns.Contains("grouptype"))
                {
                    AddColumnToGrid("GroupType", "Group Type");
                    needsRefresh = true;
                }
            }
            else if (type == ObjectType.Contact || type == ObjectType.OrganizationalUnit)
            {
                if (!dgvData.Columns.Contains("name"))
                {
                    // The header uses the enum name, so an organizational unit gets the header
                    // "OrganizationalUnit Name".
                    AddColumnToGrid("Name", string.Format("{0} Name", objType));
                    needsRefresh = true;
                }
            }

            if (needsRefresh)
                RefreshColumnsInRespectiveDialogs();

            count = pars.StartIndex;

            // Adds NoOfRecords rows whose index goes up by Step. For example, StartIndex 5,
            // NoOfRecords 3 and Step 2 give indexes 5, 7 and 9, and the loop stops at 11. A zero
            // or negative Step, or a NoOfRecords of zero, adds no rows because the bound is not
            // above StartIndex.
            while (count < pars.StartIndex + (pars.NoOfRecords * pars.Step))
            {
                // Rows.Add returns the index of the new row, and each cell of that row is filled
                // below.
                int rowIndex = dgvData.Rows.Add();

                var enumer = dgvData.Columns.GetEnumerator();
                try
                {
                    while (enumer.MoveNext())
                    {
                        DataGridViewColumn column = (DataGridViewColumn)enumer.Current;

                        // The result, delete and edit columns get fixed content instead of
                        // generated text.
                        if (column.Name == colResult.Name)
                        {
                            dgvData.Rows[rowIndex].Cells[column.Index].Value = "";
                            continue;
                        }

                        if (column.Name == colDelete.Name)
                        {
                            dgvData.Rows[rowIndex].Cells[column.Index].Value = Properties.Resources.Delete;
                            continue;
                        }

                        if (column.Name == colEdit.Name)
                        {
                            dgvData.Rows[rowIndex].Cells[column.Index].Value = Properties.Resources.Edit;
                            continue;
                        }

                        String str = string.Empty;

                        // The comparison ignores case, so the lower-case column names still match.
                        // With base "user", no prefix, a suffix and index 7, the value is "user7".
                        // With both flags set, it is "7user7".
                        if (string.Compare(column.Name, "SamAccountName", true) == 0)
                            str = string.Format("{0}{1}{2}", pars.SamPrefix ? count.ToString() : string.Empty, pars.SamccountName, pars.SamSuffix ? count.ToString() : string.Empty);
                        else if (string.Compare(column.Name, "FirstName", true) == 0)
                            str = string.Format("{0}{1}{2}", pars.FirstPrefix ? count.ToString() : string.Empty, pars.FirsttName, pars.FirstSuffix ? count.ToString() : string.Empty);
                        else if (string.Compare(column.Name, "LastName", true) == 0)
                            str = string.Format("{0}{1}{2}", pars.LastPrefix ? count.ToString() : string.Empty, pars.LastName, pars.LastSuffix ? count.ToString() : string.Empty);
                        else if (string.Compare(column.Name, "Name", true) == 0)
                            str = string.Format("{0}{1}{2}", pars.NamePrefix ? count.ToString() : string.Empty, pars.Name, pars.NameSuffix ? count.ToString() : string.Empty);
                        else if (string.Compare(column.Name, "GroupType", true) == 0)
                            str = pars.GroupType;

                        // Any column that has no generator here, such as an added attribute
                        // column, gets an empty string.
                        dgvData.Rows[rowIndex].Cells[column.Index].Value = str;
                    }
                }
                finally
                {
                    if (enumer is IDisposable)
                        (enumer as IDisposable).Dispose();
                }

                count += pars.Step;
            }

            // RowCount counts every grid row, including rows that were there before this call.
            lblStatus.Text = string.Format("Total records: {0}", dgvData.RowCount);
        }

        /// <summary>
        /// Adds one column under the lower-cased attribute name with the given header, and does not
        /// check for duplicates. Both callers check Contains first. The column is read-only when
        /// the name appears in the settings' list of attributes that may not be edited.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddColumnToGrid(string colName, string headerText)
        {
            int index = dgvData.Columns.Add(colName.ToLower(), headerText);
            // The header tooltip is only the header text. The column tooltip starts out empty and
            // gets the edit and macro notes appended below, so it begins with " - ".
            dgvData.Columns[index].HeaderCell.ToolTipText = headerText;
            dgvData.Columns[index].ReadOnly = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(colName, new ExtendedStringComparer(false));

            // Read-only columns are shaded light grey. Editable columns keep their existing back
            // color.
            dgvData.Columns[index].DefaultCellStyle.BackColor = dgvData.Columns[index].ReadOnly ? Color.FromName("LightGray") : dgvData.Columns[index].DefaultCellStyle.BackColor;
            dgvData.Columns[index].ToolTipText += dgvData.Columns[index].ReadOnly ? " - This attribute is not allowed to be edited." : " - This attribute is allowed to be edited.";

            dgvData.Columns[index].ToolTipText += mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(colName, new ExtendedStringComparer(false)) == true ? " - Macros are allowed for this attribute." : string.Empty;
        }

        /// <summary>
        /// Ensures that a column exists for each attribute, then fills the attribute values into
        /// the rows. When overWrite is false, cells that already hold text are left alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddAdvancedPropColumns(List<ADPropertyParameters> attrs, bool overWrite, bool applyOnSelected)
        {
            bool isAdded = false;
            foreach (var attr in attrs)
            {
                // The existence check and the added column both use the lower-cased LDAP name, so
                // an attribute that is already present is not added twice.
                if (dgvData.Columns.Contains(attr.LdapName.ToLower()) == false)
                {
                    AddColumnToGrid(attr.LdapName.ToLower(), attr.DisplayName);
                    isAdded = true;
                }
            }

            if (isAdded)
                RefreshColumnsInRespectiveDialogs();

            var enumer = ((System.Collections.IEnumerable)dgvData.Rows).GetEnumerator();
            try
            {
                while (enumer.MoveNext())
                {
                    DataGridViewRow row = (DataGridViewRow)enumer.Current;

                    // When applyOnSelected is set, unselected rows keep their current values.
                    if (applyOnSelected && !row.Selected) continue;

                    foreach (var attr in attrs)
                    {
                        object value = string.Empty;

                        if (attr != null)
                        {
                            value = attr.Value;
                        }

                        // A cell counts as filled when its formatted value is not blank or
                        // whitespace. A filled cell is replaced only when overWrite is true, and
                        // an empty cell is always written.
                        if ((row.Cells[attr.LdapName].FormattedValue != null) && !string.IsNullOrWhiteSpace(row.Cells[attr.LdapName].FormattedValue.ToString()))
                        {
                            // Value is already specified, process override logic
                            if (overWrite)
                            {
                                // When ResolveMacroFinally is set, the raw value is stored and
                                // macros are left for later. Otherwise the value is resolved now
                                // against this row through ResolveMacrosForRow.
                                row.Cells[attr.LdapName].Value = mgmtSettings.CreationSettings.ResolveMacroFinally ? value : ResolveMacrosForRow(row, attr.LdapName, value.ToString());
                            }
                        }
                        else
                        {
                            // Value is not specified, process logic
                            row.Cells[attr.LdapName].Value = mgmtSettings.CreationSettings.ResolveMacroFinally ? value : ResolveMacrosForRow(row, attr.LdapName, value.ToString());
                        }
                    }
                }
            }
            finally
            {
                // The non-generic enumerator is disposed only if it implements IDisposable.
                if (enumer is IDisposable)
                    (enumer as IDisposable).Dispose();
            }
        }
    }
}
