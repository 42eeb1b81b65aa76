/*
 * Maps a fixed set of integer keys to literal strings through one switch, used as a lookup table
 * by callers.
 */
namespace CommonLibrary
{
    internal static class StringDecryptor
    {
        internal static string Decrypt(int offset)
        {
            switch (offset)
            {
                case 39782: return "MailServerConfiguration";
                case 39832: return "Successfully Updated.";
                case 39878: return "25";
                case 39886: return "100";
                case 39896: return "False";
                case 39910: return "Host";
                case 39922: return "Port";
                case 39934: return "Timeout";
                case 39952: return "Sender";
                case 39968: return "User";
                case 39980: return "Pwd";
                case 39990: return "Ssl";
            }
            // Any key without a case gives string.Empty instead of throwing.
            return string.Empty;
        }
    }
}
