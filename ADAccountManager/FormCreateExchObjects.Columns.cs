/*
 * Applies the results of column dialogs to the data grid and handles the grid's small toolbar and
 * editing actions. The add/remove, swap and clone handlers each receive their dialog object as an
 * untyped argument and read its properties. The add/remove and clone handlers call
 * RefreshColumnsInRespectiveDialogs when the set of columns changes, so other dialogs see the
 * current columns. Macro text reaches cell editors through cmsMacros, which is attached whenever a
 * cell editor is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib;
using HelperUtil;

namespace ADAccountManager
{
	public partial class FormCreateExchObjects : FormBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OKClickedAddRemoveCols(object arg)
		{
			var updateParams = (FormAddRemoveColADObjUpdate) arg;
			if (updateParams.IsAddSelected)
			{
				ADObjectUpdateAttributePars field = updateParams.NewColumnsPars;
				if (!dgvData.Columns.Contains(field.LdapName))
				{
					AddColumnToGrid(field.LdapName, field.DisplayName);
					RefreshColumnsInRespectiveDialogs();
				}
				// Each row gets the fixed value with a running counter on either side. For
				// example, StartingIndex 5, Step 2, Value "user" and prefix indexing give "5user",
				// "7user", "9user"; with neither flag set, every row gets the same value.
				int num = field.StartingIndex;
				foreach (DataGridViewRow dataGridViewRow in dgvData.Rows)
				{
					string str = field.Value;
					dataGridViewRow.Cells[field.LdapName].Value = string.Concat(field.PrefixIndexing ? num.ToString() : string.Empty, str, field.SuffixIndexing ? num.ToString() : string.Empty);
					num += field.Step;
				}
				// The add path ends here, so removals and header renames in the same parameter
				// object are not applied.
				return;
			}

			// Columns are removed by name.
			foreach (string str in updateParams.RemovedColumns)
			{
				dgvData.Columns.Remove(dgvData.Columns[str]);
			}
			if (updateParams.RemovedColumns.Count > 0)
			{
				RefreshColumnsInRespectiveDialogs();
			}
			foreach (var col in updateParams.UpdatedColumns)
			{
				dgvData.Columns[col.Key].HeaderText = col.Value;
			}
			// Clearing the list stops the same names from being removed again if this object is
			// passed in a second time.
			updateParams.RemovedColumns.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddRemoveColumns()
		{
			Dictionary<string, string> strs1 = new Dictionary<string, string>();

			foreach (DataGridViewColumn dataGridViewColumn in dgvData.Columns)
			{
				// Skips the column at index 0 and any column named ExcludedColumn, matched
				// case-insensitively, and keys the rest by name to their Tag text.
				if (dataGridViewColumn.Index <= 0 || string.Equals(dataGridViewColumn.Name, "ExcludedColumn", StringComparison.InvariantCultureIgnoreCase))
					continue;
				strs1[dataGridViewColumn.Name] = dataGridViewColumn.Tag.ToString();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void dgvData_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			e.Control.ContextMenuStrip = cmsMacros;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cmsMacros_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// The source control is the cell editor that received cmsMacros in
			// dgvData_EditingControlShowing.
			var textBox = cmsMacros.SourceControl as TextBox;

			// The caret position is kept before Text is changed. For "abcdef" with "cde" selected
			// (start 2), the text becomes "abf" and the macro is inserted at 2, giving "ab" +
			// macro + "f".
			int selectionStart = textBox.SelectionStart;
			if (textBox.SelectionLength > 0)
				textBox.Text =	textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength);
			textBox.Text = textBox.Text.Insert(selectionStart, e.ClickedItem.Tag.ToString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tsddbTabView_Click(object sender, EventArgs e)
		{
			tsddbTabView.Checked = !tsddbTabView.Checked;
			dgvData.AutoSizeColumnsMode = tsddbTabView.Checked ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.AllCells;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tsbSelectScope_Click(object sender, EventArgs e)
		{
			FormScopePicker formScopePicker = new FormScopePicker();
			// If the picker is cancelled, the current scope text stays as it is.
			if (DialogResult.OK != formScopePicker.ShowDialog(this))
			{
				return;
			}
			tstbScope.Text = formScopePicker.SelectedScope;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Dictionary<string, string> GetGridColumns()
		{
			var strs = new Dictionary<string, string>();
			foreach (DataGridViewColumn column in dgvData.Columns)
			{
				// The first three columns (indices 0–2) are left out of the list offered to
				// dialogs.
				if (column.Index <= 2) continue;
				strs[column.Name] = column.HeaderText;
			}
			return strs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OKClickedSwapColumns(object arg)
		{
			var formSwapColumns = arg as FormSwapColumns;
			// Column 1 is first given a temporary name so that column 2 can take column 1's name
			// without two columns sharing it. The clones keep each column's original tag,
			// read-only flag, header and tooltip. Columns stay in place and cell values are not
			// moved.
			string tempColHeader = "TempHdr";
			DataGridViewColumn column = dgvData.Columns[formSwapColumns.Column1].Clone() as DataGridViewColumn;
			DataGridViewColumn dataGridViewColumn = dgvData.Columns[formSwapColumns.Column2].Clone() as DataGridViewColumn;

			dgvData.Columns[formSwapColumns.Column1].Name = tempColHeader;
			dgvData.Columns[formSwapColumns.Column2].Tag = column.Tag;
			dgvData.Columns[formSwapColumns.Column2].ReadOnly = column.ReadOnly;
			dgvData.Columns[formSwapColumns.Column2].HeaderText = column.HeaderText;
			dgvData.Columns[formSwapColumns.Column2].ToolTipText = column.ToolTipText;
			dgvData.Columns[formSwapColumns.Column2].Name = column.Name;
			dgvData.Columns[tempColHeader].Tag = dataGridViewColumn.Tag;
			dgvData.Columns[tempColHeader].ReadOnly = dataGridViewColumn.ReadOnly;
			dgvData.Columns[tempColHeader].HeaderText = dataGridViewColumn.HeaderText;
			dgvData.Columns[tempColHeader].ToolTipText = dataGridViewColumn.ToolTipText;
			dgvData.Columns[tempColHeader].Name = dataGridViewColumn.Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OKClickedCloneColumn(object arg)
		{
			FormCloneColumns formCloneColumn = arg as FormCloneColumns;
			// The header shows both names, for example "Title (title2)".
			int columnIndex = dgvData.Columns.Add(formCloneColumn.NewAttribute, string.Format("{0} ({1})", formCloneColumn.AttrDisplayName, formCloneColumn.NewAttribute));

			DataGridViewColumn macroButton = dgvData.Columns[columnIndex];
			macroButton.Tag = formCloneColumn.AttrDisplayName;
			// Columns for attributes in the not-editable list are made read-only and shaded light
			// gray.
			macroButton.ReadOnly = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(formCloneColumn.NewAttribute, new ExtendedStringComparer(false));
			macroButton.DefaultCellStyle.BackColor = macroButton.ReadOnly ? Color.FromName("LightGray") : macroButton.DefaultCellStyle.BackColor;
			macroButton.ToolTipText = macroButton.ToolTipText + (macroButton.ReadOnly ? "This attribute cannot be edited. " : "This attribute can be edited. ");
			macroButton.ToolTipText = macroButton.ToolTipText + (mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(formCloneColumn.NewAttribute, new ExtendedStringComparer(false)) ? Messages.PUSH_BTN_TO_SET_MACRO : string.Empty);

			foreach (DataGridViewRow nwRow in dgvData.Rows)
			{
				// Every row copies the value from the source column, looked up by name, into the
				// new column.
				nwRow.Cells[columnIndex].Value = nwRow.Cells[formCloneColumn.CloningAttribute].Value;
			}
			RefreshColumnsInRespectiveDialogs();
		}
	}
}
