/*
 * Text constants for bulk modification: prompts, status lines, CSV column names and format
 * strings. LocalResources holds the key column and import table names, and Configuration holds
 * short text suffixes.
 */
namespace ADAccountManager
{
    public partial class Messages
    {
        /// <summary>
        /// Delimiters that enclose a macro name.
        /// </summary>
        public const string MACRO_START_TAG = "<";
        public const string MACRO_END_TAG = ">";
        public const string IMPORT_CSV_TITLE = "Import objects to modify - {0}";
        /// <summary>
        /// OpenFileDialog filter syntax, with the description before the bar and the file pattern
        /// after it.
        /// </summary>
        public const string CSV_FILE_FILTER = "CSV files (*.csv)|*.csv";
        public const string CSV_KEY_COLUMN = "sAMAccountName";
        /// <summary>
        /// The same key column name, in lower case.
        /// </summary>
        public const string CSV_ALTERNATE_KEY_COLUMN = "samaccountname";
        public const string CSV_NAME_COLUMN = "name";
        public const string CSV_ACCOUNT_VALIDATION_FAILED = "The CSV file must have a sAMAccountName column.";
        public const string CSV_VALIDATION_FAILED = "The CSV file must have a name column.";
        public const string ACCOUNT_SET_ADVANCED_PROPERTIES = "Set advanced properties of {0} objects";
        /// <summary>
        /// Two placeholders; formatting with "Name" and "name" gives "Name (name)".
        /// </summary>
        public const string ATTRIBUTE_DISPLAY_TEXT = "{0} ({1})";
        /// <summary>
        /// A known color name kept as text, not a Color value.
        /// </summary>
        public const string READ_ONLY_CELL_COLOR = "Gainsboro";
        public const string SETTINGS_DO_NOT_ALLOW_THIS = "READ ONLY";
        public const string SETTINGS_ALLOW_THIS = "EDITABLE";
        /// <summary>
        /// Begins with a space and slash so it reads as a suffix to other text.
        /// </summary>
        public const string SET_MACRO = " / Macro Enabled";
        public const string INITIALIZING_USER_LIST = "Loading the objects to modify...";
        public const string REMOVE_ALL_MODIFIED_RECORDS_QUERY = "Do you want to remove the selected records?";
        /// <summary>
        /// The trailing space separates the label from the number appended after it.
        /// </summary>
        public const string TOTAL_RECORDS = "Total records: ";
        public const string RESET_RECORDS_QUERY = "All records and columns will be cleared. Continue?";
        /// <summary>
        /// The limit of 2 matches the trial row limit given in the help text.
        /// </summary>
        public const string TRIAL_VERSION_EXCESS_OBJECTS = "Your trial version has reached its usage limit. You can manage only upto 2 entries. Please activate your License to manage all objects.";
        public const string RESOLVE_MACRO_FINALLY_MANUAL = "The grid holds macros. They will be resolved now. Continue?";
        public const string RESOLVE_MACRO_FINALLY_AUTO = "The grid holds macros that could not be resolved yet. They will be resolved now. Continue?";
        public const string MACROS_RESOLVED_UPDATE_QUERY = "The macros have been resolved. Do you want to update the objects now?";
        public const string UPDATE_RECORDS_QUERY = "Do you want to update the objects in Active Directory?";
        public const string PERFORMING_CHANGES = "Modifying objects in Active Directory...";
    }

    internal static class LocalResources
    {
        /// <summary>
        /// Lower-case attribute name used as the key column; COLUMN_FILE holds the same text.
        /// </summary>
        public const string COLUMN_KEY = "distinguishedname";
        public const string COLUMN_CONVERTED_KEY = "sAMAccountName";
        public const string COLUMN_FILE = "distinguishedname";
        public const string IMPORT_TABLE_NAME = "DATA_TABLE";
        /// <summary>
        /// Holds the same text as IMPORT_TABLE_NAME_NATIVE.
        /// </summary>
        public const string IMPORT_TABLE_NAME_ALT = "NATIVE_TABLE";
        public const string IMPORT_TABLE_NAME_NATIVE = "NATIVE_TABLE";
        public const string INVALID_IMPORT_TABLE_MSG = "The imported table is not valid.";
        public const string PROPERTIES_TITLE_FORMAT = "Properties of {0}";
        public const string SUCCESSFULLY_MODIFIED_OBJ_FORMAT = "{0} object(s) processed.";
    }

    internal static class Configuration
    {
        /// <summary>
        /// Each suffix begins with a space so it can be appended directly to a name.
        /// </summary>
        public const string V_SIGN = " [R]";
        public const string X_SIGN = " [W]";
        public const string C_SIGN = " [M]";
        public const string RECORDS = "Records";
    }
}
