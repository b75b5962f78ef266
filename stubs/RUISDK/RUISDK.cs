// Stand-in for the Revulytics usage-tracking SDK 5.6.0 (RUISDK_5_6_0), which no registry serves and which
// sends usage data to the vendor's servers. This one records nothing outside the process: it keeps only
// whether a configuration was made, whether the SDK runs and whether the user opted out, and answers as
// the client's RevulyticsSdkProxy expects. Only the members that 019 calls are here.
using System;
using System.Collections.Generic;

namespace RUISDK_5_6_0
{
    public enum RUIResult
    {
        SUCCESS,
        NOT_INIT_OR_INVALID_CONFIG,
    }

    public struct RUINameValuePair
    {
        public string name;
        public string value;

        public RUINameValuePair(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }

    public struct RUIExceptionEvent
    {
        public string className;
        public string methodName;
        public string exceptionMessage;
        public string stackTrace;

        public RUIExceptionEvent(string className, string methodName, string exceptionMessage, string stackTrace)
        {
            this.className = className;
            this.methodName = methodName;
            this.exceptionMessage = exceptionMessage;
            this.stackTrace = stackTrace;
        }
    }

    public class RUISDK : IDisposable
    {
        private bool m_configured;
        private bool m_started;
        private bool m_optedOut;

        /// <summary>The real SDK loads its native DLL from sdkDllPath; the stand-in loads nothing.</summary>
        public RUISDK(bool registerDefaultGraphicalReachOutHandler, string sdkDllPath, string sdkDllName)
        {
        }

        public RUIResult CreateConfig(string configFilePath, string productId, string appName, string serverUrl, int protocol, string aesKeyHex, bool multiSessionEnabled, bool reachOutOnAutoSync)
        {
            m_configured = !string.IsNullOrEmpty(productId) && !string.IsNullOrEmpty(appName);
            return m_configured ? RUIResult.SUCCESS : RUIResult.NOT_INIT_OR_INVALID_CONFIG;
        }

        public RUIResult OptOut()
        {
            m_optedOut = true;
            return RUIResult.SUCCESS;
        }

        public RUIResult StartSDK()
        {
            m_started = m_configured;
            return Ready_();
        }

        public RUIResult StopSDK(int doSync)
        {
            RUIResult result = Ready_();
            m_started = false;
            return result;
        }

        public RUIResult SetCustomProperty(uint customPropertyId, string customValue) => Ready_();

        public RUIResult SetProductData(string productEdition, string productLanguage, string productVersion, string productBuildNum) => Ready_();

        public RUIResult TrackEvent(string eventCategory, string eventName, string sessionID = "") => Track_();

        public RUIResult TrackEventCustom(string eventCategory, string eventName, List<RUINameValuePair> customValues, string sessionID = "") => Track_();

        public RUIResult TrackEventNumeric(string eventCategory, string eventName, double customValue, string sessionID = "") => Track_();

        public RUIResult TrackEventText(string eventCategory, string eventName, string customValue, string sessionID = "") => Track_();

        public RUIResult TrackException(RUIExceptionEvent exceptionData, string sessionID = "") => Track_();

        /// <summary>No reach-out message ever arrives: nothing is fetched from a server.</summary>
        public RUIResult CheckForReachOut(out string message, out int messageCount, out int messageType)
        {
            message = string.Empty;
            messageCount = 0;
            messageType = 0;
            return Ready_();
        }

        public void Dispose()
        {
            m_started = false;
        }

        private RUIResult Ready_() => m_configured ? RUIResult.SUCCESS : RUIResult.NOT_INIT_OR_INVALID_CONFIG;

        // Events are taken only while the SDK runs and the user has not opted out; none is kept.
        private RUIResult Track_() => m_started && !m_optedOut ? RUIResult.SUCCESS : RUIResult.NOT_INIT_OR_INVALID_CONFIG;
    }
}
