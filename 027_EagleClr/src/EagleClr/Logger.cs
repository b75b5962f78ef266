/*
 * Wraps a native logger so managed code can write log entries at five levels: fatal, error,
 * warning, info and debug. Static members act on the native default logger: they initialize it,
 * report whether it is initialized and shut it down. Instance members go through the wrapped
 * handle m_pLogger. Every logging method funnels into Log_ with a level, a function name or a
 * request to look one up, and a force flag. Dispose runs managed cleanup first and then releases
 * the native handle.
 */
using System;
using System.Runtime.ExceptionServices;
using Eagle;

namespace EagleClr
{
    /**
     * Defines a simple interface for logging the events specific to account activities.
     */
    public partial class Logger : IRalvibexLogger, IDisposable
    {
        /// <summary>
        /// Convenience overload that forwards every argument unchanged to the fuller Initialize
        /// overload. It passes FileSystem.SecurityLevel_t.unspecified for both trailing
        /// security-level arguments, so callers that have no preference need not name them.
        /// </summary>
        public static void Initialize(
            string pConfigFileName,
            string pDefaultLogToFolder,
            bool bGenerateDefault,
            string[] pFatalLoggers,
            string[] pErrorLoggers,
            string[] pWarningLoggers,
            string[] pInfoLoggers,
            string[] pDebugLoggers
        )
        {
            Initialize(
               pConfigFileName, pDefaultLogToFolder, bGenerateDefault,
               pFatalLoggers, pErrorLoggers, pWarningLoggers, pInfoLoggers,
               pDebugLoggers, FileSystem.SecurityLevel_t.unspecified,
               FileSystem.SecurityLevel_t.unspecified);
        }

        ///////////////////////////////////////////////////////////////////////

        public static unsafe bool Initialized
        {
            get
            {
                // Queries the native side on every access instead of caching a flag, so the result
                // reflects the latest Initialize or Shutdown call.
                return EagleClrApi.Owl_CEagleClr_LoggerIsInitialized(
                    EagleClrApi.Owl_CEagleClr_GetDefaultLogger());
            }
        }

        ///////////////////////////////////////////////////////////////////////

        /**
         * This method causes the internal default logger to be shutdown.
         */
        public static unsafe void Shutdown()
        {
            // Acts on the logger returned by Owl_CEagleClr_GetDefaultLogger, not on any instance's
            // m_pLogger.
            EagleClrApi.Owl_CEagleClr_LoggerShutdown(
                EagleClrApi.Owl_CEagleClr_GetDefaultLogger());
        }


        /// <summary>
        /// Native logger handle owned by this instance; GetName reaches native code through it and
        /// Dispose(true) releases it. Being readonly, it is never replaced after construction.
        /// </summary>
        private readonly Owl.NativeLogger m_pLogger;

        ///////////////////////////////////////////////////////////////////////

        #region IDisposable "Pattern" Members
        public void ReleaseManagedResources()
        {
        }

        /////////////////////////////////////////////////////////////////////

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing is released here, the native handle included.
            if (disposing)
            {
                // The finally block makes sure m_pLogger is disposed even if
                // ReleaseManagedResources throws; that exception still propagates afterwards.
                try
                {
                    ReleaseManagedResources();
                }
                finally
                {
                    m_pLogger.Dispose();
                }
            }
        }

        /////////////////////////////////////////////////////////////////////

        public void Dispose()
        {
            Dispose(true);

            // Asks the runtime not to finalize this object, since Dispose(true) has already
            // released the native handle.
            GC.SuppressFinalize(this);
        }
        #endregion

        ///////////////////////////////////////////////////////////////////////

        #region IRalvibexLogger Members
        public virtual void Fatal(
            string pMessage, params object[] pArgs
        )
        {
            // The plain level methods pass bFunc true, so the calling method's name is looked up
            // and attached, and bForce false.
            Log_(pMessage, LogLevel_t.fatal, true, false, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void Error(
            string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.error, true, false, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void Warning(
            string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.warning, true, false, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void Info(
            string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.info, true, false, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void Debug(
            string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.debug, true, false, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void FatalFunc(
            string pFunc, string pMessage, params object[] pArgs
        )
        {
            // The Func variants take the function name from the caller instead of calling
            // GetCallerName, so any label can be supplied; pFunc goes straight to the Log_
            // overload that takes a name.
            Log_(pMessage, LogLevel_t.fatal, pFunc, false, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void ErrorFunc(
            string pFunc, string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.error, pFunc, false, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void WarningFunc(
            string pFunc, string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.warning, pFunc, false, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void InfoFunc(
            string pFunc, string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.info, pFunc, false, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void DebugFunc(
            string pFunc, string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.debug, pFunc, false, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void ForceFatal(
            bool bFunc, string pMessage, params object[] pArgs
        )
        {
            // The Force variants pass bForce true and let the caller choose bFunc, so
            // ForceFatal(false, ...) logs with a null function name.
            Log_(pMessage, LogLevel_t.fatal, bFunc, true, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void ForceError(
            bool bFunc, string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.error, bFunc, true, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void ForceWarning(
            bool bFunc, string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.warning, bFunc, true, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void ForceInfo(
            bool bFunc, string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.info, bFunc, true, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void ForceDebug(
            bool bFunc, string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.debug, bFunc, true, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void ForceFatalFunc(
            string pFunc, string pMessage, params object[] pArgs
        )
        {
            // Relates to ForceFatal as FatalFunc relates to Fatal: an explicit function name
            // instead of a looked-up one.
            Log_(pMessage, LogLevel_t.fatal, pFunc, true, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void ForceErrorFunc(
            string pFunc, string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.error, pFunc, true, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void ForceWarningFunc(
            string pFunc, string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.warning, pFunc, true, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void ForceInfoFunc(
            string pFunc, string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.info, pFunc, true, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual void ForceDebugFunc(
            string pFunc, string pMessage, params object[] pArgs
        )
        {
            Log_(pMessage, LogLevel_t.debug, pFunc, true, pArgs);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual unsafe string GetName()
        {
            // Converts the native std::string returned for this instance's handle into a managed
            // string; the leading 0 is passed to the native call as is.
            return Owl.StringOps.StdStringToSystemString(
                EagleClrApi.Owl_CEagleClr_LoggerGetName(
                    0, m_pLogger.GetRef()));
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual bool IsFatalEnabled()
        {
            // Each IsXEnabled method only maps its name to a LogLevel_t and defers to
            // IsLogLevelEnabled_, so the level check lives in one place.
            return IsLogLevelEnabled_(LogLevel_t.fatal);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual bool IsErrorEnabled()
        {
            return IsLogLevelEnabled_(LogLevel_t.error);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual bool IsWarningEnabled()
        {
            return IsLogLevelEnabled_(LogLevel_t.warning);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual bool IsInfoEnabled()
        {
            return IsLogLevelEnabled_(LogLevel_t.info);
        }

        ///////////////////////////////////////////////////////////////////////

        public virtual bool IsDebugEnabled()
        {
            return IsLogLevelEnabled_(LogLevel_t.debug);
        }
        #endregion

        ///////////////////////////////////////////////////////////////////////

        private void Log_(
            string pMessage,
            LogLevel_t level,
            bool bFunc,
            bool bForce,
            params object[] pArgs
        )
        {
            // Looks up a function name only when bFunc is true and otherwise passes null, then
            // forwards to the overload taking a string name. The fixed depth 3 matches the call
            // path shown here, where a public wrapper such as Fatal calls this method directly. An
            // extra call between them, such as a subclass override that calls the base wrapper,
            // changes the frames counted and so which method gets named.
            Log_(pMessage, level, bFunc ? EagleClrApi.GetCallerName(3) : null, bForce, pArgs);
        }
    }
}
