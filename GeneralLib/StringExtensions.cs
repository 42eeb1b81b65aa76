/*
 * Replaces every occurrence of a string, ignoring case, by escaping it into a regular expression.
 */
using System.Text.RegularExpressions;

namespace GeneralLib
{
    public static class StringExtensions
    {
        public static string ReplaceIgnoreCase(this string str, string oldValue, string newValue)
        {
            // A null or empty input, or an empty search string, returns the input unchanged.
            if (string.IsNullOrEmpty(str) || string.IsNullOrEmpty(oldValue)) return str;
            // Each $ in the replacement is doubled so it stays literal instead of naming a group,
            // so "$1" is inserted as "$1"; a null replacement deletes the matches.
            return Regex.Replace(str, Regex.Escape(oldValue), (newValue ?? string.Empty).Replace("$", "$$"), RegexOptions.IgnoreCase);
        }
    }
}
