using System;

namespace GuiClr.App
{
    /// <summary>
    /// The base type is long because bits 32 and above are used.
    /// </summary>
    [Flags]
    public enum AppCaps_t : long
    {
        setup = 1L << 0,
        siteView = 1L << 1,
        applyToDevices = 1L << 2,
        armedTiles = 1L << 3,
        bookmarks = 1L << 4,
        closeImagePanels = 1L << 5,
        keyboardPanelSelection = 1L << 6,
        savedViews = 1L << 7,
        maps = 1L << 8,
        webLinks = 1L << 9,
        deviceTreeDeviceProperties = 1L << 10,
        fullScreen = 1L << 11,
        snapshot = 1L << 12,
        audit = 1L << 13,
        import = 1L << 14,
        multiWindow = 1L << 15,
        clientSettings = 1L << 16,
        secondaryViewPanels = 1L << 17,
        joystickSettings = 1L << 18,
        displaySettings = 1L << 19,
        networkingSettings = 1L << 20,
        licensePlateSupport = 1L << 21,
        recordingIndicator = 1L << 22,
        canExit = 1L << 23,
        canLoginLogout = 1L << 24,
        streamingLoopback = 1L << 25,
        authenticateImages = 1L << 26,
        searchDisplayParentSource = 1L << 27,
        /// <summary>
        /// Bit 28 is not used.
        /// </summary>
        tabSynchronization = 1L << 29,
        nonCritialPopUps = 1L << 30,
        clipPlaybackMode = 1L << 31,
        /// <summary>
        /// This is beyond 32 bits; it needs the long base and the 1L shift to stay distinct.
        /// </summary>
        skipRecordingGaps = 1L << 32,
        viewLiveMode = 1L << 33,
        displayLogicalId = 1L << 34,
        displayAdjustmentSettings = 1L << 35,
        imagePreview = 1L << 36,
        securitySettings = 1L << 37,
        virtualMatrixSettings = 1L << 38
    }
}
