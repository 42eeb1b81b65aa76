/*
 * Thin static wrappers let the report form work on WinForms controls, grid columns and rows,
 * DataTables, dialogs, strings and background workers through object-typed arguments. Each wrapper
 * casts its arguments to one concrete type and forwards a single call or property access, so a
 * wrong type throws InvalidCastException and a null usually fails at the member access. Two nested
 * classes carry a form reference and some data into a method with the EventHandler signature.
 * ProgressTextUpdate pushes a status text to both the status strip and the progress window.
 * ResultRowAppend adds one result row to the grid and can advance the progress window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WelleTor;
using CommonLibrary;

namespace ADAccountManager
{
	public partial class FormReport : FormBase
	{
		/// <summary>
		/// Shows the form modally and blocks until it closes, so the returned DialogResult tells
		/// the caller how the user left it.
		/// </summary>
		[DebuggerStepThrough]
		internal static DialogResult ShowFormDialog(object a)
		{
			return ((Form)a).ShowDialog();
		}

		/// <summary>
		/// Control.Invoke runs the delegate on the thread that owns the control's handle and waits
		/// for it, returning the delegate's result, or null for a void delegate.
		/// </summary>
		[DebuggerStepThrough]
		internal static object InvokeOnControl(object a, object b)
		{
			return ((Control)a).Invoke((Delegate)b);
		}

		/// <summary>
		/// Matches items by Name, and c decides whether drop-down children are searched as well; no
		/// match yields an empty array rather than null.
		/// </summary>
		[DebuggerStepThrough]
		internal static object FindToolStripItems(object a, object b, bool c)
		{
			return ((ToolStripItemCollection)a).Find((string)b, c);
		}

		/// <summary>
		/// Cursor.Position is in screen coordinates, so a caller must convert it before comparing
		/// it with form or grid coordinates.
		/// </summary>
		[DebuggerStepThrough]
		internal static Point GetCursorPosition()
		{
			return Cursor.Position;
		}

		[DebuggerStepThrough]
		internal static MouseButtons GetMouseButton(object a)
		{
			return ((MouseEventArgs)a).Button;
		}

		[DebuggerStepThrough]
		internal static bool IsCheckBoxChecked(object a)
		{
			return ((CheckBox)a).Checked;
		}

		[DebuggerStepThrough]
		internal static Color GetGreenColor()
		{
			return Color.Green;
		}

		[DebuggerStepThrough]
		internal static void SetItemForeColor(object a, Color b)
		{
			((ToolStripItem)a).ForeColor = b;
		}

		[DebuggerStepThrough]
		internal static int GetGridRowCount(object a)
		{
			return ((DataGridView)a).RowCount;
		}

		[DebuggerStepThrough]
		internal static void CloseForm(object a)
		{
			((Form)a).Close();
		}

		[DebuggerStepThrough]
		internal static void ClearGridSelection(object a)
		{
			((DataGridView)a).ClearSelection();
		}

		/// <summary>
		/// Process.Start may return null when the string opens a document in an already running
		/// application and no new process starts, so callers should not assume a Process object.
		/// </summary>
		[DebuggerStepThrough]
		internal static object StartProcess(object a)
		{
			return Process.Start((string)a);
		}

		[DebuggerStepThrough]
		internal static object GetGridRows(object a)
		{
			return ((DataGridView)a).Rows;
		}

		[DebuggerStepThrough]
		internal static void ClearRows(object a)
		{
			((DataGridViewRowCollection)a).Clear();
		}

		[DebuggerStepThrough]
		internal static object GetGridColumns(object a)
		{
			return ((DataGridView)a).Columns;
		}

		[DebuggerStepThrough]
		internal static void ClearColumns(object a)
		{
			((DataGridViewColumnCollection)a).Clear();
		}

		[DebuggerStepThrough]
		internal static object AddToolStripItem(object a, object b)
		{
			return ((ToolStripItemCollection)a).Add((string)b);
		}

		/// <summary>
		/// b becomes the column Name and c its header text; the return value is the new column's
		/// index in the collection.
		/// </summary>
		[DebuggerStepThrough]
		internal static int AddColumnByName(object a, object b, object c)
		{
			return ((DataGridViewColumnCollection)a).Add((string)b, (string)c);
		}

		/// <summary>
		/// The int indexer works by collection position (Index), which can differ from the
		/// on-screen DisplayIndex once columns are reordered.
		/// </summary>
		[DebuggerStepThrough]
		internal static object GetColumnAt(object a, int b)
		{
			return ((DataGridViewColumnCollection)a)[b];
		}

		[DebuggerStepThrough]
		internal static object GetBandCellStyle(object a)
		{
			return ((DataGridViewBand)a).DefaultCellStyle;
		}

		[DebuggerStepThrough]
		internal static void SetBandResizable(object a, DataGridViewTriState b)
		{
			((DataGridViewBand)a).Resizable = b;
		}

		[DebuggerStepThrough]
		internal static void SetColumnAutoSizeMode(object a, DataGridViewAutoSizeColumnMode b)
		{
			((DataGridViewColumn)a).AutoSizeMode = b;
		}

		[DebuggerStepThrough]
		internal static void SetColumnWidth(object a, int b)
		{
			((DataGridViewColumn)a).Width = b;
		}

		[DebuggerStepThrough]
		internal static void SetColumnName(object a, object b)
		{
			((DataGridViewColumn)a).Name = (string)b;
		}

		[DebuggerStepThrough]
		internal static void SetColumnHeaderText(object a, object b)
		{
			((DataGridViewColumn)a).HeaderText = (string)b;
		}

		/// <summary>
		/// With this set to true, every button cell shows the column's Text (set through
		/// SetButtonColumnText) instead of its own cell value.
		/// </summary>
		[DebuggerStepThrough]
		internal static void SetUseColumnTextForButtonValue(object a, bool b)
		{
			((DataGridViewButtonColumn)a).UseColumnTextForButtonValue = b;
		}

		[DebuggerStepThrough]
		internal static void SetButtonColumnText(object a, object b)
		{
			((DataGridViewButtonColumn)a).Text = (string)b;
		}

		[DebuggerStepThrough]
		internal static int AddColumn(object a, object b)
		{
			return ((DataGridViewColumnCollection)a).Add((DataGridViewColumn)b);
		}

		[DebuggerStepThrough]
		internal static bool ContainsColumn(object a, object b)
		{
			// The string overload of Contains matches on column Name, not header text.
			return ((DataGridViewColumnCollection)a).Contains((string)b);
		}

		[DebuggerStepThrough]
		internal static object LoadFilterColumns(ObjectType a, bool b, object c)
		{
			return ReportColumnSettings.LoadFilterColumns(a, b, (string)c);
		}

		[DebuggerStepThrough]
		internal static object GetColumnByName(object a, object b)
		{
			return ((DataGridViewColumnCollection)a)[(string)b];
		}

		[DebuggerStepThrough]
		internal static void SetBandVisible(object a, bool b)
		{
			((DataGridViewBand)a).Visible = b;
		}

		/// <summary>
		/// RunWorkerAsync throws InvalidOperationException while the worker is still busy, so
		/// IsWorkerBusy has to be checked first to avoid starting a second run.
		/// </summary>
		[DebuggerStepThrough]
		internal static bool IsWorkerBusy(object a)
		{
			return ((System.ComponentModel.BackgroundWorker)a).IsBusy;
		}

		[DebuggerStepThrough]
		internal static void RunWorkerAsync(object a)
		{
			((System.ComponentModel.BackgroundWorker)a).RunWorkerAsync();
		}

		[DebuggerStepThrough]
		internal static object LoadMailContentSettings(bool a, object b)
		{
			return MailContentSettings.Load(a, (string)b);
		}

		[DebuggerStepThrough]
		internal static bool IsNullOrWhiteSpace(object a)
		{
			// Returns true for null, empty or all-whitespace text, so a null setting needs no
			// separate check.
			return string.IsNullOrWhiteSpace((string)a);
		}

		[DebuggerStepThrough]
		internal static object GetEnumerator(object a)
		{
			return ((IEnumerable)a).GetEnumerator();
		}

		[DebuggerStepThrough]
		internal static bool EqualsWithComparison(object a, object b, StringComparison c)
		{
			// A null a throws NullReferenceException, while a null b just yields false.
			return ((string)a).Equals((string)b, c);
		}

		[DebuggerStepThrough]
		internal static object GetOwningColumn(object a)
		{
			return ((DataGridViewCell)a).OwningColumn;
		}

		[DebuggerStepThrough]
		internal static object GetColumnHeaderText(object a)
		{
			return ((DataGridViewColumn)a).HeaderText;
		}

		[DebuggerStepThrough]
		internal static bool StringEquals(object a, object b)
		{
			// string.Equals(string) is an ordinal, case-sensitive comparison, so "Name" and "name"
			// differ here, unlike EqualsWithComparison with an ignore-case option.
			return ((string)a).Equals((string)b);
		}

		[DebuggerStepThrough]
		internal static bool StringContains(object a, object b)
		{
			// Contains compares ordinally and throws ArgumentNullException when b is null.
			return ((string)a).Contains((string)b);
		}

		[DebuggerStepThrough]
		internal static bool StringEndsWith(object a, object b, StringComparison c)
		{
			return ((string)a).EndsWith((string)b, c);
		}

		[DebuggerStepThrough]
		internal static bool StringStartsWith(object a, object b, StringComparison c)
		{
			return ((string)a).StartsWith((string)b, c);
		}

		[DebuggerStepThrough]
		internal static object GetClickedItem(object a)
		{
			return ((ToolStripItemClickedEventArgs)a).ClickedItem;
		}

		[DebuggerStepThrough]
		internal static void SelectAllGridCells(object a)
		{
			((DataGridView)a).SelectAll();
		}

		/// <summary>
		/// SetStyle is protected, and this static member of FormReport can call it on a FormReport
		/// instance, which code outside the class hierarchy could not.
		/// </summary>
		[DebuggerStepThrough]
		internal static void SetControlStyle(object a, ControlStyles b, bool c)
		{
			((FormReport)a).SetStyle(b, c);
		}

		[DebuggerStepThrough]
		internal static void ApplyControlStyles(object a)
		{
			((FormBase)a).SetControlStyles();
		}

		[DebuggerStepThrough]
		internal static bool IsBandVisible(object a)
		{
			return ((DataGridViewBand)a).Visible;
		}

		[DebuggerStepThrough]
		internal static object GetTableColumns(object a)
		{
			return ((DataTable)a).Columns;
		}

		[DebuggerStepThrough]
		internal static object GetColumnName(object a)
		{
			return ((DataGridViewColumn)a).Name;
		}

		[DebuggerStepThrough]
		internal static object AddDataColumn(object a, object b)
		{
			return ((DataColumnCollection)a).Add((string)b);
		}

		[DebuggerStepThrough]
		internal static object GetTableRows(object a)
		{
			return ((DataTable)a).Rows;
		}

		[DebuggerStepThrough]
		internal static int GetDataCollectionCount(object a)
		{
			// InternalDataCollectionBase is the common base of DataColumnCollection and
			// DataRowCollection, so this one helper counts what GetTableColumns or GetTableRows
			// return.
			return ((InternalDataCollectionBase)a).Count;
		}

		[DebuggerStepThrough]
		internal static DialogResult ShowMessageBox(object a, object b, MessageBoxButtons c, MessageBoxIcon e)
		{
			return MessageBox.Show((string)a, (string)b, c, e);
		}

		[DebuggerStepThrough]
		internal static bool IsBandSelected(object a)
		{
			return ((DataGridViewBand)a).Selected;
		}

		[DebuggerStepThrough]
		internal static bool IsCellVisible(object a)
		{
			return ((DataGridViewCell)a).Visible;
		}

		[DebuggerStepThrough]
		internal static object AddDataRow(object a, object b)
		{
			// The values fill the columns in order and the new DataRow is returned; an array with
			// more items than the table has columns throws ArgumentException.
			return ((DataRowCollection)a).Add((object[])b);
		}

		[DebuggerStepThrough]
		internal static void HideDropDown(object a)
		{
			((ToolStripDropDownItem)a).HideDropDown();
		}

		[DebuggerStepThrough]
		internal static object ParseEnum(Type a, object b, bool c)
		{
			// c makes the name match case-insensitive; a name that matches no member of type a
			// throws ArgumentException.
			return Enum.Parse(a, (string)b, c);
		}

		[DebuggerStepThrough]
		internal static void SetDialogFilter(object a, object b)
		{
			((FileDialog)a).Filter = (string)b;
		}

		[DebuggerStepThrough]
		internal static DialogResult ShowCommonDialog(object a)
		{
			// The return is DialogResult.OK only when the user confirms, and only then does
			// GetDialogFileName hold a chosen path.
			return ((CommonDialog)a).ShowDialog();
		}

		[DebuggerStepThrough]
		internal static object GetDialogFileName(object a)
		{
			return ((FileDialog)a).FileName;
		}

		[DebuggerStepThrough]
		internal static object GetReportDescription(AvailableFilters a, ObjectType b, object c)
		{
			// c passes through uncast, unlike most arguments here.
			return CurrentSettings.GetReportDescription(a, b, c);
		}

		[DebuggerStepThrough]
		internal static int IndexOfToolStripItem(object a, object b)
		{
			return ((ToolStripItemCollection)a).IndexOf((ToolStripItem)b);
		}

		[DebuggerStepThrough]
		internal static void ExporterPrintPreview(object a)
		{
			((ASNExporter)a).PrintPreview();
		}

		[DebuggerStepThrough]
		internal static void ExporterPrint(object a)
		{
			((ASNExporter)a).Print();
		}

		[DebuggerStepThrough]
		internal static void PaintHeader(object a, object b)
		{
			PaintHeaderLabel(a, (PaintEventArgs)b);
		}

		[DebuggerStepThrough]
		internal static object GetSelectedScope(object a)
		{
			return ((FormScopePicker)a).SelectedScope;
		}

		/// <summary>
		/// Each of these getters reads ReportArg from one specific argument form or control, so
		/// passing the wrong dialog type throws InvalidCastException.
		/// </summary>
		[DebuggerStepThrough]
		internal static object GetAdvancedLogonArg(object a)
		{
			return ((FormAdvancedLogon)a).ReportArg;
		}

		[DebuggerStepThrough]
		internal static object GetAccessiblePermissionArg(object a)
		{
			return ((UcArgADAccessiblePermission)a).ReportArg;
		}

		[DebuggerStepThrough]
		internal static object GetServerSharePermissionsArg(object a)
		{
			return ((UCObjServerSharePermissions)a).ReportArg;
		}

		[DebuggerStepThrough]
		internal static object GetActionArg(object a)
		{
			return ((FormArgForAction)a).ReportArg;
		}

		[DebuggerStepThrough]
		internal static object GetDurationArg(object a)
		{
			return ((FormArgDuration)a).ReportArg;
		}

		[DebuggerStepThrough]
		internal static object GetSpecificArg(object a)
		{
			return ((FormArgSpecific)a).ReportArg;
		}

		[DebuggerStepThrough]
		internal static object GetOUBySizeArg(object a)
		{
			return ((FormOUBySize)a).ReportArg;
		}

		[DebuggerStepThrough]
		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		[DebuggerStepThrough]
		internal static bool HasDropDownItems(object a)
		{
			return ((ToolStripDropDownItem)a).HasDropDownItems;
		}

		[DebuggerStepThrough]
		internal static int GetEventColumnIndex(object a)
		{
			// ColumnIndex is -1 when the row header was clicked.
			return ((DataGridViewCellEventArgs)a).ColumnIndex;
		}

		[DebuggerStepThrough]
		internal static int GetEventRowIndex(object a)
		{
			// RowIndex is -1 for a column-header cell, so it must be checked before being passed
			// to GetRowAt.
			return ((DataGridViewCellEventArgs)a).RowIndex;
		}

		[DebuggerStepThrough]
		internal static object GetRowAt(object a, int b)
		{
			return ((DataGridViewRowCollection)a)[b];
		}

		[DebuggerStepThrough]
		internal static object GetCellAt(object a, int b)
		{
			return ((DataGridViewCellCollection)a)[b];
		}

		/// <summary>
		/// Holds the form and the text for a status update in an object whose UpdateProgressText
		/// matches EventHandler, so it can be handed on as a delegate.
		/// </summary>
		private sealed class ProgressTextUpdate
		{
			/// <summary>
			/// Owner whose status label and progress window are updated; it must be set before
			/// UpdateProgressText runs.
			/// </summary>
			public FormReport form;

			public string progressText;

			[DebuggerStepThrough]
			public void UpdateProgressText(object a, EventArgs b)
			{
				// The progress window is read before the text is set, and the same instance
				// receives both the text and ShowStop.
				FormProgress formProgress = form.formProgress;
				string text;
				// The chained assignment copies progressText into text once, so the status label
				// and the progress window show the same string.
				SetItemText(form.tslReportResult, text = progressText);
				SetProgressText(formProgress, text);
				// Keeps the stop option visible while progress is reported.
				SetShowStop(form.formProgress, value: true);
			}

			[DebuggerStepThrough]
			internal static void SetItemText(object a, object b)
			{
				((ToolStripItem)a).Text = (string)b;
			}

			[DebuggerStepThrough]
			internal static void SetProgressText(object a, object b)
			{
				((FormProgress)a).SetProgressText = (string)b;
			}

			[DebuggerStepThrough]
			internal static void SetShowStop(object a, bool value)
			{
				((FormProgress)a).ShowStop = value;
			}
		}

		private sealed partial class ResultRowAppend
		{
			/// <summary>
			/// Report form whose grid and progress window receive the row.
			/// </summary>
			public FormReport form;

			/// <summary>
			/// Cell values of one row, in grid column order.
			/// </summary>
			public List<string> vals;

			/// <summary>
			/// Total used as the progress maximum; -1 skips the progress step entirely.
			/// </summary>
			public int resultCount;

			[DebuggerStepThrough]
			public void AppendRow(object a, EventArgs b)
			{
				SetShowStop(form.formProgress, value: true);
				// Progress advances only when the report-progress box is ticked and a total is
				// known; for example, resultCount 250 sets the maximum to 250 and then calls
				// UpdateProgress, while -1 leaves the bar untouched.
				if (IsChecked(form.cbReportProgess) && resultCount != -1)
				{
					SetProgressMax(form.formProgress, resultCount);
					UpdateProgress(form.formProgress);
				}
				// The list is copied to an array so that its values go in as a single row.
				AddRowValues(GetRows(form.dgvData), ToArray(vals));
				// RowCount minus one is the index of the last row, so with 3 rows ShowRow receives
				// index 2, the row just appended.
				ShowRow(form.dgvData, GetRowCount(form.dgvData) - 1);
			}

			[DebuggerStepThrough]
			internal static void SetShowStop(object a, bool value)
			{
				((FormProgress)a).ShowStop = value;
			}

			[DebuggerStepThrough]
			internal static bool IsChecked(object a)
			{
				return ((CheckBox)a).Checked;
			}

			[DebuggerStepThrough]
			internal static void SetProgressMax(object a, int value)
			{
				((FormProgress)a).SetProgressMax = value;
			}

			[DebuggerStepThrough]
			internal static void UpdateProgress(object a)
			{
				((FormProgress)a).UpdateProgress();
			}

			[DebuggerStepThrough]
			internal static object GetRows(object a)
			{
				return ((DataGridView)a).Rows;
			}

			[DebuggerStepThrough]
			internal static object ToArray(object a)
			{
				return ((List<string>)a).ToArray();
			}
		}
	}
}
