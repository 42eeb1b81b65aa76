/*
 * Defines MsgStrId, the identifiers of confirmation and status messages, and LoadMsg, which turns
 * an identifier into its English text through a switch.
 */
namespace ADAccountManager
{
    public class UtilityGenerics
    {
        /// <summary>
        /// Members are numbered from 0 in declaration order, so SaveChangesConfirmationMsg is 0 and
        /// AdvSettingsClearedMsg is 7; inserting a member shifts the numbers of every member after
        /// it.
        /// </summary>
        public enum MsgStrId
        {
            SaveChangesConfirmationMsg,
            ContinueFormDataResetMsg,
            SetPasswordOptionsMsg,
            ConfirmAccountCreationMsg,
            FormProgressMsg,
            RowRemovalConfirmation,
            NumberOfEntries,
            AdvSettingsClearedMsg,
        }
    }

    public partial class Strings
    {
        public static string LoadMsg(UtilityGenerics.MsgStrId id)
        {
            switch (id)
            {
                case UtilityGenerics.MsgStrId.SaveChangesConfirmationMsg: return "The macros in the grid will be resolved now. Continue?";
                case UtilityGenerics.MsgStrId.ContinueFormDataResetMsg: return "Some values hold password macros. They will be resolved now. Continue?";
                case UtilityGenerics.MsgStrId.SetPasswordOptionsMsg: return "The password is empty for some rows. Do you want to set the password options now?";
                case UtilityGenerics.MsgStrId.ConfirmAccountCreationMsg: return "Accounts without a password will be created disabled. Continue?";
                case UtilityGenerics.MsgStrId.FormProgressMsg: return "Creating objects in Active Directory...";
                case UtilityGenerics.MsgStrId.RowRemovalConfirmation: return "Do you want to remove this row?";
                // The trailing space separates the label from anything appended to it, as in
                // "Number of entries: " + 5 giving "Number of entries: 5".
                case UtilityGenerics.MsgStrId.NumberOfEntries: return "Number of entries: ";
                case UtilityGenerics.MsgStrId.AdvSettingsClearedMsg: return "All rows, columns and the selected container will be cleared. Continue?";
            }
            // Reached only for a value outside the declared members, such as (MsgStrId)42, and
            // returns an empty string rather than null.
            return string.Empty;
        }
    }
}
