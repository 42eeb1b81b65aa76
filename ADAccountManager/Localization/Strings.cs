/*
 * Format string whose {0} takes a domain value to build the live chat address.
 */
namespace ADAccountManager.Localization
{
    public static class Strings
    {
        public static readonly string HelpOnlineChatHttpsPrefix = "https://www.admanager.example/livechat?domain={0}";
    }
}
