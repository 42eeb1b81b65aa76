/*
 * Text constants for bulk creation: user messages, some with {0} or count placeholders, plus
 * attribute and grid column names.
 */
namespace ADAccountManager
{
    public partial class Messages
    {
        public const string OU_NAME_BLANK = "Please select the container in which the objects are to be created.";
        public const string NO_RECORDS_TO_CREATE = "There are no records to create. Please add records first.";
        /// <summary>
        /// The {0} placeholder takes the kind of object being created.
        /// </summary>
        public const string MANDATORY_ATTRIBUTE_MSG = "The logon name (sAMAccountName) column is mandatory to create {0} objects.";
        public const string REQ_SMTP_ADDRESS = "The name column is mandatory to create {0} objects.";
        /// <summary>
        /// An attribute name rather than a message, in lower case.
        /// </summary>
        public const string MAILBOX_MANDATORY_COL = "homemdb";
        public const string REQ_MAILBOX_ATTRIBUTE = "The mailbox database (homeMDB) column is mandatory to create {0} objects.";
        public const string BULK_CREATE_BASIC_OPTIONS_REQ = "Please set the password options first.";
        public const string EXCH_SERVER_NOT_SELECTED = "No Exchange server has been selected.";
        /// <summary>
        /// The directory attribute name that holds an account password.
        /// </summary>
        public const string ACCOUNTPASSWORD = "unicodePwd";
        public const string COL_IS_AVAILABLE = "IsAvailable";
        public const string RESULT_COL = "colResult";
        public const string CREATE_STATUS = "{0} record(s) processed.";
        /// <summary>
        /// {0} takes the number of records created so far.
        /// </summary>
        public const string CREATE_VIEW_DATA_STATUS = "Stopped after {0} record(s). Click Continue to create the rest.";
        public const string COMPLETED = "Completed";
    }
}
