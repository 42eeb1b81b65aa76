/*
 * Accepts a default macro value only if it is not null or empty and has no '<' or '>'. For
 * example, "N/A" passes and "<x>" fails.
 */
namespace GeneralLib.FormUtil
{
    public static class StringMgmt
    {
        public static bool IsDefMacroStringValid(string defMacroVal)
        {
            return !string.IsNullOrEmpty(defMacroVal) && defMacroVal.IndexOfAny(new[] { '<', '>' }) < 0;
        }
    }
}
