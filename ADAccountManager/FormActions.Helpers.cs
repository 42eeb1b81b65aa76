/*
 * Static helpers in FormActions each cast their object arguments to a concrete WinForms, ADO.NET
 * or application type and make exactly one property access or call. Together they cover grid
 * columns and rows, DataTable building, CSV import and export, file dialogs, text-selection edits,
 * progress display and Active Directory lookups. Nested state classes carry data for per-row
 * processing. RowState holds a grid row. RowResultState pairs that row with a message, a success
 * flag and the owning form, so UpdateResult can write the outcome into the result column.
 * GroupState and GroupAssignmentState bundle a group list, an index and the row and result state
 * for one group name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CommonLibrary;
using WelleTor;
using HelperUtil;
using GeneralLib;

namespace ADAccountManager
{
    public partial class FormActions : FormBase
    {
        /// <summary>
        /// Every helper here throws InvalidCastException if an argument is not of the cast type, so
        /// callers must pass exactly the expected objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsAddSelected(object a) => ((FormAddRemoveColADObjUpdate)a).IsAddSelected;
        /// <summary>
        /// The value comes back untyped, so the caller must cast it back to the property's real
        /// type before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewColumnsPars(object a) => ((FormAddRemoveColADObjUpdate)a).NewColumnsPars;
        /// <summary>
        /// The lookup matches the column's Name, not its header text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object a, object b) => ((DataGridViewColumnCollection)a)[(string)b];
        /// <summary>
        /// Index is the position in the owning rows or columns collection, not the display order,
        /// so it also gives the matching cell position inside a row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object a) => ((DataGridViewBand)a).Index;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatTwo(object a, object b, object c) => string.Format((string)a, b, c);
        /// <summary>
        /// The first string becomes the column Name and the second its header text; the return
        /// value is the new column's index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddColumn(object a, object b, object c) => ((DataGridViewColumnCollection)a).Add((string)b, (string)c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object a, int b) => ((DataGridViewColumnCollection)a)[b];
        /// <summary>
        /// Tag accepts any object, which lets a column carry extra data beside what the grid shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandTag(object a, object b) => ((DataGridViewBand)a).Tag = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCellStyle(object a) => ((DataGridViewBand)a).DefaultCellStyle;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandReadOnly(object a) => ((DataGridViewBand)a).ReadOnly;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBackColor(object a) => ((DataGridViewCellStyle)a).BackColor;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ParseColor(object a) => StringToColor((string)a);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object a, Color b) => ((DataGridViewCellStyle)a).BackColor = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolTipText(object a) => ((DataGridViewColumn)a).ToolTipText;
        /// <summary>
        /// string.Concat treats a null argument as empty, so appending to a column whose
        /// ToolTipText is still null gives just the appended text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object a, object b) => string.Concat((string)a, (string)b);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object a, object b) => ((DataGridViewColumn)a).ToolTipText = (string)b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatThree(object a, object b, object c, object d) => string.Format((string)a, b, c, d);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveColumn(object a, object b) => ((DataGridViewColumnCollection)a).Remove((string)b);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearList(object a) => ((List<string>)a).Clear();
        /// <summary>
        /// Control.Invoke runs the delegate on the thread that owns the control, blocks until it
        /// returns, and passes back its result, so a worker thread can change grid cells this way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeOnControl(object a, object b) => ((Control)a).Invoke((Delegate)b);
        /// <summary>
        /// This becomes true only after CancelAsync is called on a worker that supports
        /// cancellation, and the running loop must poll it itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCancellationPending(object a) => ((BackgroundWorker)a).CancellationPending;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object a, int b) => ((DataGridViewCellCollection)a)[b];
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GenerateRandomPassword() => ExchangeActionUtil.GetRandomPwd();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellColumnIndex(object a) => ((DataGridViewCell)a).ColumnIndex;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MouseButtons GetMouseButton(object a) => ((MouseEventArgs)a).Button;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClickedItem(object a) => ((ToolStripItemClickedEventArgs)a).ClickedItem;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemText(object a) => ((ToolStripItem)a).Text;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveToolStripItem(object a, object b) => ((ToolStripItemCollection)a).Remove((ToolStripItem)b);
        /// <summary>
        /// For example, a separator of ";" with the array {"a","b"} gives "a;b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object a, object b) => string.Join((string)a, (string[])b);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object a) => ((DataGridView)a).SelectedRows;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveRow(object a, object b) => ((DataGridViewRowCollection)a).Remove((DataGridViewRow)b);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearRows(object a) => ((DataGridViewRowCollection)a).Clear();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearColumns(object a) => ((DataGridViewColumnCollection)a).Clear();
        /// <summary>
        /// A column that already belongs to a DataGridView cannot be added again; Add throws
        /// InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddColumnObject(object a, object b) => ((DataGridViewColumnCollection)a).Add((DataGridViewColumn)b);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object a) => ((DataTable)a).Columns;
        /// <summary>
        /// A column added by name alone gets string as its DataType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddTableColumn(object a, object b) => ((DataColumnCollection)a).Add((string)b);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object a) => ((DataTable)a).Rows;
        /// <summary>
        /// The array values fill the table's columns in order, and an array longer than the column
        /// count throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddTableRow(object a, object b) => ((DataRowCollection)a).Add((object[])b);
        /// <summary>
        /// The filter alternates description and pattern, for example "CSV files|*.csv".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object a, object b) => ((FileDialog)a).Filter = (string)b;
        /// <summary>
        /// ShowDialog blocks until the dialog closes, so the file name should only be read after it
        /// returns OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object a) => ((CommonDialog)a).ShowDialog();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object a) => ((FileDialog)a).FileName;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteCsvFile(object a, object b) => WelleTor.CSVUtil.CreateCsvFile((string)a, (DataTable)b);
        /// <summary>
        /// SourceControl is the control on which the context menu was opened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSourceControl(object a) => ((ContextMenuStrip)a).SourceControl;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectionStart(object a) => ((TextBoxBase)a).SelectionStart;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectionLength(object a) => ((TextBoxBase)a).SelectionLength;
        /// <summary>
        /// For example, "abcdef" with start 2 and length 3 gives "abf"; a range past the string's
        /// end throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveSubstring(object a, int b, int c) => ((string)a).Remove(b, c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemTag(object a) => ((ToolStripItem)a).Tag;
        /// <summary>
        /// Continuing the example above, inserting "X" at 2 into "abf" gives "abXf", which replaces
        /// the removed span.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertSubstring(object a, int b, object c) => ((string)a).Insert(b, (string)c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadPropertiesTemplate(ObjectType a, bool b, bool c, object d) => ADPropertiesTemplate.Load(a, b, c, (string)d);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatOne(object a, object b) => string.Format((string)a, b);
        /// <summary>
        /// ToLower uses the current culture's casing rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object a) => ((string)a).ToLower();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetOverWriteExistingColumns(object a) => ((FormProperties)a).OverWriteExistingColumns;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDown(object a) => ((ToolStripDropDownItem)a).DropDown;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMenuButtonSelectedBackColor(object a) => ((ASNThemeManager)a).MenuButtonSelectedBackColor;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object a, Color b) => ((ToolStrip)a).BackColor = b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object a, object b) => ((FileDialog)a).Title = (string)b;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadCsvTable(object a) => WelleTor.CSVUtil.GetDatatableFromCSV((string)a);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TableHasColumn(object a, object b) => ((DataColumnCollection)a).Contains((string)b);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object a, object b) => MessageBox.Show((string)a, (string)b);
        /// <summary>
        /// InternalDataCollectionBase is the common base of DataRowCollection and
        /// DataColumnCollection, so this single helper enumerates either collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object a) => ((InternalDataCollectionBase)a).GetEnumerator();
        /// <summary>
        /// The string indexer throws ArgumentException for an unknown column, and a stored null
        /// comes back as DBNull.Value, so TableHasColumn can be checked first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object a, object b) => ((DataRow)a)[(string)b];
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object a) => ((List<string>)a).Count;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDnFromSamAccountName(object a) => ADUtil.GetDNFromSamaccountname((string)a);
        /// <summary>
        /// RowCount includes the blank new-row placeholder whenever the grid allows users to add
        /// rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object a) => ((DataGridView)a).RowCount;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressMaximum(object a, int value) => ((FormProgress)a).SetProgressMax = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideControl(object a) => ((Control)a).Hide();

        /// <summary>
        /// Holds one grid row in its own object so several handler objects can share it.
        /// </summary>
        private sealed class RowState
        {
            public DataGridViewRow row;
        }

        /// <summary>
        /// Collects what one row's outcome needs: the row, the text to show, whether it succeeded
        /// and the form whose grid and progress window receive it. The fields must be set before
        /// UpdateResult runs.
        /// </summary>
        private sealed class RowResultState
        {
            public FormActions.RowState rowState;
            public string message;
            public bool retVal;
            public FormActions form;

            /// <summary>
            /// Its (object, EventArgs) signature matches EventHandler, so it can be wrapped in a
            /// delegate and run through InvokeOnControl on the grid's thread.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void UpdateResult(object sender, EventArgs e)
            {
                // For the Reset action nothing is written, coloured or counted, so the progress
                // window does not advance for those rows.
                bool isChangePassword = (form.adAction == ADAction.Reset);
                if (isChangePassword)
                {
                    return;
                }
                // The result cell is located by colResult's column index within this row's cells.
                SetCellValue(GetCellAt(GetRowCells(rowState.row), GetBandIndex(form.colResult)), message);
                // Success shows the message in green and failure shows it in red.
                SetForeColor(GetCellStyle(GetCellAt(GetRowCells(rowState.row), GetBandIndex(form.colResult))), retVal ? GetSuccessColor() : GetFailureColor());
                // The row's first cell supplies the displayed name, for example "Processed X" when
                // that cell shows X.
                SetProgressText(form.formProgress, FormatOne("Processed {0}", GetFormattedValue(GetCellAt(GetRowCells(rowState.row), 0)).ToString()));
                UpdateProgress(form.formProgress);
                // This keeps up to four earlier rows above the processed one in view. For example,
                // row 10 scrolls so row 6 is first, while row 3 and row 4 stay as the first row
                // because the test is strictly greater than 4.
                SetFirstDisplayedRow(form.dgvData, GetBandIndex(rowState.row) > 4 ? GetBandIndex(rowState.row) - 4 : GetBandIndex(rowState.row));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetRowCells(object a) => ((DataGridViewRow)a).Cells;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int GetBandIndex(object a) => ((DataGridViewBand)a).Index;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetCellAt(object a, int b) => ((DataGridViewCellCollection)a)[b];

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetCellValue(object a, object b) => ((DataGridViewCell)a).Value = b;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetCellStyle(object a) => ((DataGridViewCell)a).Style;

            /// <summary>
            /// Red is the failure colour for result text.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Color GetFailureColor() => Color.Red;

            /// <summary>
            /// Green is the success colour for result text.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Color GetSuccessColor() => Color.Green;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetForeColor(object a, Color b) => ((DataGridViewCellStyle)a).ForeColor = b;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetFormattedValue(object a) => ((DataGridViewCell)a).FormattedValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object FormatOne(object a, object b) => string.Format((string)a, b);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetProgressText(object a, object b) => ((FormProgress)a).SetProgressText = (string)b;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void UpdateProgress(object a) => ((FormProgress)a).UpdateProgress();

            /// <summary>
            /// Setting FirstDisplayedScrollingRowIndex to an index outside the grid's rows throws
            /// ArgumentOutOfRangeException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetFirstDisplayedRow(object a, int b) => ((DataGridView)a).FirstDisplayedScrollingRowIndex = b;
        }

        /// <summary>
        /// Holds a list of group names and a position within that list.
        /// </summary>
        private sealed class GroupState
        {
            public List<string> groups;
            /// <summary>
            /// Nothing shown here keeps this index within the bounds of groups.
            /// </summary>
            public int gpIndex;
        }

        private sealed partial class GroupAssignmentState
        {
            /// <summary>
            /// Links one group name to the shared group list, the row being processed and the state
            /// that reports that row's result.
            /// </summary>
            public FormActions.GroupState groupState;
            public FormActions.RowResultState resultState;
            public FormActions.RowState rowState;
            public string group;
        }
    }
}
