/*
 * Looks up English message texts by key and fills any {0} placeholder from the arguments given.
 */
using System.Collections.Generic;

namespace GeneralLib.PasswordUtil
{
    public static class Resource
    {
        /// <summary>
        /// Keys are matched case-sensitively, using the default string comparer of Dictionary.
        /// </summary>
        private static readonly Dictionary<string, string> messages = new Dictionary<string, string>
        {
            { "RTAPP_SAVED_EVALUATION_LIC", "The evaluation license has been saved." },
            { "ERROR_INSTALL_EVALUATION_LIC", "The evaluation license could not be installed." },
            { "UNABLE_TO_GET_INS_DATE", "Unable to get the installation date of the application." },
            { "RTAPP_EVAL_DAYS_LEFT", "Evaluation version: {0} day(s) left." },
            { "RTAPP_EVAL_EXPIRED", "The evaluation period expired on {0}." },
            { "RESTRICTED_LIC_EXPIRED", "The restricted license has expired." },
            { "RTAPP_EXPIRED_LIC", "The license has expired." },
            { "RESTRICTED_LIC_NOT_YET_VALID", "The restricted license is not valid before {0}." },
            { "LIC_NOT_YET_VALID", "The license is not valid before {0}." },
            { "LICENSE_NO_LICENSE_INFORMATION", "The license holds no domain information." },
            { "SCOPE_NOT_FOUND_TERM", "The licensed domain {0} is not among the configured scopes." },
            { "SCOPE_COULD_NOT_CONNECT_TERM", "Could not connect to the licensed domain {0}." },
            { "SCOPE_COULD_NOT_CONNECT", "Could not connect to the licensed domain." },
            { "LICENSE_EXPIRES_ONLY_FEW_DAYS", "The license expires in only {0} day(s)." },
            { "LICENSE_EXPIRES_IN_DAYS", "The license expires in {0} day(s)." },
            { "FREE_DOMAIN_LICENSE_EXCEEDED", "The number of licensed domains is exceeded by {0}." },
        };

        public static string GetMessageString(string key, params object[] args)
        {
            string text;
            // An unknown key returns the key itself, so a missing entry shows up as its key rather
            // than throwing.
            if (!messages.TryGetValue(key, out text)) return key;
            // With no arguments the text is returned raw, and a {0} in it stays literal. With
            // arguments, string.Format fills it: RTAPP_EVAL_DAYS_LEFT with 5 gives "Evaluation
            // version: 5 day(s) left."; extra arguments are ignored, and a placeholder index with
            // no matching argument throws FormatException.
            return args.Length == 0 ? text : string.Format(text, args);
        }
    }
}
