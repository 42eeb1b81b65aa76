/*
 * Wraps single Windows Forms, string, collection and application calls in static helpers whose
 * arguments and results are mostly typed as object. Each helper casts its object arguments to one
 * concrete type and then does exactly one thing: sets a property, subscribes a handler, reads a
 * value or forwards to one library or application call. The form's other code can therefore build
 * its controls, tool strips, grid reads and report dialogs through these helpers instead of typed
 * calls. A cast to a different type throws InvalidCastException, and a null reference argument
 * passes the cast but throws NullReferenceException when the member is accessed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormReport : FormBase
    {
        /// <summary>
        /// The font argument is cast to Font, so passing a font name or size instead of a Font
        /// instance throws at the cast.
        /// </summary>
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetLabelTextAlign(object label, ContentAlignment alignment)
        {
            ((Label)label).TextAlign = alignment;
        }

        /// <summary>
        /// The handler must already be a PaintEventHandler; a delegate of another type with the
        /// same signature still fails the cast, because delegate types do not convert to each
        /// other.
        /// </summary>
        internal static void AddPaintHandler(object control, object handler)
        {
            ((Control)control).Paint += (PaintEventHandler)handler;
        }

        /// <summary>
        /// Returns the system color for dark control edges, so the value follows the current
        /// Windows color scheme and is not a fixed ARGB value.
        /// </summary>
        internal static Color GetControlDarkColor()
        {
            return SystemColors.ControlDark;
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static object GetInformationImage()
        {
            // Returns the image stored in the project's resources under the name infomation,
            // spelled as it stands there.
            return Properties.Resources.infomation;
        }

        internal static void SetLabelImage(object label, object image)
        {
            ((Label)label).Image = (Image)image;
        }

        /// <summary>
        /// ImageAlign only positions the image inside the label's bounds; the text keeps its own
        /// TextAlign, so both are set separately when text and image share a label.
        /// </summary>
        internal static void SetLabelImageAlign(object label, ContentAlignment alignment)
        {
            ((Label)label).ImageAlign = alignment;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        /// <summary>
        /// Hiding a tool strip item does not remove it from its collection, so it keeps its index
        /// for later InsertToolStripItem or RemoveToolStripItemAt calls.
        /// </summary>
        internal static void SetToolStripItemVisible(object item, bool visible)
        {
            ((ToolStripItem)item).Visible = visible;
        }

        internal static void SetToolStripItemEnabled(object item, bool enabled)
        {
            ((ToolStripItem)item).Enabled = enabled;
        }

        internal static object GetRunImage()
        {
            return Properties.Resources.run;
        }

        internal static object GetHelpImage()
        {
            return Properties.Resources.help;
        }

        /// <summary>
        /// AutoScaleDimensions and AutoScaleMode together decide how the container rescales for a
        /// different DPI or font; setting only one of them does not give the intended scaling.
        /// </summary>
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        /// <summary>
        /// Returns the control's ControlCollection typed as object, so callers cast it back before
        /// adding or removing children.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// The handler runs when the form's Load event is raised, which is before the form is first
        /// shown.
        /// </summary>
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// ResumeControlLayout and ResumeFormLayout have the same body; passing true runs any
        /// layout that was held back since the matching SuspendLayout.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// EndInit on an ISupportInitialize component closes the batch of property sets that
        /// started with BeginInit; the component applies those values together at this point.
        /// </summary>
        internal static void EndInitialization(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// The item is placed at the given index and later items shift up by one; an index outside
        /// 0 to Count throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void InsertToolStripItem(object items, int index, object item)
        {
            ((ToolStripItemCollection)items).Insert(index, (ToolStripItem)item);
        }

        /// <summary>
        /// Passing null or an empty string as the text removes any tooltip shown for that control.
        /// </summary>
        internal static void SetToolTip(object toolTip, object control, object text)
        {
            ((ToolTip)toolTip).SetToolTip((Control)control, (string)text);
        }

        internal static void ClearToolStripItems(object items)
        {
            ((ToolStripItemCollection)items).Clear();
        }

        /// <summary>
        /// Any ToolStripRenderer subclass is accepted, and the renderer then draws the background,
        /// borders and item highlights of the strip.
        /// </summary>
        internal static void SetToolStripRenderer(object toolStrip, object renderer)
        {
            ((ToolStrip)toolStrip).Renderer = (ToolStripRenderer)renderer;
        }

        /// <summary>
        /// The returned Array holds every defined member of the enum, sorted by the unsigned
        /// magnitude of the underlying values rather than by declaration order.
        /// </summary>
        internal static object GetEnumValues(Type enumType)
        {
            return Enum.GetValues(enumType);
        }

        /// <summary>
        /// Array enumeration starts before the first element, so MoveNext must return true before
        /// GetEnumeratorCurrent is read.
        /// </summary>
        internal static object GetArrayEnumerator(object array)
        {
            return ((Array)array).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// For example a format of "{0} items" with 3 gives "3 items"; a placeholder index above 0
        /// throws FormatException because only one argument is supplied.
        /// </summary>
        internal static object FormatWithOneArg(object format, object arg0)
        {
            return string.Format((string)format, arg0);
        }

        internal static object GetToolStripItemText(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        /// <summary>
        /// Replaces every occurrence and not only the first; for "a-b-c" with "-" and " " the
        /// result is "a b c", and an empty oldValue throws ArgumentException.
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static object ToLowerText(object text)
        {
            // ToLower uses the current culture's casing rules, so results can change with the
            // culture of the running thread.
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Returns the ResourceManager behind Properties.Resources, which lets callers look up
        /// resources by a name built at run time instead of through typed properties.
        /// </summary>
        internal static object GetResourceManager()
        {
            return Properties.Resources.ResourceManager;
        }

        internal static object GetToolStripItemName(object item)
        {
            return ((ToolStripItem)item).Name;
        }

        internal static void SetToolStripItemPadding(object item, Padding padding)
        {
            ((ToolStripItem)item).Padding = padding;
        }

        /// <summary>
        /// Returns false once the last element has been passed; after that Current must not be
        /// read.
        /// </summary>
        internal static bool MoveNext(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static int GetArrangedElementCount(object elements)
        {
            return ((ArrangedElementCollection)elements).Count;
        }

        internal static object GetToolStripItemTag(object item)
        {
            return ((ToolStripItem)item).Tag;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetAutoScroll(object control, bool autoScroll)
        {
            ((ScrollableControl)control).AutoScroll = autoScroll;
        }

        /// <summary>
        /// The argument must be exactly a List of AvailableFilters and string pairs; any other list
        /// type fails the cast.
        /// </summary>
        internal static int GetFilterCount(object filters)
        {
            return ((List<KeyValuePair<AvailableFilters, string>>)filters).Count;
        }

        internal static void SetLinkLabelFlatStyle(object linkLabel, FlatStyle style)
        {
            ((LinkLabel)linkLabel).FlatStyle = style;
        }

        /// <summary>
        /// Each theme getter such as this one reads a single color property from the
        /// ASNThemeManager instance passed in, so callers pass the manager object each time.
        /// </summary>
        internal static Color GetLabelHeaderForeColor(object themeManager)
        {
            return ((ASNThemeManager)themeManager).LabelHeaderForeColor;
        }

        internal static void SetLinkColor(object linkLabel, Color color)
        {
            ((LinkLabel)linkLabel).LinkColor = color;
        }

        internal static void SetLinkBehavior(object linkLabel, LinkBehavior behavior)
        {
            ((LinkLabel)linkLabel).LinkBehavior = behavior;
        }

        /// <summary>
        /// The enter and leave handler helpers only add handlers; none of the helpers here removes
        /// one, so calling one twice runs that handler twice for each event.
        /// </summary>
        internal static void AddMouseEnterHandler(object control, object handler)
        {
            ((Control)control).MouseEnter += (EventHandler)handler;
        }

        internal static void AddMouseLeaveHandler(object control, object handler)
        {
            ((Control)control).MouseLeave += (EventHandler)handler;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static Color GetSelectedCellBackColor(object themeManager)
        {
            return ((ASNThemeManager)themeManager).DataGridViewSelectedCellBackColor;
        }

        internal static object GetHandCursor()
        {
            // Returns the shared hand cursor, which SetControlCursor then assigns to a control.
            return Cursors.Hand;
        }

        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        internal static void SetToolStripItemBackColor(object item, Color color)
        {
            ((ToolStripItem)item).BackColor = color;
        }

        /// <summary>
        /// The indexer throws ArgumentOutOfRangeException for an index outside 0 to Count minus
        /// one.
        /// </summary>
        internal static object GetToolStripItemAt(object items, int index)
        {
            return ((ToolStripItemCollection)items)[index];
        }

        /// <summary>
        /// Returns the control wrapped by a ToolStripControlHost, which lets a plain Control living
        /// inside a tool strip be reached through the usual Control helpers.
        /// </summary>
        internal static object GetHostedControl(object host)
        {
            return ((ToolStripControlHost)host).Control;
        }

        internal static Color GetControlBackColor(object control)
        {
            return ((Control)control).BackColor;
        }

        /// <summary>
        /// Color equality compares the named-color state as well as the ARGB value, so Color.Red
        /// and Color.FromArgb(255, 0, 0) count as different here.
        /// </summary>
        internal static bool ColorsDiffer(Color first, Color second)
        {
            return first != second;
        }

        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static object GetControlParent(object control)
        {
            return ((Control)control).Parent;
        }

        internal static void HideControl(object control)
        {
            ((Control)control).Hide();
        }

        /// <summary>
        /// Returns the item that opened the drop-down, which is null for a drop-down that no item
        /// owns.
        /// </summary>
        internal static object GetOwnerItem(object dropDown)
        {
            return ((ToolStripDropDown)dropDown).OwnerItem;
        }

        /// <summary>
        /// RowStyle is a reference type, so SetRowStyleHeight on the returned object changes the
        /// table's row directly; Height is read as pixels for Absolute rows, as a percentage for
        /// Percent rows, and has no effect on AutoSize rows.
        /// </summary>
        internal static object GetRowStyleAt(object rowStyles, int index)
        {
            return ((TableLayoutRowStyleCollection)rowStyles)[index];
        }

        internal static void SetRowStyleHeight(object rowStyle, float height)
        {
            ((RowStyle)rowStyle).Height = height;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        /// <summary>
        /// Later items shift down by one, so removing index 2 from a, b, c, d removes c and leaves
        /// d at index 2.
        /// </summary>
        internal static void RemoveToolStripItemAt(object items, int index)
        {
            ((ToolStripItemCollection)items).RemoveAt(index);
        }

        internal static object GetDropDown(object item)
        {
            return ((ToolStripDropDownItem)item).DropDown;
        }

        /// <summary>
        /// The location is read in screen coordinates, not relative to the owning control.
        /// </summary>
        internal static void ShowDropDown(object dropDown, Point location)
        {
            ((ToolStripDropDown)dropDown).Show(location);
        }

        internal static void SetFormBorderStyle(object form, FormBorderStyle style)
        {
            ((Form)form).FormBorderStyle = style;
        }

        /// <summary>
        /// A form must have TopLevel set to false before it is added to another control's Controls
        /// collection; adding a top-level form throws ArgumentException.
        /// </summary>
        internal static void SetTopLevel(object form, bool topLevel)
        {
            ((Form)form).TopLevel = topLevel;
        }

        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        internal static Color GetMenuButtonSelectedBackColor(object themeManager)
        {
            return ((ASNThemeManager)themeManager).MenuButtonSelectedBackColor;
        }

        /// <summary>
        /// Returns false when focus could not be set, for example when the control is hidden or
        /// disabled.
        /// </summary>
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        internal static void InvokeMessage(object message, object text)
        {
            ((Message1)message).Invoke((string)text);
        }

        internal static object FormatWithThreeArgs(object format, object arg0, object arg1, object arg2)
        {
            return string.Format((string)format, arg0, arg1, arg2);
        }

        /// <summary>
        /// Copies the list into a new array, which is the form JoinStrings needs for its values
        /// argument.
        /// </summary>
        internal static object ListToArray(object list)
        {
            return ((List<string>)list).ToArray();
        }

        /// <summary>
        /// With an empty array the result is an empty string, and a null separator is treated as an
        /// empty separator.
        /// </summary>
        internal static object JoinStrings(object separator, object values)
        {
            return string.Join((string)separator, (string[])values);
        }

        internal static object FormatWithTwoArgs(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        internal static object GetReportArg(object form)
        {
            return ((FormArgDeletedObjs)form).ReportArg;
        }

        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        /// <summary>
        /// DateTime equality compares only ticks and ignores Kind, so the same clock value in local
        /// and UTC kinds compares equal.
        /// </summary>
        internal static bool DatesEqual(DateTime first, DateTime second)
        {
            return first == second;
        }

        internal static Size GetToolStripItemSize(object item)
        {
            return ((ToolStripItem)item).Size;
        }

        /// <summary>
        /// With AutoSize true the item sizes itself to its content, so a size read through
        /// GetToolStripItemSize can change after its text or font changes.
        /// </summary>
        internal static void SetToolStripItemAutoSize(object item, bool autoSize)
        {
            ((ToolStripItem)item).AutoSize = autoSize;
        }

        internal static object GetToolStripItemFont(object item)
        {
            return ((ToolStripItem)item).Font;
        }

        internal static Color GetHeaderItemHoverBackColor(object themeManager)
        {
            return ((ASNThemeManager)themeManager).HeaderItemHoverBackColor;
        }

        internal static object GetArrangedElementEnumerator(object elements)
        {
            return ((ArrangedElementCollection)elements).GetEnumerator();
        }

        internal static object GetSelectedRows(object grid)
        {
            return ((DataGridView)grid).SelectedRows;
        }

        /// <summary>
        /// The collection is cast to BaseCollection, so the count and enumerator helpers here
        /// accept any collection derived from that base, such as the grid's SelectedRows.
        /// </summary>
        internal static int GetCollectionCount(object collection)
        {
            return ((BaseCollection)collection).Count;
        }

        internal static object GetCollectionEnumerator(object collection)
        {
            return ((BaseCollection)collection).GetEnumerator();
        }

        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// Looks a cell up by its column's Name; a name that no column of the grid has throws
        /// ArgumentException.
        /// </summary>
        internal static object GetCellByColumnName(object cells, object columnName)
        {
            return ((DataGridViewCellCollection)cells)[(string)columnName];
        }

        /// <summary>
        /// FormattedValue is the cell's value after the grid's formatting is applied, so it matches
        /// what the user sees rather than the underlying data.
        /// </summary>
        internal static object GetCellFormattedValue(object cell)
        {
            return ((DataGridViewCell)cell).FormattedValue;
        }

        internal static object GetSelectedRowAt(object rows, int index)
        {
            return ((DataGridViewSelectedRowCollection)rows)[index];
        }

        internal static object GetParentForm(object container)
        {
            return ((ContainerControl)container).ParentForm;
        }

        /// <summary>
        /// Both arguments must be Form instances; the dialog's DialogResult is passed back
        /// unchanged to the caller.
        /// </summary>
        internal static DialogResult ShowChildDialogOf(object parent, object child)
        {
            return FormBase.ShowChildDialog((Form)parent, (Form)child);
        }

        /// <summary>
        /// Reads a policy for the object with the given distinguished name through
        /// PasswordPolicyUtil, and SetPasswordPolicyToUI can then load the result into a policy
        /// editor form.
        /// </summary>
        internal static object GetPasswordPolicyInfo(object distinguishedName, object scope)
        {
            return PasswordPolicyUtil.GetPasswordPolicyInfoFromDN((string)distinguishedName, (ScopeManagement)scope);
        }

        internal static void SetPasswordPolicyToUI(object form, object policy)
        {
            ((FormPasswordPolicyGenerator)form).SetToUI((PasswordPolicyInfo)policy);
        }

        /// <summary>
        /// Reads the edited values back from the editor form, and the result can then be passed to
        /// UpdatePasswordPolicy.
        /// </summary>
        internal static object GetPasswordPolicyFromUI(object form)
        {
            return ((FormPasswordPolicyGenerator)form).GetFromUI();
        }

        internal static void UpdatePasswordPolicy(object policy)
        {
            PasswordPolicyUtil.UpdatePolicy((PasswordPolicyInfo)policy);
        }

        internal static object LoadPropertiesTemplate(ObjectType objectType, bool first, bool second, object name)
        {
            return ADPropertiesTemplate.Load(objectType, first, second, (string)name);
        }

        internal static void LoadTemplateWithValues(object first, object second, object template, object scope)
        {
            // Both string arguments are passed through unchanged, in the same order, to
            // ADActionUtil together with the template from LoadPropertiesTemplate and the scope.
            ADActionUtil.LoadTemplateWithValues((string)first, (string)second, (ADPropertiesTemplate)template, (ScopeManagement)scope);
        }

        internal static object LoadMgmtSettings(object path)
        {
            // Loads management settings from the given path string and returns them typed as
            // object.
            return ADMgmtSettings.Load((string)path);
        }
    }
}
