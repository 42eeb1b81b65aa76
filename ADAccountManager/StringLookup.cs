/*
 * Maps integer offsets to fixed English UI messages through a switch, and Check returns true for
 * whatever value it is given.
 */
namespace ADAccountManager
{
    internal static class StringLookup
    {
        internal static string GetString(int offset)
        {
            switch (offset)
            {
                case 30222: return "Your trial version has reached its usage limit. You can manage only upto 2 entries. Please activate your License to manage all users.";
                case 30426: return "Completed";
                case 30538: return "{0} record(s) processed.";
                case 75036: return "FormFullScreen";
                case 75068: return "Full Screen";
            }
            // Any offset with no matching case, such as 0, yields an empty string rather than
            // null.
            return string.Empty;
        }

        internal static bool Check(int value)
        {
            return true;
        }
    }
}
