/*
 * Logging sink used at five severities; every caller in this library treats it as optional.
 */
namespace LicenseLibrary
{
    public interface ILogger
    {
        void LogDebug(string message);
        void LogInfo(string message);
        void LogWarning(string message);
        void LogError(string message);
        void LogFatal(string message);
    }
}
