/*
 * Thin surface over the reporting SDK's native calls. Each call returns the SDK's RUIResult code
 * rather than a bool, so callers have to inspect every result themselves. The configuration call
 * carries the product, server, protocol and key settings together.
 */
using RUISDK_5_6_0;
using System;
using System.Collections.Generic;

namespace GuiClr.App.DataTracking.Revulytics
{
    /// <summary>
    /// Wrapper for Revulytics library.
    /// </summary>
    public interface IRevulyticsSdkProxy : IDisposable
    {
        RUIResult OptOut();

        RUIResult CreateConfig(string configFilePath, string productId, string appName, string serverUrl, int protocol, string aesKeyHex, bool multiSessionEnabled, bool reachOutOnAutoSync);

        RUIResult StartSDK();

        /// <summary>
        /// doSync is an int rather than a bool, and is passed through as the SDK's flag.
        /// </summary>
        RUIResult StopSDK(int doSync);

        RUIResult SetProductData(string productEdition,
                                 string productLanguage,
                                 string productVersion,
                                 string productBuildNum);

        RUIResult SetCustomProperty(uint customPropertyId, string customValue);

        RUIResult TrackEvent(string eventCategory, string eventName, string sessionID = "");

        /// <summary>
        /// The Track variants differ only in payload: none, name/value pairs, a double or text,
        /// each with an optional session id.
        /// </summary>
        RUIResult TrackEventCustom(string eventCategory, string eventName, List<RUINameValuePair> customValues, string sessionID = "");

        RUIResult TrackEventNumeric(string eventCategory, string eventName, double customValue, string sessionID = "");

        RUIResult TrackEventText(string eventCategory, string eventName, string customValue, string sessionID = "");

        RUIResult TrackException(RUIExceptionEvent exceptionData, string sessionID = "");

        /// <summary>
        /// Returns three values through out parameters: the message text, the message count and the
        /// message type. IReachOutSdkProxy.TryGetReachOutMessage exposes the same three as a
        /// bool-returning call.
        /// </summary>
        RUIResult CheckForReachOut(out string message, out int messageCount, out int messageType);
    }
}
