/*
 * Holds a localization file-name constant and a string loader that returns "{0}" for the key
 * LocAttrTitle and otherwise returns the key itself.
 */
namespace ADAccountManager
{
    internal static class UnitConstants
    {
        public const string LOCALIZATION_FILENAME = "Localization";
    }

    internal static class StaticClass
    {
        public static string LoadStringFromResourceFile(string fileName, string key)
        {
            return key == "LocAttrTitle" ? "{0}" : key;
        }
    }
}
