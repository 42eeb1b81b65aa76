/*
 * Shared string constants: directory attribute names used as property keys, a record-count label
 * prefix, a CSV filter for file dialogs, and a validation message.
 */
namespace GeneralLib
{
    public static partial class Constants
    {
        public const string SAMAccountNamePropertyName = "sAMAccountName";
        public const string FirstNamePropertyName = "givenName";
        public const string LastNamePropertyName = "sn";
        public const string NamePropertyName = "name";
        public const string GroupTypePropertyName = "groupType";
        public const string DataCount = "Total records: ";
        public const string ExcelFormat = "CSV files (*.csv)|*.csv";
        /// <summary>
        /// Shown when StringMgmt.IsDefMacroStringValid fails, which also happens for an empty
        /// value.
        /// </summary>
        public const string DEF_MACRO_INVALIDMSG = "Please enter a default value for empty macros (it must not contain '<' or '>').";
    }
}
