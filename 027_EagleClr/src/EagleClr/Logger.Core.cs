using System;
using System.Globalization;

namespace EagleClr
{
    /// <summary>
    /// The parts of Logger that work the shared log (EagleClrApi): construction, set-up, the level
    /// check and the writing of a line.
    /// </summary>
    public partial class Logger
    {
        public Logger(string name)
        {
            m_pLogger = new Owl.NativeLogger(name);
        }

        /// <summary>
        /// Sets up the shared log; see EagleClrApi.Initialize. The file security levels are kept
        /// at the folder's defaults.
        /// </summary>
        public static void Initialize(
            string pConfigFileName,
            string pDefaultLogToFolder,
            bool bGenerateDefault,
            string[] pFatalLoggers,
            string[] pErrorLoggers,
            string[] pWarningLoggers,
            string[] pInfoLoggers,
            string[] pDebugLoggers,
            FileSystem.SecurityLevel_t logFileSecurity,
            FileSystem.SecurityLevel_t configFileSecurity
        )
        {
            EagleClrApi.Initialize(pConfigFileName, pDefaultLogToFolder, bGenerateDefault,
                new[] { pFatalLoggers, pErrorLoggers, pWarningLoggers, pInfoLoggers, pDebugLoggers });
        }

        private bool IsLogLevelEnabled_(LogLevel_t level)
        {
            return EagleClrApi.IsLevelEnabled(m_pLogger, level);
        }

        /// <summary>
        /// Forced lines skip the level check. The message is a format string when arguments are
        /// given; one that doesn't fit them is written as it is, followed by the arguments.
        /// </summary>
        private void Log_(
            string pMessage,
            LogLevel_t level,
            string pFunc,
            bool bForce,
            params object[] pArgs
        )
        {
            if (!bForce && !IsLogLevelEnabled_(level))
                return;

            string text = pMessage ?? string.Empty;
            if (pArgs != null && pArgs.Length > 0)
            {
                try
                {
                    text = string.Format(CultureInfo.InvariantCulture, text, pArgs);
                }
                catch (FormatException)
                {
                    text = text + " " + string.Join(", ", pArgs);
                }
            }
            EagleClrApi.Write(m_pLogger, level, pFunc, text);
        }
    }
}
