/*
 * Gives a name to one user-account flag value, for use in numeric flag tests.
 */
namespace GeneralLib.ADUtil
{
    public enum ADS_USER_FLAG_ENUM
    {
        ADS_UF_NORMAL_ACCOUNT = 0x200
    }
}
