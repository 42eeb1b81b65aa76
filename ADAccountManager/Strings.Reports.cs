/*
 * Supplies the prompt texts of report and action dialogs as public static fields of the partial
 * Strings class. Most are composite format strings with a {0} slot, and in many of them an "s"
 * follows that slot to form a plural, so String.Format(LogonHoursActionDescription, "User") gives
 * "Users logged on in the last (days):". ActionNewValueInDNForObjectType works differently:
 * filling its slot with OuCopyActionSuffix gives "Select the container to copy to:", and filling
 * it with an empty string gives "Select the container:". ActionInputValidation, OuCopyActionSuffix
 * and NoActionArgument have no slot and are used as they stand.
 */
namespace ADAccountManager
{
    public partial class Strings
    {
        public static string ActionInputValidation = "Select an object first.";
        public static string LogonHoursActionDescription = "{0}s logged on in the last (days):";
        public static string ExpirationDateActionDescription = "{0}s whose account expires within (days):";
        public static string GroupCopyActionDescription = "{0}s that have this member:";
        public static string SelectObjectType = "{0}s that are members of:";
        public static string SelectRequiredAttribute = "Select the {0}:";
        public static string LastPasswordSetActionDescription = "{0}s whose password was last set (days):";
        public static string PasswordExpirationActionDescription = "{0}s whose password expires within (days):";
        public static string ActionNewValueInDaysForObjectType = "{0}s, number of days:";
        public static string NotLoggedOnDaysActionDescription = "{0}s not logged on for (days):";
        public static string DisabledDaysActionDescription = "{0}s disabled for (days):";
        public static string ModifiedDaysActionDescription = "{0}s modified in the last (days):";
        public static string ExpiredDaysActionDescription = "{0}s expired for (days):";
        public static string LimitActionDescription = "{0}s whose limit is at least:";
        public static string ActionNewValueInDNForObjectType = "Select the container{0}:";
        public static string OuCopyActionSuffix = " to copy to";
        public static string NoActionArgument = "No argument";
    }
}
