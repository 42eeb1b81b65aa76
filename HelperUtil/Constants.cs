/*
 * Shared string constants for building LDAP paths and UNC paths; the UNC entries are composite
 * format strings filled with string.Format.
 */
namespace HelperUtil
{
    internal static class Constants
    {
        internal const string LdapPrefix = "LDAP://";
        internal const string LdapPrefixScope = "LDAP://";
        internal const string SlashSeparator = "/";
        internal const string AttrNameTokenizedName = "name";
        internal const string UncPrefix = @"\\{0}\";
        internal const string UncScopePrefix = @"\\{0}\{1}";
        internal const string BackwardSlash = @"\";
    }
}
