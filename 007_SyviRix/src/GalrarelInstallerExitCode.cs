/*
 * Named installer exit codes, where UserExit and E_CANCELLED share the value 1602.
 */
namespace SyviRix
{
    public enum GalrarelInstallerExitCode
    {
        Success = 0,
        VideoDriverUpdateRequired = 1,
        SkipRemainingActions = 259,
        UserExit = 1602,
        E_CANCELLED = UserExit,
        Failure = 1603,
        NotExecuted = 1626
    }
}
