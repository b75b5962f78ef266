using System.Linq;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Win32;

namespace RALVIBEX.Wix.Logger
{
    public class Logger
    {
        /// <summary>
        /// Process-wide static shared by every caller; it stays null until IntializeLogger runs,
        /// and while null every log call is silently dropped.
        /// </summary>
        private static BootstrapperApplication ms_Bootstrapper;

        /// <summary>
        /// Bootstrapper object whose engine receives the log messages
        /// </summary>
        public static void IntializeLogger(BootstrapperApplication bootstrapper)
        {
            ms_Bootstrapper = bootstrapper;
        }

        /// <summary>
        /// Write an error log
        /// </summary>
        public static void WriteErrorLog(string message)
        {
            Log_(LogLevel.Error, message);
        }


        /// <summary>
        /// Write a log of various log levels
        /// </summary>
        public static void WriteLog(LogLevel logLevel, string message)
        {
            Log_(logLevel, message);
        }

        /// <summary>
        /// Log to bundle log when running setup from bundle
        /// </summary>
        private static void Log_(LogLevel logLevel, string message)
        {
            // Both checks are needed: the reference may be unset or released, and the engine may
            // be absent, so logging never throws here.
            if (ms_Bootstrapper != null && ms_Bootstrapper.Engine != null)
            {
                ms_Bootstrapper.Engine.Log(logLevel, message);
            }
        }

        /// <summary>
        /// Only clears the static reference; afterwards log calls become no-ops until
        /// IntializeLogger is called again.
        /// </summary>
        public static void Dispose()
        {
            if (ms_Bootstrapper != null)
            {
                ms_Bootstrapper = null;
            }
        }
    }
}
