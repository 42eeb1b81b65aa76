/*
 * Fills the object-creation grid with auto-numbered records and adds attribute columns on demand.
 * AutoIndexOKClicked first makes sure the columns needed for the current object type exist. It
 * then appends one row per index, building each name cell from base text with the counter as an
 * optional prefix or suffix. AddColumnToGrid creates each column under its lower-cased name and
 * sets its read-only state, colour and tooltip from the management settings.
 * AddAdvancedPropColumns adds any missing attribute columns and then writes values into every row
 * or only the selected ones, and both callers run RefreshColumnsInRespectiveDialogs only when a
 * column was actually added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.DirectoryServices;
using GeneralLib;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
	public partial class FormCreateExchObjects : FormBase
	{
		#region private methods

		private void AutoIndexOKClicked(object arg)
		{
			CreateAutoBulkRecordPars pars = null;
			bool columnsAdded;
			int counter;
			int rowIndex;

			DataGridViewColumn column;
			String res;

			// The cast throws if arg is some other type, while a null argument simply ends the
			// method with no change to the grid.
			pars = (CreateAutoBulkRecordPars)arg;

			if (null == pars)
			{
				return;
			}

			columnsAdded = false;

			switch (this.objType)
			{
				case ObjectType.User:
					if (!dgvData.Columns.Contains(Constants.SAMAccountNamePropertyName))
					{
						AddColumnToGrid(Constants.SAMAccountNamePropertyName, "User Logon Name (pre-Windows 2000)");
						columnsAdded = true;
					}

					if (!dgvData.Columns.Contains(Constants.FirstNamePropertyName))
					{
						AddColumnToGrid(Constants.FirstNamePropertyName, "First Name");
						columnsAdded = true;
					}

					if (!dgvData.Columns.Contains(Constants.LastNamePropertyName))
					{
						AddColumnToGrid(Constants.LastNamePropertyName, "Last Name");
						columnsAdded = true;
					}
					break;

				case ObjectType.Group:
					if (!dgvData.Columns.Contains(Constants.SAMAccountNamePropertyName))
					{
						AddColumnToGrid(Constants.SAMAccountNamePropertyName, "Group Name (pre-Windows 2000)");
						columnsAdded = true;
					}

					if (!dgvData.Columns.Contains(Constants.NamePropertyName))
					{
						AddColumnToGrid(Constants.NamePropertyName, "Name");
						columnsAdded = true;
					}

					if (!dgvData.Columns.Contains(Constants.GroupTypePropertyName))
					{
						AddColumnToGrid(Constants.GroupTypePropertyName, "Group Type");
						columnsAdded = true;
					}
					break;

				case ObjectType.Computer:
					if (!dgvData.Columns.Contains(Constants.SAMAccountNamePropertyName))
					{
						AddColumnToGrid(Constants.SAMAccountNamePropertyName, "Computer Name (pre-Windows 2000)");
						columnsAdded = true;
					}

					if (!dgvData.Columns.Contains(Constants.NamePropertyName))
					{
						AddColumnToGrid(Constants.NamePropertyName, "Computer Name");
						columnsAdded = true;
					}
					break;

				case ObjectType.Exch_MailBox:
				case ObjectType.Exch_DistGroup:
					if (!dgvData.Columns.Contains(Constants.NamePropertyName))
					{
						// The header uses the enum member's name, so a mailbox column reads
						// "Exch_MailBox Name".
						AddColumnToGrid(Constants.NamePropertyName, string.Format("{0} Name", this.objType));
						columnsAdded = true;
					}
					break;
			}

			if (columnsAdded)
			{
				RefreshColumnsInRespectiveDialogs();
			}

			// Example: StartIndex 5, NoOfRecords 3 and Step 2 give a bound of 5 + 6 = 11, so the
			// counter takes 5, 7 and 9. A zero or negative Step, or zero records, makes the bound
			// no greater than the start, so no rows are added.
			for (counter = pars.StartIndex; counter < pars.StartIndex + (pars.NoOfRecords * pars.Step); counter = counter + pars.Step)
			{
				rowIndex = dgvData.Rows.Add();

				foreach (DataGridViewColumn tmpcolumn in dgvData.Columns)
				{
					column = tmpcolumn;

					// The fixed action columns get a blank result and their icons instead of
					// generated text.
					if (column.Name == colResult.Name)
					{
						dgvData.Rows[rowIndex].Cells[column.Name].Value = string.Empty;
					}
					else if (column.Name == colDelete.Name)
					{
						dgvData.Rows[rowIndex].Cells[column.Name].Value = Properties.Resources.Delete;
					}
					else if (column.Name == colEdit.Name)
					{
						dgvData.Rows[rowIndex].Cells[column.Name].Value = Properties.Resources.Edit;
					}
					else
					{
						if (StrUtil.EqualsIgnorecase(Constants.SAMAccountNamePropertyName, column.Name))
						{
							// Example: SamccountName "user" with counter 7, SamPrefix false and
							// SamSuffix true gives "user7". With both flags set it gives "7user7".
							res = string.Format("{0}{1}{2}", pars.SamPrefix ? counter.ToString() : string.Empty, pars.SamccountName, pars.SamSuffix ? counter.ToString() : string.Empty);
						}
						else if (StrUtil.EqualsIgnorecase(Constants.FirstNamePropertyName, column.Name))
						{
							res = string.Format("{0}{1}{2}", pars.FirstPrefix ? counter.ToString() : string.Empty, pars.FirsttName, pars.FirstSuffix ? counter.ToString() : string.Empty);
						}
						else if (StrUtil.EqualsIgnorecase(Constants.LastNamePropertyName, column.Name))
						{
							res = string.Format("{0}{1}{2}", pars.LastPrefix ? counter.ToString() : string.Empty, pars.LastName, pars.LastSuffix ? counter.ToString() : string.Empty);
						}
						else if (StrUtil.EqualsIgnorecase(Constants.NamePropertyName, column.Name))
						{
							res = string.Format("{0}{1}{2}", pars.NamePrefix ? counter.ToString() : string.Empty, pars.Name, pars.NameSuffix ? counter.ToString() : string.Empty);
						}
						else if (StrUtil.EqualsIgnorecase(Constants.GroupTypePropertyName, column.Name))
						{
							res = pars.GroupType;
						}
						else
						{
							// Columns with no matching rule, including attribute columns added
							// earlier, start out empty in the new rows.
							res = string.Empty;
						}

						dgvData.Rows[rowIndex].Cells[column.Name].Value = res;
					}
				}
			}

			// RowCount covers the whole grid, so rows that were already there count toward the
			// total.
			lblStatus.Text = string.Format("Total records: {0}", dgvData.RowCount);
		}

		private void AddColumnToGrid(String colName, String headerText)
		{
			// The column is keyed by the lower-cased name. The header text built here is replaced
			// on the next line.
			int index = dgvData.Columns.Add(colName.ToLower(), string.Format("{0} ({1})", colName, headerText));

			dgvData.Columns[index].HeaderText = headerText;
			dgvData.Columns[index].ReadOnly = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(colName, new ExtendedStringComparer(false));
			dgvData.Columns[index].DefaultCellStyle.BackColor = dgvData.Columns[index].ReadOnly ? Color.FromName("Silver") : dgvData.Columns[index].DefaultCellStyle.BackColor;
			// The editability note is appended to whatever tooltip text the column already has.
			dgvData.Columns[index].ToolTipText = dgvData.Columns[index].ToolTipText + (dgvData.Columns[index].ReadOnly ? " This attribute can not be edited here." : " This attribute can be edited in the grid.");
			dgvData.Columns[index].ToolTipText = dgvData.Columns[index].ToolTipText + (mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(colName, new ExtendedStringComparer(false)) ? " Macros can be used for this attribute." : string.Empty);
		}

		private void AddAdvancedPropColumns(List<ADPropertyParameters> attrs, Boolean overWrite, Boolean applyOnSelected)
		{
			var added = false;

			//Add the columns.

			foreach (ADPropertyParameters attr in attrs)
			{
				if (!dgvData.Columns.Contains(attr.LdapName))
				{
					// The LDAP name is lower-cased here and again inside AddColumnToGrid, so the
					// column key is always lower case.
					AddColumnToGrid(attr.LdapName.ToLower(), attr.DisplayName);
					added = true;
				}
			}

			if (added)
			{
				RefreshColumnsInRespectiveDialogs();
			}

			//Now fill them

			foreach (DataGridViewRow row in dgvData.Rows)
			{
				// This test reduces to applyOnSelected && !row.Selected. When applyOnSelected is
				// false, every row is filled.
				if (applyOnSelected && (!applyOnSelected || !row.Selected))
				{
					continue;
				}
				else
				{
					foreach (ADPropertyParameters attr in attrs)
					{
						object val = string.Empty;

						if (null != attr)
						{
							val = attr.Value;
						}

						// A cell that already holds non-blank text is replaced only when overWrite
						// is set, while blank cells are always filled.
						if (((row.Cells[attr.LdapName].FormattedValue != null)) && !string.IsNullOrWhiteSpace(row.Cells[attr.LdapName].FormattedValue.ToString()))
						{
							if (overWrite)
							{
								// With ResolveMacroFinally set, the raw value is stored as is.
								// Otherwise macros are resolved against this row right away.
								row.Cells[attr.LdapName].Value = mgmtSettings.CreationSettings.ResolveMacroFinally ? val : ResolveMacrosForRow(row, attr.LdapName, val.ToString());
							}
						}
						else
						{
							row.Cells[attr.LdapName].Value = mgmtSettings.CreationSettings.ResolveMacroFinally ? val : ResolveMacrosForRow(row, attr.LdapName, val.ToString());
						}
					}
				}
			}

		}
		#endregion



	}
}
