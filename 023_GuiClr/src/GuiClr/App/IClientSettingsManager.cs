/*
 * Declares the contract for reading, changing and saving client-side preferences. These cover
 * network connection type per cluster, receive data-rate limits, view and playback behaviour,
 * security options, auto-login data and display adjustments. Most settings are read/write
 * properties. Some, such as overlays, loop playback, notifications, device time zones, logical IDs
 * and image preview, have matching change events that listeners can subscribe to.
 */
using System;
using System.Collections.Generic;

namespace GuiClr.App
{
    public interface IClientSettingsManager
    {
        /// <summary>
        /// Save is a separate call from the property setters, and it reports its outcome as a
        /// Boolean.
        /// </summary>
        Boolean Save();

        /// <summary>
        /// The getter takes an external/internal flag but the setter does not, so a stored type can
        /// be read back differently depending on bIsExternal.
        /// </summary>
        NetworkConnectionType GetConnectionType(ClusterGid clusterGid, Boolean bIsExternal);
        void SetConnectionType(ClusterGid clusterGid, NetworkConnectionType type);

        Boolean LimitRxDataRate { get; set; }
        UInt64 RxDataRate { get; set; }
        Boolean SaveViewLayout { get; set; }
        Boolean OpenFullScreen { get; set; }
        Boolean DisplayNotifications { get; set; }
        Boolean NotifyOnNewConnection { get; set; }
        Boolean DisplayLoginOnStartup { get; set; }
        Boolean GlobalSyncTab { get; set; }
        Boolean EnableLoopPlayback { get; set; }
        Boolean ShouldCycleThroughCamerasAcrossSites { get; set; }
        Int32 CycleDwellTime { get; set; }
        /// <summary>
        /// A read-only TimeSpan view of the same dwell setting that CycleDwellTime exposes as an
        /// Int32.
        /// </summary>
        TimeSpan CycleDwellTimeSpan { get; }
        string Locale { get; set; }
        Boolean MicrophoneFullDuplex { get; set; }
        Boolean ShowSettingsOnMouseMove { get; set; }
        Boolean DeviceTimeZones { get; set; }
        Boolean DisplayLogicalId { get; set; }

        FipsModeOption FipsMode { get; set; }
        Boolean DefaultCaTrust { get; set; }

        Boolean DisableDiscovery { get; set; }
        Boolean ImagePreviewEnabled { get; set; }
        Boolean EncryptAllSitesVideo { get; set; }
        AutoLoginParams_t AutoLoginParams { get; set; }

        DisplayAdjustmentSettings DisplayAdjustments { get; set; }

        List<AdditionalSiteLogin_t> AdditionalSites { get; set; }

        event VoidHandler AutoLoginChanged;

        ImageOverlayTypes ImagePanelOverlays { get; set; }

        Boolean DeinterlaceImages { get; set; }

        QualityBias QualityBias { get; set; }

        ViewLiveAnalyticsOption ViewLiveAnalytics { get; set; }

        ClusterGid AutoLoginCluster { get; set; }

        Boolean ShouldSendUsageData { get; set; }
        Boolean DisableHardwareRendering { get; set; }

        GuiClr.WpfBase.Enums.Skin SelectedSkin { get; set; }
        event VoidHandler OverlaysChanged;
        event VoidHandler LoopPlaybackChanged;
        event VoidHandler DisplayNotificationsChanged;
        event VoidHandler NotifyOnNewConnectionChanged;
        event VoidHandler DeviceTimeZonesChanged;
        event VoidHandler DisplayLogicalIdChanged;
        event VoidHandler ImagePreviewEnabledChanged;

        /// <summary>
        /// Change notification for connection types is exposed as a delegate map rather than a
        /// plain event, so it is looked up per entry instead of subscribed to globally.
        /// </summary>
        ControlTemplates.NetworkConnectionTypeDelegateMap NetworkConnectionTypeChanged { get; }
    }
}
