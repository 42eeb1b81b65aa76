/*
 * Returns the UI culture of the calling thread, read anew on each call, through a nested static
 * class.
 */
using System.Globalization;

namespace GeneralLib.Common
{
    public static class GeneralLanguages
    {
        public static class eCultures
        {
            public static CultureInfo GetCultureInfo()
            {
                return CultureInfo.CurrentUICulture;
            }
        }
    }
}
