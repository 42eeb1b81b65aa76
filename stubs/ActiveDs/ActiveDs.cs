// Stand-in for Interop.ActiveDs (the ADSI COM type library, activeds.tlb): only the interop types and members
// HelperUtil names. The Windows objects behind them (WinNT:// file shares, ADSI security descriptors) have no host
// here; nothing in this assembly implements them.
using System.Collections;

namespace ActiveDs
{
    public interface IADsContainer : IEnumerable
    {
    }

    public interface IADsFileShare
    {
        string Name { get; }
        string Path { get; }
        int CurrentUserCount { get; }
        int MaxUserCount { get; }
        string Description { get; }
        string GUID { get; }
    }

    public interface SecurityDescriptor
    {
        object DiscretionaryAcl { get; }
    }

    public interface AccessControlList : IEnumerable
    {
    }

    public interface AccessControlEntry
    {
        string ObjectType { get; }
        string Trustee { get; }
        int AceType { get; }
    }

    public enum ADS_ACETYPEENUM
    {
        ADS_ACETYPE_ACCESS_DENIED_OBJECT = 6
    }
}
