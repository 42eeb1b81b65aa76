/*
 * Looks up fixed user-facing messages by id. Any id without an entry is returned unchanged, so
 * callers show the id itself instead of failing.
 */
using System.Collections.Generic;

namespace CommonLibrary.Locale
{
    public class WL
    {
        private static readonly Dictionary<string, string> messages = new Dictionary<string, string>
        {
            { "Message018", "Please specify the Run As user and password." },
            { "Message040", "Please select at least one month." },
            { "Message041", "Please select the week(s) and the day(s) of the week." },
            { "Message043", "Please select at least one day of the week." },
            { "Message044", "Please select at least one day of the month." }
        };

        public static string ResMsg(string id)
        {
            string msg;
            // TryGetValue avoids an exception for missing ids.
            return messages.TryGetValue(id, out msg) ? msg : id;
        }
    }
}
