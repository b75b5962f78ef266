/*
 * Turns one device's catalog data and live view values into display strings for a site-health
 * audit row. Either constructor copies identity, network, firmware and connection data from the
 * catalog, works out DeviceStatus and IsVisible, and subscribes to catalog entity changes for this
 * device id. ViewValueChanged then takes named values pushed by the caller and turns each into a
 * localized string property. Dispose removes the catalog subscription, so it must be called once
 * the row is dropped, or the catalog keeps calling OnEntityInfoListChanged_ on it. Connection
 * fields set outside the constructors take effect in DeviceStatus only after UpdateDeviceStatus is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.Iotas;

namespace GuiClr.Audit
{
    /// <summary>
    /// Base for site-health device rows; subclasses supply LoadEntityInfoCaps_, which the first
    /// constructor calls for the device's single camera.
    /// </summary>
    public abstract class SiteHealthDeviceProxyBase : ProxyBase, IDisposable
    {
        #region Fields

        private string m_ip;
        private string m_macAddress;
        private string m_fwVersion;
        private FirmwareVersionsInfo m_firmwareVersionsInfo;
        private string m_make;
        private string m_model;
        private string m_serialNumber;
        private string m_name;
        private string m_location;
        private string m_bitRate;
        private string m_resolution;
        private string m_quality;
        private string m_imageRate;
        private string m_actualImageRate;
        private string m_requestedImageRate;
        private string m_retentionTime;
        private string m_archiveRetentionTime;
        /// <summary>
        /// When true, a plain connection error is reported as CommunicationError and only a
        /// LongFailed error as Failed; when false, any error is Failed.
        /// </summary>
        private readonly bool m_bSupportsDeviceLongFailed;
        protected DeviceGid m_deviceId;
        protected string m_logicalId;
        protected string m_cameraIdString;
        /// <summary>
        /// Public, so code can write it directly without going through IsConnected and its clearing
        /// of the stream fields.
        /// </summary>
        public bool m_isConnected;
        private bool m_isVisible;
        private SiteHealthDeviceStatus m_deviceStatus;
        private ConnectionErrorFlags m_errorFlags;
        /// <summary>
        /// Read from configuration once per instance; switches RetentionTime from a day count to a
        /// minute count in ViewValueChanged.
        /// </summary>
        private readonly bool m_bIncreaseRetentionResolution;
        private readonly bool m_bIsFaceMatchingAllowed;
        private readonly bool m_bIsFacetMatchingAllowed;
        private readonly bool m_bIsWeaponDetectionAllowed;
        private DeviceEncryptionMode m_encryptionMode;
        private readonly bool m_bSupportsEncryptionMode;

        /// <summary>
        /// Each analytics string starts as its label followed by the Unsupported text, because a
        /// null flag maps to Unsupported, until a matching view value arrives.
        /// </summary>
        private string m_appearanceSearchEnabled = $"{Localization.GetString("ServerStatusAuditPanelCamerasAnalyticSettingsAppearance")} {AnalyticsCapabilityEnabledToString_(null)}";
        private string m_faceMatchingEnabled = $"{Localization.GetString("ServerStatusAuditPanelCamerasAnalyticSettingsFaceMatching")} {AnalyticsCapabilityEnabledToString_(null)}";
        private string m_faceMaskDetectionEnabled = $"{Localization.GetString("ServerStatusAuditPanelCamerasAnalyticSettingsFaceMaskDetection")} {AnalyticsCapabilityEnabledToString_(null)}";
        private string m_weaponDetectionEnabled = $"{Localization.GetString("ServerStatusAuditPanelCamerasAnalyticSettingsWeaponDetection")} {AnalyticsCapabilityEnabledToString_(null)}";

        #endregion

        /// <summary>
        /// Called from the base constructor, so it runs before the derived class's constructor
        /// body; derived fields set in that body are not yet assigned.
        /// </summary>
        protected abstract void LoadEntityInfoCaps_(IEntityInfoCamera entityInfoCamera);

        #region Constructor & Destructor

        /// <summary>
        /// Builds the row from a root record. A null info returns at once, leaving every field at
        /// its default and subscribing to no catalog events.
        /// </summary>
        public SiteHealthDeviceProxyBase(IRootInfo info, bool bSupportsDeviceLongFailed)
        {
            if (info == null)
            {
                return;
            }
            m_deviceId = info.Id;

            m_isConnected = info.IsConnected;
            // IsDisconnected, ErrorFlags and IsError are set before UpdateDeviceStatus below,
            // which reads them together with IsConnected and the firmware data.
            IsDisconnected = info.IsDisconnected;
            ErrorFlags = info.ConnectionErrors;
            IsError = info.IsError;

            m_name = info.Name;
            m_location = info.Location;
            m_ip = info.EndpointAddress;
            m_macAddress = info.PhysicalAddress;
            m_serialNumber = info.SerialNumber;
            m_make = info.Manufacturer;
            m_model = info.Model;
            m_fwVersion = info.Version;
            m_firmwareVersionsInfo = info.FirmwareVersionsInfo;

            m_bSupportsDeviceLongFailed = bSupportsDeviceLongFailed;
            m_bIncreaseRetentionResolution = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.SiteHealthIncreaseRetentionResolution);
            m_encryptionMode = info.EncryptionMode;
            m_bSupportsEncryptionMode = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.SiteHealthDeviceEncryptionModeEnabled);
            UpdateDeviceStatus();

            // Camera entities the catalog lists under this device id. The camera id, logical id
            // and capabilities are loaded only for a Device root with exactly one camera; with
            // none or several they stay unset until OnEntityInfoListChanged_ supplies a camera id.
            IEnumerable<IEntityInfo> caps = GuiManager.Instance.SystemCatalog.GetEntities(m_deviceId).Where(e => e.EntityType == EntityInfoType.camera);
            if (info.RootType == RootType.Device && caps.Count() == 1)
            {
                IEntityInfo cam = caps.First();
                if (cam != null)
                {
                    m_cameraIdString = cam.Id.DeviceIdString;
                    if (cam is IEntityInfoCamera entityInfoCamera)
                    {

                        // A logical id of uint.MaxValue is shown as an empty string; any other
                        // value is shown as its decimal digits, e.g. 42 becomes "42".
                        m_logicalId = (entityInfoCamera.LogicalId == uint.MaxValue)
                            ? string.Empty
                            : entityInfoCamera.LogicalId.ToString();

                        LoadEntityInfoCaps_(entityInfoCamera);
                    }
                }

            }

            // Registered per device id; Dispose removes this same handler from the same key.
            GuiManager.Instance.SystemCatalog.EntityInfoListChanged[m_deviceId] += OnEntityInfoListChanged_;
        }

        /// <summary>
        /// Builds the row for one entity, taking its name, location and ids from the entity and its
        /// network, firmware and connection data from the root record. A null entityInfo returns
        /// before any subscription. This path does not call LoadEntityInfoCaps_.
        /// </summary>
        public SiteHealthDeviceProxyBase(IEntityInfo entityInfo, IRootInfo rootInfo, bool bSupportsDeviceLongFailed)
        {
            if (entityInfo == null)
            {
                return;
            }
            m_deviceId = entityInfo.Id;
            m_cameraIdString = entityInfo.Id.DeviceIdString;
            m_name = entityInfo.Name;
            m_location = entityInfo.Location;

            if (entityInfo is IEntityInfoCamera)
            {
                IEntityInfoCamera entityInfoCamera = entityInfo as IEntityInfoCamera;
                m_logicalId = (entityInfoCamera.LogicalId == uint.MaxValue)
                    ? string.Empty
                    : entityInfoCamera.LogicalId.ToString();
            }

            m_ip = rootInfo.EndpointAddress;
            m_macAddress = rootInfo.PhysicalAddress;
            m_serialNumber = rootInfo.SerialNumber;
            m_make = rootInfo.Manufacturer;
            m_model = rootInfo.Model;
            m_fwVersion = rootInfo.Version;
            m_firmwareVersionsInfo = rootInfo.FirmwareVersionsInfo;
            m_isConnected = rootInfo.IsConnected;
            IsDisconnected = rootInfo.IsDisconnected;
            ErrorFlags = rootInfo.ConnectionErrors;
            IsError = rootInfo.IsError;
            m_bSupportsDeviceLongFailed = bSupportsDeviceLongFailed;
            m_bIncreaseRetentionResolution = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.SiteHealthIncreaseRetentionResolution);
            m_encryptionMode = rootInfo.EncryptionMode;
            m_bSupportsEncryptionMode = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.SiteHealthDeviceEncryptionModeEnabled);
            UpdateDeviceStatus();
            GuiManager.Instance.SystemCatalog.EntityInfoListChanged[m_deviceId] += OnEntityInfoListChanged_;
        }

        #endregion

        #region Properties

        public string CameraIdString
        {
            get => m_cameraIdString;
        }

        public DeviceGid DeviceId
        {
            get => m_deviceId;
            set => SetValue_(ref m_deviceId, value, () => DeviceId);
        }

        public string Ip
        {
            get => m_ip;
            set => SetValue_(ref m_ip, value, () => Ip);
        }

        public string MacAddress
        {
            get => m_macAddress;
            set => SetValue_(ref m_macAddress, value, () => MacAddress);
        }

        public string FirmwareVersion
        {
            get => m_fwVersion;
            set => SetValue_(ref m_fwVersion, value, () => FirmwareVersion);
        }

        public FirmwareVersionsInfo FirmwareVersionsInfo
        {
            get => m_firmwareVersionsInfo;
            set => SetValue_(ref m_firmwareVersionsInfo, value, () => FirmwareVersionsInfo);
        }

        /// <summary>
        /// Falls back to a localized "not available" text when there is no firmware info or its
        /// minimum version is empty.
        /// </summary>
        public string MinimumFirmwareVersion
        {
            get => (FirmwareVersionsInfo == null || string.IsNullOrEmpty(FirmwareVersionsInfo.minimumVersion)) ? Localization.GetString("ServerStatusAuditPanelCsvExportHardwareNotAvailable") : FirmwareVersionsInfo.minimumVersion;
        }

        /// <summary>
        /// False when no minimum version is known; otherwise the firmware info is asked whether it
        /// is newer than the current FirmwareVersion string.
        /// </summary>
        public bool RequiresFirmwareUpgrade
        {
            get =>
                (FirmwareVersionsInfo == null || string.IsNullOrEmpty(FirmwareVersionsInfo.minimumVersion)) ?
                    false :
                    m_firmwareVersionsInfo.IsNewerThan(FirmwareVersion);
        }

        public string Make
        {
            get => m_make;
            set => SetValue_(ref m_make, value, () => Make);
        }

        public string Model
        {
            get => m_model;
            set => SetValue_(ref m_model, value, () => Model);
        }

        public string SerialNumber
        {
            get => m_serialNumber;
            set => SetValue_(ref m_serialNumber, value, () => SerialNumber);
        }

        public string Name
        {
            get => m_name;
            set => SetValue_(ref m_name, value, () => Name);
        }

        public string Location
        {
            get => m_location;
            set => SetValue_(ref m_location, value, () => Location);
        }

        public string BitRate
        {
            get => m_bitRate;
            set => SetValue_(ref m_bitRate, value, () => BitRate);
        }

        public string Resolution
        {
            get => m_resolution;
            set => SetValue_(ref m_resolution, value, () => Resolution);
        }

        public string Quality
        {
            get => m_quality;
            set => SetValue_(ref m_quality, value, () => Quality);
        }

        public string ImageRate
        {
            get => m_imageRate;
            set => SetValue_(ref m_imageRate, value , () => ImageRate);
        }

        public string RetentionTime
        {
            get => m_retentionTime;
            set => SetValue_(ref m_retentionTime, value, () => RetentionTime);
        }

        public string ArchiveRetentionTime
        {
            get => m_archiveRetentionTime;
            set => SetValue_(ref m_archiveRetentionTime, value, () => ArchiveRetentionTime);
        }

        public string LogicalId
        {
            get => m_logicalId;
            set => SetValue_(ref m_logicalId, value, () => LogicalId);
        }

        public string AppearanceSearchEnabled
        {
            get => m_appearanceSearchEnabled;
            set => SetValue_(ref m_appearanceSearchEnabled, value, nameof(AppearanceSearchEnabled));
        }

        public string FaceMatchingEnabled
        {
            get => m_faceMatchingEnabled;
            set => SetValue_(ref m_faceMatchingEnabled, value, nameof(FaceMatchingEnabled));
        }

        public string FaceMaskDetectionEnabled
        {
            get => m_faceMaskDetectionEnabled;
            set => SetValue_(ref m_faceMaskDetectionEnabled, value, nameof(FaceMaskDetectionEnabled));
        }

        public string WeaponDetectionEnabled
        {
            get => m_weaponDetectionEnabled;
            set => SetValue_(ref m_weaponDetectionEnabled, value, nameof(WeaponDetectionEnabled));
        }

        /// <summary>
        /// EncryptionModeLocalizedString has no backing field and is derived from m_encryptionMode,
        /// so its change is raised here by hand.
        /// </summary>
        public DeviceEncryptionMode EncryptionMode
        {
            get => m_encryptionMode;
            set
            {
                SetValue_(ref m_encryptionMode, value, () => EncryptionMode);
                RaisePropertyChanged_(() => EncryptionModeLocalizedString);
            }
        }

        public string EncryptionModeLocalizedString =>
            Localization.GetString(DeviceTypeConverter.ConvertToLocalizationKey(m_encryptionMode));

        /// <summary>
        /// Computed on every read and raises no change event, so a binding sees a new value only
        /// when it reads the property again.
        /// </summary>
        public bool DisplayEncryptionMode
        {
            get => IsEncryptionModeVisible_();
        }

        /// <summary>
        /// Shown only when the configuration flag is on and the device's server exists in the
        /// catalog and reports the EncryptionMode capability; a missing server gives false.
        /// </summary>
        private bool IsEncryptionModeVisible_()
        {
            if (!m_bSupportsEncryptionMode)
            {
                return false;
            }

            IServerInfo server = GuiManager.Instance.SystemCatalog.GetServer(m_deviceId.ToServerGid);
            return server != null && server.Caps[ServerCap.EncryptionMode];
        }

        public ConnectionErrorFlags ErrorFlags
        {
            get => m_errorFlags;
            set => SetValue_(ref m_errorFlags, value , () => ErrorFlags);
        }

        /// <summary>
        /// Going offline blanks the live stream fields so old quality, bit rate, resolution and
        /// image rate values are not shown. DeviceStatus is not recomputed here; call
        /// UpdateDeviceStatus for that.
        /// </summary>
        public bool IsConnected
        {
            get => m_isConnected;
            set
            {
                SetValue_(ref m_isConnected, value, () => IsConnected);
                if (!IsConnected)
                {
                    Quality = string.Empty;
                    BitRate = string.Empty;
                    Resolution = string.Empty;
                    ImageRate = string.Empty;
                }
            }
        }

        /// <summary>
        /// Auto property with no change event; after changing it, callers need UpdateDeviceStatus
        /// for DeviceStatus and IsVisible to follow.
        /// </summary>
        public bool IsDisconnected
        {
            get; set;
        }

        public bool IsError
        {
            get; set;
        }

        public SiteHealthDeviceStatus DeviceStatus
        {
            get => m_deviceStatus;
            private set => SetValue_(ref m_deviceStatus, value, () => DeviceStatus);
        }

        public bool IsVisible
        {
            get => m_isVisible;
            set => SetValue_(ref m_isVisible, value, () => IsVisible);
        }
        #endregion

        #region Device Status
        /// <summary>
        /// Chooses one status by the first matching rule, in this order: disconnected with no
        /// error, error with LongFailed, any other error, firmware upgrade required, connected,
        /// otherwise Unknown. For example, IsError true with no LongFailed flag and
        /// m_bSupportsDeviceLongFailed true gives CommunicationError. Because the error checks come
        /// first, a failed device needing an upgrade shows as failed, not as needing an upgrade.
        /// </summary>
        public void UpdateDeviceStatus()
        {
            if (IsDisconnected && !IsError)
            {
                DeviceStatus = SiteHealthDeviceStatus.Removed;
            }
            else if (IsError && ErrorFlags.HasFlag(ConnectionErrorFlags.LongFailed))
            {
                DeviceStatus = SiteHealthDeviceStatus.Failed;
            }
            else if (IsError)
            {
                if (m_bSupportsDeviceLongFailed)
                {
                    DeviceStatus = SiteHealthDeviceStatus.CommunicationError;
                }
                else
                {
                    DeviceStatus = SiteHealthDeviceStatus.Failed;
                }
            }
            else if (RequiresFirmwareUpgrade)
            {
                DeviceStatus = SiteHealthDeviceStatus.FirmwareUpgradeRequied;
            }
            else if (IsConnected)
            {
                DeviceStatus = SiteHealthDeviceStatus.Online;
            }
            else
            {
                DeviceStatus = SiteHealthDeviceStatus.Unknown;
            }

            // RequiresFirmwareUpgrade is computed, so its change is raised here along with the
            // status.
            RaisePropertyChanged_(() => RequiresFirmwareUpgrade);

            UpdateDeviceVisibility_();
        }

        /// <summary>
        /// Of the statuses UpdateDeviceStatus can assign, Removed and FirmwareUpgradeRequied make
        /// the row hidden; the other four make it visible.
        /// </summary>
        private void UpdateDeviceVisibility_()
        {
            IsVisible =
                DeviceStatus == SiteHealthDeviceStatus.CommunicationError
                || DeviceStatus == SiteHealthDeviceStatus.Online
                || DeviceStatus == SiteHealthDeviceStatus.Failed
                || DeviceStatus == SiteHealthDeviceStatus.Unknown;
        }
        #endregion

        #region View Value Changed
        /// <summary>
        /// Sets one display property from a named view value. A value of the wrong Iota type for
        /// its name leaves that property unchanged, and unknown names are ignored. The image rate
        /// is rebuilt after every call, whatever the name.
        /// </summary>
        public void ViewValueChanged(string[] splitPath, Iota value, string propertyName)
        {
            switch (propertyName)
            {
                case "PrimaryAverageBitrate_kbps":
                    if (value is IotaU32 bitrateIota)
                    {
                        uint val = bitrateIota.Value;
                        BitRate = val.ToString();
                    }
                    break;

                case "ImageQuality":
                    if (value is IotaU32 qualityIota)
                    {
                        uint val = qualityIota.Value;
                        Quality = val.ToString();
                    }
                    break;

                case "Resolution":
                    if (value is IotaString iotaString)
                    {
                        Resolution = iotaString.Value.ToString();
                    }
                    break;

                case "RequestedFrameRate":
                    if (value is IotaFloat iotaReqFps)
                    {
                        // Requested rate keeps up to two decimals with no trailing zeros: 15 gives
                        // "15", 12.5 gives "12.5". It is stored only and shown through the image
                        // rate step below.
                        m_requestedImageRate = string.Format("{0:0.##}", iotaReqFps.Value);
                    }
                    break;

                case "ActualFrameRate":
                    if (value is IotaFloat iotaActFps)
                    {
                        // Actual rate always has one decimal: 14.96 gives "15.0".
                        m_actualImageRate = string.Format("{0:0.0}", iotaActFps.Value);
                    }
                    break;

                // The value is treated as a Unix time in seconds, and the age shown is the time
                // from it to now. Zero leaves the previous text in place.
                case "RetentionTime_s":
                if (value is IotaU64 iotaRetTime)
                {
                    long retentionTime = (long)iotaRetTime.Value;
                    if (retentionTime > 0)
                    {
                        if (m_bIncreaseRetentionResolution)
                        {
                            // With finer resolution the whole elapsed minutes are shown, truncated
                            // by the cast to uint, followed by a unit label; the variable keeps
                            // its day name.
                            uint retDays = (uint)(DateTimeOffset.UtcNow - DateTimeOffset.FromUnixTimeSeconds(retentionTime)).TotalMinutes;
                            RetentionTime = retDays.ToString() + " " + Localization.GetString("DeviceRecordingManualTimePostLabel");
                        }
                        else
                        {
                            // Elapsed days are truncated by the cast: a time 3 days and 20 hours
                            // ago gives 3, shown as the recorded label, "3" and the plural label;
                            // exactly 1 selects the singular label.
                            uint retDays = (uint)(DateTimeOffset.UtcNow - DateTimeOffset.FromUnixTimeSeconds(retentionTime)).TotalDays;
                            string retPostLabel = (retDays == 1) ? Localization.GetString("BandwidthDeviceRetentionPostLabelSingular") : Localization.GetString("BandwidthDeviceRetentionPostLabelPlural");
                            string recorded = Localization.GetString("ServerStatusAuditPanelCamerasRetentionRecordedLabel");

                            RetentionTime = recorded + " " + retDays.ToString() + " " + retPostLabel;
                        }
                    }
                }
                    break;

                case "ArchiveRetentionTime_s":
                if (value is IotaU64 iotaArcRetTime)
                {
                    // Same day count and labels as RetentionTime, with the archived label instead
                    // of recorded and no minute mode.
                    long retentionTime = (long)iotaArcRetTime.Value;
                    if (retentionTime > 0)
                    {
                        uint retDays = (uint)(DateTimeOffset.UtcNow - DateTimeOffset.FromUnixTimeSeconds(retentionTime)).TotalDays;
                        string retPostLabel = (retDays == 1) ? Localization.GetString("BandwidthDeviceRetentionPostLabelSingular") : Localization.GetString("BandwidthDeviceRetentionPostLabelPlural");
                        string archived = Localization.GetString("ServerStatusAuditPanelCamerasRetentionArchivedLabel");

                        ArchiveRetentionTime = archived + " " + retDays.ToString() + " " + retPostLabel  ;
                    }
                }
                    break;
                // Two view names map to each analytics handler, so either name updates the same
                // string.
                case "AppearanceSearchEnable":
                case "AppearanceSearch":
                    HandleAppearanceSearch_(value);
                    break;
                case "FaceMatchEnable":
                case "FaceMatching":
                    HandleFaceMatch_(value);
                    break;
                case "FacetMatchingEnable":
                case "FaceMaskDetection":
                    HandleFaceMaskDetection_(value);
                    break;
                case "WeaponDetection":
                    HandleWeaponDetection_(value);
                    break;
            }

            // Runs only once a requested rate has arrived. When the frame-rate overlay is on in
            // client settings and an actual rate is known, the result is "actual / requested",
            // e.g. "15.0 / 15"; otherwise it is the requested rate alone.
            if(!string.IsNullOrEmpty(m_requestedImageRate))
            {
                if ((GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays & ImageOverlayTypes.ImageFrameRate) != 0
                    && !string.IsNullOrEmpty(m_actualImageRate))
                {
                    ImageRate = m_actualImageRate + " / "  + m_requestedImageRate;
                }
                else
                {
                    ImageRate = m_requestedImageRate;
                }
            }
        }

        /// <summary>
        /// Virtual so subclasses can change the rule; here the string is updated only when
        /// m_bIsFacetMatchingAllowed is set, otherwise the starting Unsupported text stays.
        /// </summary>
        protected virtual void HandleFaceMaskDetection_(Iota value)
        {
            if (m_bIsFacetMatchingAllowed)
            {
                FaceMaskDetectionEnabled = LoadPropertyValueFromIota_(value, "ServerStatusAuditPanelCamerasAnalyticSettingsFaceMaskDetection");
            }
        }

        protected virtual void HandleWeaponDetection_(Iota value)
        {
            if (m_bIsWeaponDetectionAllowed)
            {
                WeaponDetectionEnabled = LoadPropertyValueFromIota_(value, "ServerStatusAuditPanelCamerasAnalyticSettingsWeaponDetection");
            }
        }

        /// <summary>
        /// Updated only when m_bIsFaceMatchingAllowed is set.
        /// </summary>
        protected virtual void HandleFaceMatch_(Iota value)
        {
            if (m_bIsFaceMatchingAllowed)
            {
                FaceMatchingEnabled = LoadPropertyValueFromIota_(value, "ServerStatusAuditPanelCamerasAnalyticSettingsFaceMatching");
            }
        }

        /// <summary>
        /// Not virtual and not gated by a flag, unlike the other analytics handlers.
        /// </summary>
        protected void HandleAppearanceSearch_(Iota value)
        {
            AppearanceSearchEnabled = LoadPropertyValueFromIota_(value, "ServerStatusAuditPanelCamerasAnalyticSettingsAppearance");
        }

        /// <summary>
        /// Any value that is not an IotaBool becomes null, which shows as Unsupported; true and
        /// false show as Enabled and Disabled after the localized label.
        /// </summary>
        protected string LoadPropertyValueFromIota_(Iota value, string messageLocalizationKey)
        {
            bool? iotaValue = (value as IotaBool)?.Value;
            return $"{Localization.GetString(messageLocalizationKey)} {AnalyticsCapabilityEnabledToString_(iotaValue)}";
        }

        #endregion

        #region Catalog list changed

        /// <summary>
        /// Ignores removals. When an added camera belongs to the same root as this device, the
        /// first such camera's id string replaces m_cameraIdString. The setter raises no change
        /// event, so bindings to CameraIdString are not notified.
        /// </summary>
        private void OnEntityInfoListChanged_(IEnumerable<IEntityInfo> addedEntities, IEnumerable<DeviceGid> removedEntities)
        {
            if (!addedEntities.Any(e => e.EntityType == EntityInfoType.camera && e.Id.RootString == m_deviceId.RootString))
            {
                return;
            }

            m_cameraIdString = addedEntities.FirstOrDefault(e => e.EntityType == EntityInfoType.camera && e.Id.RootString == m_deviceId.RootString).Id.DeviceIdString;
        }

        #endregion

        #region

        /// <summary>
        /// Shared by the field initializers and LoadPropertyValueFromIota_; static because the
        /// initializers run before any instance state exists.
        /// </summary>
        private static string AnalyticsCapabilityEnabledToString_(bool? bEnabled)
        {
            if (bEnabled.HasValue)
            {
                return bEnabled.Value ?
                          Localization.GetString("HardwareStateSettingsEnabled") :
                          Localization.GetString("HardwareStateSettingsDisabled");
            }
            else
            {
                return Localization.GetString("HardwareStateSettingsUnsupported");
            }
        }

        #endregion

        #region IDisposable
        public void Dispose()
        {
            // Must use the same m_deviceId key as the constructor's subscription for the handler
            // to be removed.
            GuiManager.Instance.SystemCatalog.EntityInfoListChanged[m_deviceId] -= OnEntityInfoListChanged_;
        }
        #endregion
    }
}
