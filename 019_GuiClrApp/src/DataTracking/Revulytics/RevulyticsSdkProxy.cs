using EagleClr;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using RUISDK_5_6_0;

namespace GuiClr.App.DataTracking.Revulytics
{
    /// <summary>
    /// Proxy for SDK DLL.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RevulyticsSdkProxy : IRevulyticsSdkProxy
    {
        /// <summary>
        /// Stays null when the user has not opted in. Every method then returns
        /// NOT_INIT_OR_INVALID_CONFIG without touching the native SDK, so callers can use this
        /// proxy unconditionally.
        /// </summary>
        private RUISDK m_ruiSdk;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="registerDefaultGraphicalReachOutHandler">TRUE if registering the default GRAPHICAL reach out handler.</param>
        /// <param name="sdkDLLPath">The full file path of the SDK DLL WITHOUT the file name itself.</param>
        /// <param name="isOptedIn">Flag indicating if the user has opted into data tracking</param>
        public RevulyticsSdkProxy(bool registerDefaultGraphicalReachOutHandler, string sdkDLLPath, bool isOptedIn)
        { 
            // When not opted in, the native SDK is never loaded, so no config file is created and
            // no data is collected.
            if (isOptedIn)
            {
                // The library name carries the same version as the RUISDK_5_6_0 namespace, so
                // moving to another SDK version means changing both.
                m_ruiSdk = new RUISDK(registerDefaultGraphicalReachOutHandler, sdkDLLPath, "ruiSDK_5.6.0");
            }
        }

        /// <summary>
        /// Create configuration.
        /// </summary>
        /// <param name="configFilePath">Fully path to where the file where the sdk will create a config file.</param>
        /// <param name="productId">Product code provided by Revulytics.</param>
        /// <param name="appName">Product name.</param>
        /// <param name="serverUrl">Fully qualified host name where data files will be uploaded.</param>
        /// <param name="protocol">Use secondary port for HTTP communication: 0 for secondary port 443, 1 for 80, default 0.</param>
        /// <param name="aesKeyHex">AES hex key, provided by Revulytics.</param>
        /// <param name="multiSessionEnabled">Number of sessions.</param>
        /// <param name="reachOutOnAutoSync">Reach out active</param>
        /// <returns>Revulytics result value.</returns>
        public RUIResult CreateConfig(string configFilePath, string productId, string appName, string serverUrl, int protocol, string aesKeyHex, bool multiSessionEnabled, bool reachOutOnAutoSync)
        {
            // The result is returned to the caller. RevulyticsProxy calls this before
            // SetProductData and StartSDK.
            if (IsRuiSdkInitialized_())
            {
                return m_ruiSdk.CreateConfig(configFilePath, productId, appName, serverUrl, protocol, aesKeyHex, multiSessionEnabled, reachOutOnAutoSync);
            }
            return RUIResult.NOT_INIT_OR_INVALID_CONFIG;
        }

        /// <summary>
        /// Disposes from the memory.
        /// </summary>
        public void Dispose()
        {
            // Safe to call when the SDK was never created.
            m_ruiSdk?.Dispose();
        }

        /// <summary>
        /// Opt-out.
        /// </summary>
        /// <returns>Revulytics result value.</returns>
        public RUIResult OptOut()
        {
            // RevulyticsProxy calls this before StartSDK when usage data must not be sent, and
            // again later on request.
            if (IsRuiSdkInitialized_())
            {
                return m_ruiSdk.OptOut();
            }
            return RUIResult.NOT_INIT_OR_INVALID_CONFIG;
        }

        /// <summary>
        /// Set custom property value.
        /// </summary>
        /// <param name="customPropertyId">Custom property id value between [1-1000].</param>
        /// <param name="customValue">Value to set for custom object.</param>
        /// <returns>Revulytics result value.</returns>
        public RUIResult SetCustomProperty(uint customPropertyId, string customValue)
        {
            // The id range in the summary applies. RevulyticsProxy uses only ids 1 to 3.
            if (IsRuiSdkInitialized_())
            {
                return m_ruiSdk.SetCustomProperty(customPropertyId, customValue);
            }
            return RUIResult.NOT_INIT_OR_INVALID_CONFIG;
        }

        /// <summary>
        ///  Sets product data.
        /// </summary>
        /// <param name="productEdition">String value of product edition that is used for Product Info custom dimension.</param>
        /// <param name="productLanguage">Current application language.</param>
        /// <param name="productVersion">Value of product version in X.X.X format.</param>
        /// <param name="productBuildNum">Number value of build number shipped with the current build.</param>
        /// <returns>Revulytics result value.</returns>
        public RUIResult SetProductData(string productEdition, string productLanguage, string productVersion, string productBuildNum)
        {
            if (IsRuiSdkInitialized_())
            {
                return m_ruiSdk.SetProductData(productEdition, productLanguage, productVersion, productBuildNum);
            }
            return RUIResult.NOT_INIT_OR_INVALID_CONFIG;
        }

        /// <summary>
        /// Start SDK. 
        /// </summary>
        /// <returns>Revulytics result value.</returns>
        public RUIResult StartSDK()
        {
            if (IsRuiSdkInitialized_())
            {
                return m_ruiSdk.StartSDK();
            }
            return RUIResult.NOT_INIT_OR_INVALID_CONFIG;
        }

        /// <summary>
        /// Stop SDK.
        /// </summary>
        /// <param name="doSync">Wait for sync; Don't use when stopping SDK from RUI_OnCloseApplication.</param>
        /// <returns>Revulytics result value.</returns>
        public RUIResult StopSDK(int doSync)
        {
            // The value is passed to the SDK unchanged. RevulyticsProxy passes a millisecond
            // timeout.
            if (IsRuiSdkInitialized_())
            {
                return m_ruiSdk.StopSDK(doSync);
            }
            return RUIResult.NOT_INIT_OR_INVALID_CONFIG;
        }

        /// <summary>
        /// Record event with the specified category and individual name.
        /// </summary>
        /// <param name="eventCategory">Grouping of event.</param>
        /// <param name="eventName">Individual event name.</param>
        /// <param name="sessionID">The session ID is for multi-session based applications.(optional).</param>
        /// <returns>Revulytics result value.</returns>
        public RUIResult TrackEvent(string eventCategory, string eventName, string sessionID = "")
        {
            // Session ids are left empty because RevulyticsProxy creates the configuration with
            // multi-session disabled.
            if (IsRuiSdkInitialized_())
            {
                return m_ruiSdk.TrackEvent(eventCategory, eventName, sessionID);
            }
            return RUIResult.NOT_INIT_OR_INVALID_CONFIG;
        }

        /// <summary>
        /// Record Event with the specified category and individual name with additional dimension values. 
        /// </summary>
        /// <param name="eventCategory">Grouping of event.</param>
        /// <param name="eventName">Individual event name.</param>
        /// <param name="customValues">Additional parameters; only use alpha-numeric and periods in the Name field.</param>
        /// <param name="sessionID">The session ID is for multi-session based applications. (optional).</param>
        /// <returns>Revulytics result value.</returns>
        public RUIResult TrackEventCustom(string eventCategory, string eventName, List<RUINameValuePair> customValues, string sessionID = "")
        {
            if (IsRuiSdkInitialized_())
            {
                // The list is handed to the SDK as-is, including any cluster pair appended by
                // RevulyticsProxy.
                return m_ruiSdk.TrackEventCustom(eventCategory, eventName, customValues, sessionID);
            }
            return RUIResult.NOT_INIT_OR_INVALID_CONFIG;
        }

        /// <summary>
        /// Record Event with the specified category and individual name with Numeric value. 
        /// </summary>
        /// <param name="eventCategory">Grouping of event.</param>
        /// <param name="eventName">Individual event name.</param>
        /// <param name="customValue">Fraction or number to be returned as metric.</param>
        /// <param name="sessionID">The session ID is for multi-session based applications. (optional).</param>
        /// <returns>Revulytics result value.</returns>
        public RUIResult TrackEventNumeric(string eventCategory, string eventName, double customValue, string sessionID = "")
        {
            if (IsRuiSdkInitialized_())
            {
                return m_ruiSdk.TrackEventNumeric(eventCategory, eventName, customValue, sessionID);
            }
            return RUIResult.NOT_INIT_OR_INVALID_CONFIG;
        }

        /// <summary>
        /// Record event with the specified category and individual name with text value. 
        /// </summary>
        /// <param name="eventCategory">Grouping of event.</param>
        /// <param name="eventName">Individual event name.</param>
        /// <param name="customValue">String contained in individual event.</param>
        /// <param name="sessionID">The session ID is for multi-session based applications(Optional).</param>
        /// <returns>Returns a Revulytics Result value that indicates SDK function result.</returns>
        public RUIResult TrackEventText(string eventCategory, string eventName, string customValue, string sessionID = "")
        {
            if (IsRuiSdkInitialized_())
            {
                return m_ruiSdk.TrackEventText(eventCategory, eventName, customValue, sessionID);
            }
            return RUIResult.NOT_INIT_OR_INVALID_CONFIG;
        }

        /// <summary>
        /// User Level Exception tracking.
        /// </summary>
        /// <param name="exceptionData">Instance of object ExceptionEvent where Exception name and Message parameters are required.</param>
        /// <param name="sessionID">The session ID is for multi-session based applications.(Optional).</param>
        /// <returns>Returns a Revulytics Result value that indicates SDK function result.</returns>
        public RUIResult TrackException(RUIExceptionEvent exceptionData, string sessionID = "")
        {
            if (IsRuiSdkInitialized_())
            {
                return m_ruiSdk.TrackException(exceptionData, sessionID);
            }
            return RUIResult.NOT_INIT_OR_INVALID_CONFIG;
        }

        /// <summary>
        /// Fills the message, messageCount and message type whenever there is a possible new reach out message available.
        /// </summary>
        /// <param name="message">Optional message pop up message to be displayed.</param>
        /// <param name="messageCount">Optional count value that is specific for the message pointed to by Message.</param>
        /// <param name="messageType">Optional type value that is specific for the message pointed to by message.</param>
        /// <returns>Returns a Revulytics Result value that indicates SDK function result.</returns>
        public RUIResult CheckForReachOut(out string message, out int messageCount, out int messageType)
        {
            // Out parameters must be assigned on every path. A messageCount of 0 makes
            // RevulyticsProxy.TryGetReachOutMessage return false.
            if (IsRuiSdkInitialized_())
            {
                return m_ruiSdk.CheckForReachOut(out message, out messageCount, out messageType);
            }

            message = "";
            messageCount = 0;
            messageType = 0;
            return RUIResult.NOT_INIT_OR_INVALID_CONFIG;
        }

        /// <summary>
        /// Returns true if the RUI SDK has been initialized and configured
        /// </summary>
        private bool IsRuiSdkInitialized_()
        {
            // Only checks that the SDK was created. A failed CreateConfig leaves this true, so
            // later calls still reach the SDK and return its own error result.
            return (m_ruiSdk != null);
        }
    }
}
