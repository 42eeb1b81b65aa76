/*
 * Holds shared message texts, format strings and read-only tooltip text, plus two small helpers:
 * one shows or hides a grid column, the other strips a leading brace-enclosed prefix from a
 * string.
 */
using System.Windows.Forms;

namespace ADAccountManager
{
    public partial class Messages
    {
        public const string ImportCSVTitleStr = "Import objects - {0}";
        public const string FilterCSVFileStr = "CSV files (*.csv)|*.csv";
        public const string ErrorIncorrectCSV = "The CSV file does not have the column needed to identify the objects (sAMAccountName, canonicalName or distinguishedName).";
    }

    internal static class Consts
    {
        public const string FORMAT_COLUMN_HEADER = "{0} ({1})";
        /// <summary>
        /// Concatenates three arguments with nothing between them, so "a", "b", "c" gives "abc".
        /// </summary>
        public const string FORMAT_TWO_STRINGS = "{0}{1}{2}";
        public const string DGVDATA_READONLY_COLUMN_COLOR = "LightGray";
        public const string DGVDATA_STRING_READONLY_TOOLTIP = " (read-only)";
        public const string DGVDATA_STRING_EDITABLE_TOOLTIP = " (editable)";
        public const string DGVDATA_STRING_PARSED_FOR_MACRO = " Macros are resolved.";
    }

    internal static class StringMain
    {
        public const string Yes = "Yes";
        public const string No = "No";
    }

    internal static class ChangePropertyVM
    {
        public const string GpoDisplayName = "colGroup{0}";
    }

    internal static class CommonUI
    {
        public static void ToggleVisibility(DataGridViewColumn column, bool visible)
        {
            column.Visible = visible;
        }
    }

    internal static class Util
    {
        public static object RemoveGUIDPrefix(string value)
        {
            // Only a value starting with "{" and containing "}" is cut, after its first "}":
            // "{x}CN=Test" gives "CN=Test", "{x}" gives "", "a{b}" is returned unchanged. A null
            // value throws.
            return value.StartsWith("{") && value.Contains("}") ? value.Substring(value.IndexOf('}') + 1) : value;
        }
    }
}
