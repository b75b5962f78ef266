/*
 * Resolves typed settings by enum name. A static table maps each ConfigItemNames value to a
 * section path, an item name and a default value. A generic lookup passes that triple to the
 * EagleClr.ConfigItems reader that matches the default's runtime type. Each public getter fixes
 * the expected type, so a caller has to ask with the same type the table default has; otherwise
 * the lookup logs a warning and returns default(T). The table is built once, when the class is
 * first used, and is only read after that, so every instance shares it.
 */
using System.Collections.Generic;
using EagleClr;
using GuiClr.Res;

namespace GuiClr.Configs
{
    /// <summary>
    /// Instances hold no state of their own; every lookup reads the static table, so separate
    /// instances return the same results.
    /// </summary>
    public class ConfigItemManager : IConfigItemManager
    {
        /// <summary>
        /// Static and shared by all instances; written to only by the generic lookup when it falls
        /// back to default(T) or to the table default.
        /// </summary>
        private static readonly Logger ms_logger = new Logger("GuiClr.Configs.ConfigItemManager");
        /// <summary>
        /// Each entry's item name is its enum value's ToString(), so the name looked up in the
        /// config file is spelled exactly like the enum member, case included. The boxed literal
        /// fixes the item's type: 256 is an int, 0.05f a float, "443" a string and false a bool. A
        /// float written without the f suffix would box as double, and GetFloatConfigItem would
        /// then log a mismatch and return 0. Collection-initializer entries go through
        /// Dictionary.Add, so a key added twice throws while the class initializes, and then every
        /// use of the class fails.
        /// </summary>
        private static readonly Dictionary<ConfigItemNames, ConfigItem> ms_configItemDict = new Dictionary<ConfigItemNames, ConfigItem>
        {
            // Names the code reads that have no counterpart further down the table, at the defaults their use implies.
            { ConfigItemNames.AriaDefaultSearchThumbnailResolution, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.AriaDefaultSearchThumbnailResolution.ToString(), 256) },
            { ConfigItemNames.AvaOfflineDetectionEnabled, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.AvaOfflineDetectionEnabled.ToString(), false) },
            { ConfigItemNames.ForceSearchFaceSupport, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.ForceSearchFaceSupport.ToString(), false) },
            { ConfigItemNames.ENABLE_MAP_EVENT_LOGGING, new ConfigItem(k_guiClrPath, ConfigItemNames.ENABLE_MAP_EVENT_LOGGING.ToString(), false) },
            { ConfigItemNames.EnableEncryptionMode, new ConfigItem(k_guiClrPath, ConfigItemNames.EnableEncryptionMode.ToString(), false) },
            { ConfigItemNames.SeamlessFailoverEnabled, new ConfigItem(k_cmnClientPath, ConfigItemNames.SeamlessFailoverEnabled.ToString(), true) },
            { ConfigItemNames.IdentitySearchPageSize, new ConfigItem(k_cmnClientAccessControlPath, ConfigItemNames.IdentitySearchPageSize.ToString(), 0) },
            { ConfigItemNames.AllowLprEventSearch, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.AllowLprEventSearch.ToString(), false) },
            { ConfigItemNames.AllowSubTypeConfiguration, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.AllowSubTypeConfiguration.ToString(), false) },
            { ConfigItemNames.AppearanceSearchResultsCap, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.AppearanceSearchResultsCap.ToString(), 100) },
            { ConfigItemNames.BookmarkTimePaddingSeconds, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.BookmarkTimePaddingSeconds.ToString(), 5) },
            { ConfigItemNames.ClassifiedObjectSearchShowSubtypes, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.ClassifiedObjectSearchShowSubtypes.ToString(), false) },
            { ConfigItemNames.DeadEntriesCullLimit, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.DeadEntriesCullLimit.ToString(), 2000) },
            { ConfigItemNames.DefaultTimebarResultsCountCap, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.DefaultTimebarResultsCountCap.ToString(), 1000) },
            { ConfigItemNames.DefaultSearchPreviousTimeMins, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.DefaultSearchPreviousTimeMins.ToString(), 15) },
            { ConfigItemNames.DefaultSearchSubsequentTimeMins, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.DefaultSearchSubsequentTimeMins.ToString(), 15) },
            { ConfigItemNames.DefaultUpgradePlayerPkgDir, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.DefaultUpgradePlayerPkgDir.ToString(), k_defaultPlayerDirectory) },
            { ConfigItemNames.EnableAppearanceSearchPrototype, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.EnableAppearanceSearchPrototype.ToString(), false) },
            { ConfigItemNames.EnableDeviceWebConfiguration, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.EnableDeviceWebConfiguration.ToString(), false) },
            { ConfigItemNames.EnableExportDebugOptions, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.EnableExportDebugOptions.ToString(), false) },
            { ConfigItemNames.EnableLegacyAviExport, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.EnableLegacyAviExport.ToString(), false) },
            { ConfigItemNames.ExportTimePaddingSeconds, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.ExportTimePaddingSeconds.ToString(), 5) },
            { ConfigItemNames.FaceImageRequestHeight, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.FaceImageRequestHeight.ToString(), 0) },
            { ConfigItemNames.FaceImageRequestWidth, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.FaceImageRequestWidth.ToString(), 0) },
            { ConfigItemNames.FaceMatchEventDurationSeconds, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.FaceMatchEventDurationSeconds.ToString(), 10) },
            { ConfigItemNames.FoASpamRate, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.FoASpamRate.ToString(), 0.05f) },
            { ConfigItemNames.FoASpamThreshold, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.FoASpamThreshold.ToString(), 0.7f) },
            { ConfigItemNames.ForceAppearanceSearch, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.ForceAppearanceSearch.ToString(), false) },
            { ConfigItemNames.ForceGalrarelBlueClaimed, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.ForceGalrarelBlueClaimed.ToString(), false) },
            { ConfigItemNames.ForceFacetSearch, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.ForceFacetSearch.ToString(), false) },
            { ConfigItemNames.ForceUnusualTimeline, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.ForceUnusualTimeline.ToString(), false) },
            { ConfigItemNames.IdentitySearchResultsCap, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.IdentitySearchResultsCap.ToString(), 50) },
            { ConfigItemNames.JoystickVelocityThreshold, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.JoystickVelocityThreshold.ToString(), 0.1f) },
            { ConfigItemNames.LicensingServerUploadTimeout_ms, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.LicensingServerUploadTimeout_ms.ToString(), 5 * 60 * 1000) },
            { ConfigItemNames.LiveTimestampOverlayRefreshRate_ms, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.LiveTimestampOverlayRefreshRate_ms.ToString(), 1000) },
            { ConfigItemNames.LprImageRequestHeight, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.LprImageRequestHeight.ToString(), 0) },
            { ConfigItemNames.LprImageRequestPadding, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.LprImageRequestPadding.ToString(), 0.2f) },
            { ConfigItemNames.LprImageRequestWidth, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.LprImageRequestWidth.ToString(), 0) },
            { ConfigItemNames.MaximumFoaLiveFeed, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.MaximumFoaLiveFeed.ToString(), 25) },
            { ConfigItemNames.MaxPaddingPercent, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.MaxPaddingPercent.ToString(), 0.5f) },
            { ConfigItemNames.SearchImageRequestTimeBounds_ms, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.SearchImageRequestTimeBounds_ms.ToString(), 500) },
            { ConfigItemNames.ServerAppearanceSearchSetup, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.ServerAppearanceSearchSetup.ToString(), false) },
            { ConfigItemNames.ShouldBlockSpamFoA, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.ShouldBlockSpamFoA.ToString(), true) },
            { ConfigItemNames.ShouldIncludeAutomation, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.ShouldIncludeAutomation.ToString(), false) },
            { ConfigItemNames.ShowConfidenceValue, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.ShowConfidenceValue.ToString(), false) },
            { ConfigItemNames.ShowFailThumbnailLoading, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.ShowFailThumbnailLoading.ToString(), false) },
            { ConfigItemNames.TimebarLongLoadingTimeOutMin, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.TimebarLongLoadingTimeOutMin.ToString(), 5) },
            { ConfigItemNames.TimebarLongLoadingTimerSeconds, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.TimebarLongLoadingTimerSeconds.ToString(), 10) },
            { ConfigItemNames.VideoIntercomTimeOut_s, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.VideoIntercomTimeOut_s.ToString(), 30) },
            { ConfigItemNames.WatchListBulkImageUploadBatchSize, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.WatchListBulkImageUploadBatchSize.ToString(), 50) },
            { ConfigItemNames.WatchListImageUploadMaxSizePx, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.WatchListImageUploadMaxSizePx.ToString(), 512) },
            { ConfigItemNames.EnableTranquilityLogin, new ConfigItem(k_cmnClientLoginPath, ConfigItemNames.EnableTranquilityLogin.ToString(), false) },
            { ConfigItemNames.DefaultTranquilityLoginPort, new ConfigItem(k_cmnClientLoginPath, ConfigItemNames.DefaultTranquilityLoginPort.ToString(), "443") },
            { ConfigItemNames.KEY_TQ_PORT, new ConfigItem(k_cmnClientLoginPath, ConfigItemNames.KEY_TQ_PORT.ToString(), "443") },
            { ConfigItemNames.EnableArbitraryTextOverlayPrototype, new ConfigItem(k_cmnClientMediaPath, ConfigItemNames.EnableArbitraryTextOverlayPrototype.ToString(), true) },
            { ConfigItemNames.IsFeatureWeaponDetectionEnabled, new ConfigItem(k_cmnSysPath, ConfigItemNames.IsFeatureWeaponDetectionEnabled.ToString(), false) },
            { ConfigItemNames.IsAdvancedConnectionSettingsEnabled, new ConfigItem(k_cmnSysPath, ConfigItemNames.IsAdvancedConnectionSettingsEnabled.ToString(), false) },
            { ConfigItemNames.MaxNumOfFalseTeachMarkers, new ConfigItem(k_cmnSysAnalyticsPath, ConfigItemNames.MaxNumOfFalseTeachMarkers.ToString(), 200) },
            { ConfigItemNames.MaxNumOfTrueTeachMarkers, new ConfigItem(k_cmnSysAnalyticsPath, ConfigItemNames.MaxNumOfTrueTeachMarkers.ToString(), 200) },
            { ConfigItemNames.MinNumOfFalseTeachMarkers, new ConfigItem(k_cmnSysAnalyticsPath, ConfigItemNames.MinNumOfFalseTeachMarkers.ToString(), 30) },
            { ConfigItemNames.MinNumOfTrueTeachMarkers, new ConfigItem(k_cmnSysAnalyticsPath, ConfigItemNames.MinNumOfTrueTeachMarkers.ToString(), 30) },
            { ConfigItemNames.UpperCaseLprPlate, new ConfigItem(k_cmnSysAnalyticsPath, ConfigItemNames.UpperCaseLprPlate.ToString(), true) },
            { ConfigItemNames.ServerBasePort, new ConfigItem(k_cmnSysNetworkPath, ConfigItemNames.ServerBasePort.ToString(), 38880) },
            { ConfigItemNames.EnableFederatedAuthentication, new ConfigItem(k_cmnSysUserManagerPath, ConfigItemNames.EnableFederatedAuthentication.ToString(), false) },
            { ConfigItemNames.DefaultACSBaseUrl, new ConfigItem(k_cmnSysUserManagerPath, ConfigItemNames.DefaultACSBaseUrl.ToString(), k_defaultACSBaseUrl) },
            { ConfigItemNames.DefaultACSLoginEndpoint, new ConfigItem(k_cmnSysUserManagerPath, ConfigItemNames.DefaultACSLoginEndpoint.ToString(), k_defaultACSLoginEndpoint) },
            { ConfigItemNames.DefaultACSCookieTokenName, new ConfigItem(k_cmnSysUserManagerPath, ConfigItemNames.DefaultACSCookieTokenName.ToString(), k_defaultACSCookieTokenName) },
            { ConfigItemNames.LegalNoticeFolder, new ConfigItem(k_eaglePath, ConfigItemNames.LegalNoticeFolder.ToString(), k_defaultLegalNoticeFolder) },
            { ConfigItemNames.PrivacyStatementFileName, new ConfigItem(k_eaglePath, ConfigItemNames.PrivacyStatementFileName.ToString(), k_defaultPrivacyStatementFileName) },
            { ConfigItemNames.IsFeatureCryptrCardEnabled, new ConfigItem(k_eaglePath, ConfigItemNames.IsFeatureCryptrCardEnabled.ToString(), true) },
            { ConfigItemNames.ActivationBatchMaxSize, new ConfigItem(k_guiClrPath, ConfigItemNames.ActivationBatchMaxSize.ToString(), 200) },
            { ConfigItemNames.ActivationUrl, new ConfigItem(k_guiClrPath, ConfigItemNames.ActivationUrl.ToString(), k_defaultPublicActivationUrl) },
            { ConfigItemNames.ActivationUrlLegacy, new ConfigItem(k_guiClrPath, ConfigItemNames.ActivationUrlLegacy.ToString(), k_defaultPublicActivationUrlLegacy) },
            { ConfigItemNames.AllowClusterWith5xLicenseSite, new ConfigItem(k_guiClrPath, ConfigItemNames.AllowClusterWith5xLicenseSite.ToString(), false) },
            { ConfigItemNames.AllowDiscoveryEndpointReferenceResolve, new ConfigItem(k_guiClrPath, ConfigItemNames.AllowDiscoveryEndpointReferenceResolve.ToString(), true) },
            { ConfigItemNames.AllowEditingLicenseWhenInBadState, new ConfigItem(k_guiClrPath, ConfigItemNames.AllowEditingLicenseWhenInBadState.ToString(), false) },
            { ConfigItemNames.AllowSessionDebugOverlay, new ConfigItem(k_guiClrPath, ConfigItemNames.AllowSessionDebugOverlay.ToString(), false) },
            { ConfigItemNames.AllowTradeShowOverlay, new ConfigItem(k_guiClrPath, ConfigItemNames.AllowTradeShowOverlay.ToString(), false) },
            { ConfigItemNames.AutoActivationUrl, new ConfigItem(k_guiClrPath, ConfigItemNames.AutoActivationUrl.ToString(), k_defaultAutoActivationUrl) },
            { ConfigItemNames.AutoDeactivationUrl, new ConfigItem(k_guiClrPath, ConfigItemNames.AutoDeactivationUrl.ToString(), k_defaultAutoDeactivationUrl) },
            { ConfigItemNames.AutoActivationUrlLegacy, new ConfigItem(k_guiClrPath, ConfigItemNames.AutoActivationUrlLegacy.ToString(), k_defaultAutoActivationUrlLegacy) },
            { ConfigItemNames.AutoDeactivationUrlLegacy, new ConfigItem(k_guiClrPath, ConfigItemNames.AutoDeactivationUrlLegacy.ToString(), k_defaultAutoDeactivationUrlLegacy) },
            { ConfigItemNames.CustomGeoMapUrl, new ConfigItem(k_guiClrPath, ConfigItemNames.CustomGeoMapUrl.ToString(), k_defaultCustomGeoMapsUrl) },
            { ConfigItemNames.DefaultTimeBarWindowRangeMins, new ConfigItem(k_guiClrPath, ConfigItemNames.DefaultTimeBarWindowRangeMins.ToString(), 15) },
            { ConfigItemNames.EnableAvgSimulatedDevices, new ConfigItem(k_guiClrPath, ConfigItemNames.EnableAvgSimulatedDevices.ToString(), false) },
            { ConfigItemNames.EnableCloudLogin, new ConfigItem(k_guiClrPath, ConfigItemNames.EnableCloudLogin.ToString(), false) },
            { ConfigItemNames.EnableNetworkType, new ConfigItem(k_guiClrPath, ConfigItemNames.EnableNetworkType.ToString(), true) },
            { ConfigItemNames.EnableReasonForSearch, new ConfigItem(k_guiClrPath, ConfigItemNames.EnableReasonForSearch.ToString(), true) },
            { ConfigItemNames.EnableUploadedImageSearch, new ConfigItem(k_guiClrPath, ConfigItemNames.EnableUploadedImageSearch.ToString(), true) },
            { ConfigItemNames.ImagePanelResizeAnimation_ms, new ConfigItem(k_guiClrPath, ConfigItemNames.ImagePanelResizeAnimation_ms.ToString(), 600) },
            { ConfigItemNames.ImmediateLocaleSwitch, new ConfigItem(k_guiClrPath, ConfigItemNames.ImmediateLocaleSwitch.ToString(), false) },
            { ConfigItemNames.InactivityTimeoutWarnInterval_s, new ConfigItem(k_guiClrPath, ConfigItemNames.InactivityTimeoutWarnInterval_s.ToString(), 60) },
            { ConfigItemNames.MinimumInactivityTimeout_m, new ConfigItem(k_guiClrPath, ConfigItemNames.MinimumInactivityTimeout_m.ToString(), 5) },
            { ConfigItemNames.NumberOfDummyBuildingFolders, new ConfigItem(k_guiClrPath, ConfigItemNames.NumberOfDummyBuildingFolders.ToString(), 100) },
            { ConfigItemNames.NumberofDummyLevelFolders, new ConfigItem(k_guiClrPath, ConfigItemNames.NumberofDummyLevelFolders.ToString(), 5) },
            { ConfigItemNames.OverrideGeoMapUrl, new ConfigItem(k_guiClrPath, ConfigItemNames.OverrideGeoMapUrl.ToString(), false) },
            { ConfigItemNames.PrintPanTiltCommandsToConsole, new ConfigItem(k_guiClrPath, ConfigItemNames.PrintPanTiltCommandsToConsole.ToString(), false) },
            { ConfigItemNames.SelectLoginServer, new ConfigItem(k_guiClrPath, ConfigItemNames.SelectLoginServer.ToString(), false) },
            { ConfigItemNames.ShowAbsenceUmdFilter, new ConfigItem(k_guiClrPath, ConfigItemNames.ShowAbsenceUmdFilter.ToString(), false) },
            { ConfigItemNames.ShowFacetSearch, new ConfigItem(k_guiClrPath, ConfigItemNames.ShowFacetSearch.ToString(), false) },
            { ConfigItemNames.ShowGeoReferencedTreeDummyData, new ConfigItem(k_guiClrPath, ConfigItemNames.ShowGeoReferencedTreeDummyData.ToString(), false) },
            { ConfigItemNames.TreeCreationDelayMs, new ConfigItem(k_guiClrPath, ConfigItemNames.TreeCreationDelayMs.ToString(), 250) },
            { ConfigItemNames.ShowMapDevToolsButton, new ConfigItem(k_guiClrPath, ConfigItemNames.ShowMapDevToolsButton.ToString(), false) },
            { ConfigItemNames.ShowMapOutdatedDialog, new ConfigItem(k_guiClrPath, ConfigItemNames.ShowMapOutdatedDialog.ToString(), false) },
            { ConfigItemNames.ShowNewTimeline, new ConfigItem(k_guiClrPath, ConfigItemNames.ShowNewTimeline.ToString(), false) },
            { ConfigItemNames.ShowPanelBorders, new ConfigItem(k_guiClrPath, ConfigItemNames.ShowPanelBorders.ToString(), true) },
            { ConfigItemNames.ShowPopups, new ConfigItem(k_guiClrPath, ConfigItemNames.ShowPopups.ToString(), true) },
            { ConfigItemNames.ShowUnifiedAnalyticsDummyData, new ConfigItem(k_guiClrPath, ConfigItemNames.ShowUnifiedAnalyticsDummyData.ToString(), false) },
            { ConfigItemNames.ShowUnknownUmdFilter, new ConfigItem(k_guiClrPath, ConfigItemNames.ShowUnknownUmdFilter.ToString(), false) },
            { ConfigItemNames.SiteHealthIncreaseRetentionResolution, new ConfigItem(k_guiClrPath, ConfigItemNames.SiteHealthIncreaseRetentionResolution.ToString(), false) },
            { ConfigItemNames.ValidateActivationTargetEdition, new ConfigItem(k_guiClrPath, ConfigItemNames.ValidateActivationTargetEdition.ToString(), true) },
            { ConfigItemNames.DeleteInactiveLicenses, new ConfigItem(k_guiClrPath, ConfigItemNames.DeleteInactiveLicenses.ToString(), false) },
            { ConfigItemNames.VmaSettingsInactivityTimeout_s, new ConfigItem(k_guiClrPath, ConfigItemNames.VmaSettingsInactivityTimeout_s.ToString(), 20) },
            { ConfigItemNames.EnableProdigyPlatformLaunch, new ConfigItem(k_guiClrPath, ConfigItemNames.EnableProdigyPlatformLaunch.ToString(), false) },
            { ConfigItemNames.ProdigyPlatformElectronExePath, new ConfigItem(k_guiClrPath, ConfigItemNames.ProdigyPlatformElectronExePath.ToString(), "") },
            { ConfigItemNames.ProdigyPlatformFeature1Name, new ConfigItem(k_guiClrPath, ConfigItemNames.ProdigyPlatformFeature1Name.ToString(), "") },
            { ConfigItemNames.ProdigyPlatformFeature2Name, new ConfigItem(k_guiClrPath, ConfigItemNames.ProdigyPlatformFeature2Name.ToString(), "") },
            { ConfigItemNames.ProdigyPlatformFeature1WindowBounds, new ConfigItem(k_guiClrPath, ConfigItemNames.ProdigyPlatformFeature1WindowBounds.ToString(), "") },
            { ConfigItemNames.ForceLegacyLicensing, new ConfigItem(k_guiClrAppPath, ConfigItemNames.ForceLegacyLicensing.ToString(), false) },
            { ConfigItemNames.HttpDisableServerCertificateValidation, new ConfigItem(k_guiClrAppPath, ConfigItemNames.HttpDisableServerCertificateValidation.ToString(), false) },
            { ConfigItemNames.AccessControlAutoLogin, new ConfigItem(k_guiClrControlsPath, ConfigItemNames.AccessControlAutoLogin.ToString(), ResourceLoader.GetScript(ConfigItemNames.AccessControlAutoLogin.ToString())) },
            { ConfigItemNames.ForceFisheyeRoiTesting, new ConfigItem(k_guiClrSearchPath, ConfigItemNames.ForceFisheyeRoiTesting.ToString(), false) },
            { ConfigItemNames.CloudStatusIntervalSeconds, new ConfigItem(k_guiClrSetupPath, ConfigItemNames.CloudStatusIntervalSeconds.ToString(), 5) },
            { ConfigItemNames.AllowCheckLicenseEligibility, new ConfigItem(k_guiClrSetupPath, ConfigItemNames.AllowCheckLicenseEligibility.ToString(), false) },
            { ConfigItemNames.RALVIBEXAnnouncedVersionsUrl, new ConfigItem(k_guiClrSetupPath, ConfigItemNames.RALVIBEXAnnouncedVersionsUrl.ToString(), k_defaultRALVIBEXAnnouncedVersionsUrl) },
            { ConfigItemNames.DisableCefSharpGpuAcceleration, new ConfigItem(k_guiClrViewWindowPath, ConfigItemNames.DisableCefSharpGpuAcceleration.ToString(), false) },
            { ConfigItemNames.EnableCefSharpDebugPort, new ConfigItem(k_guiClrViewWindowPath, ConfigItemNames.EnableCefSharpDebugPort.ToString(), false) },
            { ConfigItemNames.SecurityBetaFeatures, new ConfigItem(k_netPath, ConfigItemNames.SecurityBetaFeatures.ToString(), false) },
            // Names read by the code with no counterpart above, at the defaults their use implies
            { ConfigItemNames.IsEncryptionModeDecoding, new ConfigItem(k_cmnSysPath, ConfigItemNames.IsEncryptionModeDecoding.ToString(), false) },
            { ConfigItemNames.SiteHealthDeviceEncryptionModeEnabled, new ConfigItem(k_guiClrPath, ConfigItemNames.SiteHealthDeviceEncryptionModeEnabled.ToString(), false) },
            { ConfigItemNames.SearchMaxTimeRange, new ConfigItem(k_cmnClientGuiPath, ConfigItemNames.SearchMaxTimeRange.ToString(), 12 * 60) },
            { ConfigItemNames.TeachMarkersAllowedMax, new ConfigItem(k_cmnSysAnalyticsPath, ConfigItemNames.TeachMarkersAllowedMax.ToString(), 200) },
            { ConfigItemNames.TeachMarkersAllowedMin, new ConfigItem(k_cmnSysAnalyticsPath, ConfigItemNames.TeachMarkersAllowedMin.ToString(), 30) },
            { ConfigItemNames.TeachMarkersRequiredMax, new ConfigItem(k_cmnSysAnalyticsPath, ConfigItemNames.TeachMarkersRequiredMax.ToString(), 200) },
            { ConfigItemNames.TeachMarkersRequiredMin, new ConfigItem(k_cmnSysAnalyticsPath, ConfigItemNames.TeachMarkersRequiredMin.ToString(), 30) },
            { ConfigItemNames.enableV2aHumanDetectionPlus, new ConfigItem(k_cmnSysAnalyticsPath, ConfigItemNames.enableV2aHumanDetectionPlus.ToString(), false) },
            { ConfigItemNames.Ralvibex8AnnouncedEnabled, new ConfigItem(k_guiClrSetupPath, ConfigItemNames.Ralvibex8AnnouncedEnabled.ToString(), false) },
            { ConfigItemNames.ShowLicenseTypeInfoOnly, new ConfigItem(k_guiClrPath, ConfigItemNames.ShowLicenseTypeInfoOnly.ToString(), false) },
            { ConfigItemNames.ShowLicensingCancelInSettings, new ConfigItem(k_guiClrPath, ConfigItemNames.ShowLicensingCancelInSettings.ToString(), false) },
            { ConfigItemNames.RevulyticsProductionUrl, new ConfigItem(k_guiClrAppPath, ConfigItemNames.RevulyticsProductionUrl.ToString(), "") },
            { ConfigItemNames.RevulyticsTestUrl, new ConfigItem(k_guiClrAppPath, ConfigItemNames.RevulyticsTestUrl.ToString(), "") },
            { ConfigItemNames.UsingScreenReader, new ConfigItem(k_guiClrAppPath, ConfigItemNames.UsingScreenReader.ToString(), false) },
            { ConfigItemNames.VendorSupportPhoneNumber, new ConfigItem(k_eaglePath, ConfigItemNames.VendorSupportPhoneNumber.ToString(), "") }
        };

        // For each section name, the string must be unique across all Clr components to avoid issues at startup 
        // when both Gui and Client read must both read from the same ConfigItem file but
        // with different properties, such as bIsRestartRequired
        private const string k_cmnClientPath = "CmnClient";
        /// <summary>
        /// These constants are declared below the table that uses them. That works only because
        /// const values are inlined at compile time; a static readonly field in their place would
        /// still be null when the table initializer ran, because static initializers run in textual
        /// order. Only IdentitySearchPageSize uses this section, with default 0.
        /// </summary>
        private const string k_cmnClientAccessControlPath = "CmnClient/AccessControl";
        /// <summary>
        /// Section used by most of the search, export, timebar and face/LPR image-request entries,
        /// including the int and float tuning values.
        /// </summary>
        private const string k_cmnClientGuiPath = "CmnClient/Gui";
        private const string k_cmnClientMediaPath = "CmnClient/MediaClient";
        /// <summary>
        /// Login section; its two port items hold the string "443", not an int, so they must be
        /// read with GetStringConfigItem.
        /// </summary>
        private const string k_cmnClientLoginPath = "CmnClient/Login";
        private const string k_cmnSysPath = "CmnSys";
        /// <summary>
        /// Analytics section. It holds min/max pairs at 30 and 200, in both the MaxNumOf/MinNumOf
        /// and the TeachMarkers spellings, plus two bool flags.
        /// </summary>
        private const string k_cmnSysAnalyticsPath = "CmnSys/Analytics";
        /// <summary>
        /// Used only by ServerBasePort, an int item with default 38880.
        /// </summary>
        private const string k_cmnSysNetworkPath = "CmnSys/Network";
        /// <summary>
        /// User-manager section for the federated-authentication flag and the three string defaults
        /// declared below for the access-control service.
        /// </summary>
        private const string k_cmnSysUserManagerPath = "CmnSys/UserManager";
        /// <summary>
        /// Section for the legal-notice folder, the privacy statement file name, a card feature
        /// flag and a support phone number that defaults to an empty string.
        /// </summary>
        private const string k_eaglePath = "Eagle";
        private const string k_guiClrPath = "GuiClr";
        /// <summary>
        /// Application section. Its string items default to empty strings, alongside the bool flags
        /// for legacy licensing, HTTP certificate validation and screen-reader use.
        /// </summary>
        private const string k_guiClrAppPath = "GuiClr/App";
        /// <summary>
        /// Used only by AccessControlAutoLogin. Its default is ResourceLoader.GetScript's result,
        /// computed once when the class initializes, so the type GetScript returns decides which
        /// getter can read the item.
        /// </summary>
        private const string k_guiClrControlsPath = "GuiClr/Controls";
        private const string k_guiClrSearchPath = "GuiClr/Search";
        /// <summary>
        /// Setup section for the cloud status interval (5 seconds), the license-eligibility flag,
        /// an announced-versions URL and its bool flag.
        /// </summary>
        private const string k_guiClrSetupPath = "GuiClr/Setup";
        /// <summary>
        /// Section for the two view-window flags about GPU acceleration and a debug port.
        /// </summary>
        private const string k_guiClrViewWindowPath = "GuiClr/ViewWindow";
        /// <summary>
        /// Used only by SecurityBetaFeatures.
        /// </summary>
        private const string k_netPath = "Net";
        
        // Access Control Service URL Config Items
        private const string k_defaultACSBaseUrl = "https://us.cloud.vendor.example/";
        /// <summary>
        /// String defaults are passed to the backend as the fallback argument on each lookup.
        /// IsStringConfigItemAtDefault also compares against them, so changing one here changes
        /// what counts as "at default".
        /// </summary>
        private const string k_defaultACSLoginEndpoint = "signin?region=Default";
        private const string k_defaultACSCookieTokenName = ".VIQAUTH";

        /// <summary>
        /// Default URLs for the activation items in the GuiClr section. The auto-activation and
        /// auto-deactivation defaults are equal strings held in two separate constants, so each
        /// item keeps its own default.
        /// </summary>
        private const string k_defaultPublicActivationUrl = "http://licensing.vendor.example/activate";
        private const string k_defaultPublicActivationUrlLegacy = "http://activate.vendor.example";
        private const string k_defaultAutoActivationUrl = "https://compliance.vendor.example:443/deviceservices";
        private const string k_defaultAutoActivationUrlLegacy = "http://activate.vendor.example/activation/activate_auto";
        private const string k_defaultAutoDeactivationUrl = "https://compliance.vendor.example:443/deviceservices";
        private const string k_defaultAutoDeactivationUrlLegacy = "http://activate.vendor.example/deactivation/deactivate_auto";
      
        /// <summary>
        /// File-system names rather than URLs: a folder, a file name and an installer directory,
        /// all read as strings.
        /// </summary>
        private const string k_defaultLegalNoticeFolder = "Legal";
        private const string k_defaultPlayerDirectory = "PlayerInstaller";
        private const string k_defaultPrivacyStatementFileName = "License.rtf";
        private const string k_defaultCustomGeoMapsUrl = "http://localhost:3000";
        private const string k_defaultRALVIBEXAnnouncedVersionsUrl = "https://downloads.vendor.example/public-document/RALVIBEXAnnouncedVersions.json";
        
        /// <summary>
        /// Nothing to set up here: the table is static and is built when the class initializes, not
        /// when an instance is constructed.
        /// </summary>
        public ConfigItemManager()
        {
        }

        /// <summary>
        /// For items with a bool default. An unknown name, or an item whose default is not a bool,
        /// yields false with a logged warning rather than an exception. For example,
        /// AriaDefaultSearchThumbnailResolution has the int default 256, so asking for it here
        /// returns false.
        /// </summary>
        public bool GetBoolConfigItem(ConfigItemNames configItemName)
        {
            return GetConfigItem_<bool>(configItemName);
        }

        /// <summary>
        /// Matches only items whose default was written as a float literal, such as
        /// FoASpamThreshold at 0.7f or LprImageRequestPadding at 0.2f; any other item returns 0f.
        /// </summary>
        public float GetFloatConfigItem(ConfigItemNames configItemName)
        {
            return GetConfigItem_<float>(configItemName);
        }

        /// <summary>
        /// For int defaults, such as LicensingServerUploadTimeout_ms at 5 * 60 * 1000 = 300000 or
        /// SearchMaxTimeRange at 12 * 60 = 720. Asking for the float item FoASpamRate here returns
        /// 0 with a type warning, because int and float do not match.
        /// </summary>
        public int GetIntConfigItem(ConfigItemNames configItemName)
        {
            return GetConfigItem_<int>(configItemName);
        }

        /// <summary>
        /// For string defaults, including the two login ports stored as "443"; GetIntConfigItem on
        /// those would see a string default and return 0. An unknown name or a type mismatch
        /// returns null, the default of string.
        /// </summary>
        public string GetStringConfigItem(ConfigItemNames configItemName)
        {
            return GetConfigItem_<string>(configItemName);
        }
        
        /// <summary>
        /// The caller must pass an item whose table default is a string, since the cast in the
        /// comparison relies on it. A file that explicitly sets the item to its default value also
        /// counts as at default, because only the values are compared.
        /// </summary>
        public bool IsStringConfigItemAtDefault(ConfigItemNames configItemName)
        {
            // The value is read before the table check, so an unknown name still logs the
            // not-found warning from the generic lookup before this method returns false.
            var currentValue = GetStringConfigItem(configItemName);
            
            // If there is no config item for this name, we return false
            if (!ms_configItemDict.TryGetValue(configItemName, out var configItem))
                return false;
            
            // String == compares by value and is case-sensitive, so "Legal" and "legal" differ.
            return currentValue == (string)configItem.DefaultValue;
        }

        /// <summary>
        /// Get Configuration Item from a config file.
        /// If config item does not exist, load default config item object and return
        /// </summary>
        private T GetConfigItem_<T>(ConfigItemNames configItemName)
        {
            // An absent name never reaches the backend: the caller gets false, 0, 0f or null,
            // depending on T.
            if (!ms_configItemDict.TryGetValue(configItemName, out ConfigItem configItem))
            {
                ms_logger.Warning("ConfigItem `{0}` not found, default value for {1} returned",
                    configItemName.ToString(), typeof(T).ToString());
                return default(T);
            }

            // This is exact type equality, not convertibility: an int default requested as float
            // fails here even though an int converts to float. The literal type in the table
            // therefore fixes which public getter works.
            if (configItem.DefaultValue.GetType() != typeof(T))
            {
                ms_logger.Warning("ConfigItem `{0}` is not of type {1}. Default value for {1} returned",
                    configItemName.ToString(), typeof(T).ToString());
                return default(T);
            }

            // A type-pattern switch on the boxed default picks the backend reader. The typed
            // default is passed as the third argument, together with the section path and the item
            // name taken from the table entry.
            switch (configItem.DefaultValue)
            {
                // A type parameter cannot be cast directly from string, so the result is cast
                // through object. The type check above guarantees T is string on this path, so the
                // cast back cannot fail.
                case string value: return (T)(object)EagleClr.ConfigItems.GetStringConfigItem(configItem.ConfigItemPath, configItem.ConfigItemName, value);
                // The same pattern for int; T is int here, so unboxing the result cannot fail.
                case int value: return (T)(object)EagleClr.ConfigItems.GetIntConfigItem(configItem.ConfigItemPath, configItem.ConfigItemName, value);
                // The float reader is chosen only when the default boxed as float, so 0.05f lands
                // here but 0.05 would not.
                case float value: return (T)(object)EagleClr.ConfigItems.GetFloatConfigItem(configItem.ConfigItemPath, configItem.ConfigItemName, value);
                case bool value: return (T)(object)EagleClr.ConfigItems.GetBoolConfigItem(configItem.ConfigItemPath, configItem.ConfigItemName, value);
            }
            // Reached only when the default's type, which already equals T, is none of the four
            // handled types.
            ms_logger.Warning("Default value of config item `{0}` is not valid. Value must be of type [string, int, float, bool]", configItem.ConfigItemName);
            // Returns the table default itself without consulting the config file; the check above
            // ensures it is already of type T.
            return (T)configItem.DefaultValue;
        }
    }
}
