/*
 * Carries site-wide license usage counts, one int per license type, as independent settable
 * properties. Nothing validates them, so each starts at zero and callers may set any int value.
 */
namespace GuiClr.App
{
    /// <summary>
    /// Represents current site level license usage estimates for each type of license
    /// </summary>
    public class SiteLicenseUsageCounts
    {
        /// <summary>
        /// No property is derived from another, and no total is computed here.
        /// </summary>
        public int NumCameraLicensesUsedInSite { get; set; }
        public int NumLANClientsInSite { get; set; }
        public int NumLprChannelsInSite { get; set; }
        public int NumSdkChannelsInSite { get; set; }
        public int IntegrationClientsInSite { get; set; }
        public int NumAudioChannelsInSite { get; set; }
        public int NumTextTransactsInSite { get; set; }
        public int NumSpeakerChannelsInSite { get; set; }
        public int NumGatewayConnectsionInSite { get; set; }
        public int NumAnalyticsChannelsInSite { get; set; }
        public int NumFailoverChannelsInSite { get; set; }
        public int NumOpenAlprChannelsInSite { get; set; }
    }
}
