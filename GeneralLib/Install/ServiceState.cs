/*
 * Service states. Running is another name for Started, so the two compare equal.
 */
namespace GeneralLib.Install
{
    public enum ServiceState
    {
        NotInstalled,
        Stopped,
        StartPending,
        Starting,
        Started,
        Running = Started
    }
}
