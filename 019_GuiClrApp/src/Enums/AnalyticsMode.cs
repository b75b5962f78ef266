namespace GuiClr.App.Enums
{
    /// <summary>
    /// Enumeration of TqResultDynamicMetadataGateway::AnalyticsMode would-be matches.
    /// </summary>
    public enum AnalyticsMode
    {
        /// <summary>
        /// The values match the server's enumeration, which is why 5 to 7 are skipped and
        /// IndoorCloseUp is 8.
        /// </summary>
        Outdoor = 0,

        Indoor = 1,

        //Camera is indoor overhead and installed above the scene being captured by the camera.
        IndoorOverhead = 2,

        OutdoorHighSensitivity = 3,

        NightHighSensitivity = 4,

        IndoorCloseUp = 8
    }
}
