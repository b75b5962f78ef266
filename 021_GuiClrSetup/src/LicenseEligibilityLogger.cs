/*
 * Forwards license library log calls at five levels to one named Logger, and is excluded from code
 * coverage.
 */
using System.Diagnostics.CodeAnalysis;
using EagleClr;

namespace GuiClr.Setup
{
    [ExcludeFromCodeCoverage]
    public class LicenseEligibilityLogger : LicenseLibrary.ILogger
    {
        /// <summary>
        /// Static, so every instance writes through the same logger.
        /// </summary>
        private static readonly Logger m_logger = new Logger("GuiClr.Setup.LicenseEligibility");
        public void LogDebug(string message) => m_logger.Debug(message);

        public void LogInfo(string message) => m_logger.Info(message);

        public void LogWarning(string message) => m_logger.Warning(message);

        public void LogError(string message) => m_logger.Error(message);

        public void LogFatal(string message) => m_logger.Fatal(message);
    }
}
