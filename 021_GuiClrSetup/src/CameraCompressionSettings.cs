/*
 * Drives a setup page that shows and edits a camera's compression settings: codec, stream mode,
 * bitrate, frame rate, quality, idle scene and recording profile options. When a device is
 * selected, OnSelectObject_ takes capability data from the camera entity or, failing that, from
 * its root device. It builds the list of offered codecs, binds each setting to an entry under the
 * device's Setup/Devices directory, and opens a read view of two bandwidth entries for the data
 * rate bar. GenerateCompressionValue_ turns capability masks into CompressionValue bit sets, and
 * UpdateAllValues_ recomputes the allowed, editable and status properties from them. Directory
 * notifications update the page's properties, and the CompressionType and StreamMode setters write
 * back to their entries. Catalog events refresh the capabilities while the page is open, and
 * Dispose detaches the proxy, view and catalog handlers that OnSelectObject_ attached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EagleClr;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Res;
using GuiClr.Utils;

namespace GuiClr.Setup
{
    /// <summary>
    /// Most of the page's state lives in private fields that OnSelectObject_ fills. The bound
    /// results are exposed as dependency properties or as properties that raise change
    /// notifications through RaisePropertyChanged_ and SetValue_.
    /// </summary>
    public class CameraCompressionSettings : DirectorySetupPage
    {
        #region Public interface

        /// <summary>
        /// Sets SetupButtons to SetupButtonType.NoButtons for this page; the true argument is
        /// handed on to the DirectorySetupPage constructor as is.
        /// </summary>
        public CameraCompressionSettings()
            : base(true)
        {
            SetupButtons = SetupButtonType.NoButtons;
        }
        #endregion

        #region Static interface
        /// <summary>
        /// A new SetupPageInfo is built on each read. It pairs the localized page title, the SVG
        /// icon and the localized category name with OnSetupAvailabilityChanged_ as the
        /// availability callback.
        /// </summary>
        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<CameraCompressionSettings>(
                    EagleClr.Localization.GetString("ImageQualitySetupPageText"),
                    ResourceLoader.GetSvgSource("SvgIconsSetupCompression"),
                    EagleClr.Localization.GetString("SetupCategoryDeviceImages"),
                    OnSetupAvailabilityChanged_);
            }
        }

        /// <summary>
        /// Decides whether the page is listed for a gid. It requires a non-root device, the
        /// compression-configuration privilege, and at least one codec capability.
        /// </summary>
        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            // Any device
            if (info.gid.Type != GidType.Device)
                return false;

            // Except root
            DeviceGid rootGid = info.gid as DeviceGid;
            // The as cast yields null for a gid typed as a device that is not a DeviceGid, so that
            // case is hidden exactly like the root device.
            if (rootGid == null || rootGid.IsRoot)
                return false;

            // And we require permission to view.
            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.CameraCompressionConfiguration, rootGid))
                return false;

            // First before showing this page, check whether this camera node supports any of the
            // compression caps known to GUI. If not, the page will be hidden.
            IEntityInfoCamera entity = GuiManager.Instance.SystemCatalog.GetEntity(rootGid) as IEntityInfoCamera;
            // Entity data wins. The root branch is used only when there is no camera entity or it
            // carries no SetupInfo, the same choice OnSelectObject_ makes when it stores
            // m_setupInfo. Example: an entity whose CompressionCaps has no codec flag but whose
            // H264Caps is non-zero still gets the page listed.
            if (entity != null && entity.SetupInfo != null)
            {
                // Use the entity capabilities
                // The page is hidden only when no codec flag is set and every per-codec caps mask
                // is zero. A single non-zero mask is enough to show it.
                if (!entity.SetupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.Jpeg2k) &&
                    !entity.SetupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.Jpeg) &&
                    !entity.SetupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.Mpeg4) &&
                    !entity.SetupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.H264) &&
                    !entity.SetupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.H265) &&
                    entity.SetupInfo.MjpegCaps == 0 &&
                    entity.SetupInfo.Jpeg2kCaps == 0 &&
                    entity.SetupInfo.Mpeg4Caps == 0 &&
                    entity.SetupInfo.H264Caps == 0 &&
                    entity.SetupInfo.H265Caps == 0)
                    return false;
            }
            else
            {
                // Fall back to DEPRECATED! root device capabilities
                IRootInfo root = GuiManager.Instance.SystemCatalog.GetRoot(rootGid);
                // Without root setup info the page is hidden.
                if (root == null || root.SetupInfo == null)
                    return false;
                // Same ten-part test as the entity branch, applied to the root device's setup
                // info.
                if (!root.SetupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.Jpeg2k) &&
                    !root.SetupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.Jpeg) &&
                    !root.SetupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.Mpeg4) &&
                    !root.SetupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.H264) &&
                    !root.SetupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.H265) &&
                    root.SetupInfo.MjpegCaps == 0 &&
                    root.SetupInfo.Jpeg2kCaps == 0 &&
                    root.SetupInfo.Mpeg4Caps == 0 &&
                    root.SetupInfo.H264Caps == 0 &&
                    root.SetupInfo.H265Caps == 0)
                    return false;
            }

            // Reached only when the gid is a non-root device, the privilege is granted and at
            // least one capability test above passed.
            return true;
        }

        #endregion

        #region SetupPage overrides

        /// <summary>
        /// Runs when the selected object changes; selections that are not devices close the view.
        /// The order matters. m_setupInfo must be set before SetCompressionCaps_ runs, and the
        /// codec map must be filled before the custom recording profile check and before
        /// UpdateAllValues_ reads m_compressionType. When neither entity nor root has setup info,
        /// the method returns before any event subscription or directory attach.
        /// </summary>
        protected override void OnSelectObject_()
        {
            if (SelectedObject.Type != GidType.Device)
            {
                CloseView_();
                return;
            }

            DeviceGid deviceGid = SelectedObject as DeviceGid;
            if (deviceGid == null)
                return;

            // Device is a dependency property, so anything bound to it sees the new gid before the
            // capability data is loaded.
            Device = deviceGid;

            // Update the SetupInfo according to whether capabilities are from entity or root nodes
            IEntityInfoCamera entity = GuiManager.Instance.SystemCatalog.GetEntity(deviceGid) as IEntityInfoCamera;
            // Stored so the two catalog handlers know which source to follow: OnEntityInfoChanged_
            // acts only when this is true, and OnRootInfoChanged_ only when it is false.
            m_usingEntityCaps = entity != null && entity.SetupInfo != null;
            if (m_usingEntityCaps)
            {
                m_setupInfo = entity.SetupInfo;
            }
            else
            {
                IRootInfo root = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
                if (root == null || root.SetupInfo == null)
                    return;
                m_setupInfo = root.SetupInfo;
            }          

            SetStreamModes_();
            // Must run before any UpdateAllValues_ call, because UpdateEditableValues_ reads
            // m_isMultiHead to decide IsStreamModeEnabled.
            SetIsMultiHeadCamera_(deviceGid);
            SetCompressionCaps_();

            // Trigger CanConfigureCompressionType check
            RaisePropertyChanged_(() => CanConfigureCompressionType);

            // Set the default compression format so the status and allowed values are updated
            // and avoids null reference exceptions
            if (m_compressionTypes.Count == 1)
                m_compressionType = m_compressionTypes[0];

            // Need to listen for changes to entity info as caps can change
            // due to analytics, e.g. Hdsm20 only allowed in certain scenarios
            ((GuiManager)GuiManager.Instance).SystemCatalog.EntityInfoChanged[deviceGid] += OnEntityInfoChanged_;

            // ...and for root info changes as compression caps can also include 
            // capabilities introduced in a specific server software release
            ((GuiManager)GuiManager.Instance).SystemCatalog.RootInfoChanged[deviceGid.ToRootDeviceGid] += OnRootInfoChanged_;

            // Attach to the camera directory
            string deviceDirectoryPath = "Setup/Devices/" + deviceGid.DeviceIdString;
            // These four converters are kept in locals so their value-changed events can be hooked
            // before they are attached. The other converters are created inline and get no handler
            // on this page.
            BoolDirectoryDependencyProperty cbrVbrProperty = new BoolDirectoryDependencyProperty();
            BoolDirectoryDependencyProperty enableShowSmartEncodingProperty = new BoolDirectoryDependencyProperty();
            BoolDirectoryDependencyProperty enableMultiStreamingProperty = new BoolDirectoryDependencyProperty();
            LocalizedStringEnumOptionsDependencyProperty bandwidthReductionProperty = new LocalizedStringEnumOptionsDependencyProperty();

            // Each handler stores the new value in a field read by GenerateCompressionValue_ or
            // UpdateEditableValues_ and then recomputes everything. For example, EnConstBitrate
            // turning true sets m_isCbr, which selects the CBR branch for formats that support
            // both modes.
            cbrVbrProperty.ValAttribute.ValueChanged += OnCbrVbrChanged_;
            enableShowSmartEncodingProperty.ValAttribute.ValueChanged += OnEnableSmartEncodingChanged_;
            enableMultiStreamingProperty.ValAttribute.ValueChanged += OnEnableMultiStreamChanged_;
            bandwidthReductionProperty.ValAttribute.ValueChanged += OnBandwidthReductionChanged_;

            // Attach special directories
            AttachToDirectory_(out m_iotaHdsm20EnableProxy, deviceDirectoryPath + "/Compression/Hdsm20Enable");
            m_iotaHdsm20EnableProxy.AttributeChanged += OnStreamModeChanged_;

            AttachToDirectory_(out m_iotaCompressionTypeProxy, deviceDirectoryPath + "/Compression/CompressionType");
            m_iotaCompressionTypeProxy.AttributeChanged += OnCompressionTypeChanged_;

            // Attach general directories
            AttachToDirectory_(deviceDirectoryPath + "/Compression/RequestedFrameRate", "FrameRate", new FloatDoubleDirectoryDependencyProperty());
            // ImageQualityDependencyProperty's Register also creates a list property named after
            // the given name plus Options, so ImageQuality here also yields ImageQualityOptions,
            // and BackgroundImageQuality below yields BackgroundImageQualityOptions.
            AttachToDirectory_(deviceDirectoryPath + "/Compression/ImageQuality", "ImageQuality", new ImageQualityDependencyProperty());
            AttachToDirectory_(deviceDirectoryPath + "/Compression/EnConstBitrate", "CbrVbr", cbrVbrProperty);
            AttachToDirectory_(deviceDirectoryPath + "/Compression/EnMultiStreaming", "MultiStreaming", enableMultiStreamingProperty);
            AttachToDirectory_(deviceDirectoryPath + "/Compression/EnBothFields", "2Cif4Cif", new BoolDirectoryDependencyProperty());
            AttachToDirectory_(deviceDirectoryPath + "/Compression/Resolution", "Resolution", new StringEnumOptionsDependencyProperty());
            AttachToDirectory_(deviceDirectoryPath + "/Compression/ConstBitrate", "ConstBitRate", new UInt32DirectoryDependencyProperty());
            AttachToDirectory_(deviceDirectoryPath + "/Compression/MaxBitrate", "MaxBitRate", new UInt32DirectoryDependencyProperty());
            AttachToDirectory_(deviceDirectoryPath + "/Compression/BitratePriority", "BitRatePriority", new StringDirectoryDependencyProperty());
            AttachToDirectory_(deviceDirectoryPath + "/Compression/KeyFrameInterval", "KeyFrameIntervalTime", new UInt32DirectoryDependencyProperty());
            AttachToDirectory_(deviceDirectoryPath + "/Compression/KeyFrameIntervalFrames", "KeyFrameIntervalFrames", new UInt32DirectoryDependencyProperty());
            AttachToDirectory_(deviceDirectoryPath + "/Compression/PostMotionMinDelayISM", "PostMotionMinDelayISM", new UInt32DirectoryDependencyProperty());

            // Idle scene mode
            AttachToDirectory_(deviceDirectoryPath + "/Compression/EnableISM", "EnableSmartEncoding", enableShowSmartEncodingProperty);
            AttachToDirectory_(deviceDirectoryPath + "/Compression/RequestedFrameRateISM", "RequestedFrameRateISM", new FloatDoubleDirectoryDependencyProperty());
            AttachToDirectory_(deviceDirectoryPath + "/Compression/ImageQualityISM", "ImageQualityISM", new ImageQualityDependencyProperty());
            AttachToDirectory_(deviceDirectoryPath + "/Compression/KeyFrameIntervalFramesISM", "KeyFrameIntervalFramesISM", new UInt32DirectoryDependencyProperty());
            AttachToDirectory_(deviceDirectoryPath + "/Compression/MaxBitrateISM", "MaxBitrateISM", new UInt32DirectoryDependencyProperty());
            
            // Hdsm Smart Motion
            AttachToDirectory_(deviceDirectoryPath + "/Compression/BgImageQualitySmartCodec", "BackgroundImageQuality", new ImageQualityDependencyProperty());
            AttachToDirectory_(deviceDirectoryPath + "/Compression/BandwidthReductionSmartCodec", "BandwidthReduction", bandwidthReductionProperty);

            // Recording profiles
            AttachToDirectory_(deviceDirectoryPath + "/Compression/RecordingProfileMode", "RecordingProfile", new LocalizedStringEnumOptionsDependencyProperty());

            // Custom Recording Profiles
            if (m_compressionTypes
                .Any(c => c.Caps.HasFlag(SetupImageFormatCaps.SmartGovernor)) ||
                m_compressionTypes
                    .Any(c => c.Caps.HasFlag(SetupImageFormatCaps.HdsmTiling)))
            {
                AttachToDirectory_(deviceDirectoryPath + "/Compression/CustomRecordingProfileRequestedFrameRate", "RecordingProfileFrameRate", new FloatDoubleDirectoryDependencyProperty());
                AttachToDirectory_(deviceDirectoryPath + "/Compression/CustomRecordingProfileImageQuality", "RecordingProfileImageQuality", new ImageQualityDependencyProperty());
                AttachToDirectory_(deviceDirectoryPath + "/Compression/CustomRecordingProfileMaxBitrate", "RecordingProfileMaxBitRate", new UInt32DirectoryDependencyProperty());
                AttachToDirectory_(deviceDirectoryPath + "/Compression/CustomRecordingProfileKeyFrameIntervalFrames", "RecordingProfileKeyFrameIntervalFrames", new UInt32DirectoryDependencyProperty());
                AttachToDirectory_(deviceDirectoryPath + "/Compression/CustomRecordingProfileResolution", "RecordingProfileResolution", new StringEnumOptionsDependencyProperty());
            }

            // Recomputes the bound properties once, after every entry is attached, and only then
            // opens the page's view.
            UpdateAllValues_();
            OpenView_();

            // Open the read stats directory seen in the data rate bar
            string baseDataRateDir = deviceDirectoryPath + "/Bandwidth";
            string primaryDataRateDir = baseDataRateDir + "/PrimaryAverageBitrate_kbps";
            string secondaryDataRateDir = baseDataRateDir + "/SecondaryAverageBitrate_kbps";

            // The bandwidth entries are read through a separate view on the device's server gid.
            // Both proxies and their handlers are created before Open, so the first values the
            // view delivers reach PrimaryDataRateAttributeChanged_ and
            // SecondaryDataRateAttributeChanged_.
            m_directoryReadViewVC = new DirectoryViewVC(((DeviceGid)deviceGid).ToServerGid);
            List<string> dataRateDirectories = new List<string>()
            {
                primaryDataRateDir,
                secondaryDataRateDir
            };

            m_primaryDataRateIotaParamProxy = new IotaParameterProxy(m_directoryReadViewVC, primaryDataRateDir, false);
            m_primaryDataRateIotaParamProxy.AttributeChanged += PrimaryDataRateAttributeChanged_;

            m_secondaryDataRateIotaParamProxy = new IotaParameterProxy(m_directoryReadViewVC, secondaryDataRateDir, false);
            m_secondaryDataRateIotaParamProxy.AttributeChanged += SecondaryDataRateAttributeChanged_;

            // The reference count raised here is matched by DecreaseRefCount in Dispose, after
            // Close.
            m_directoryReadViewVC.IncreaseRefCount();
            m_directoryReadViewVC.ViewOpenResult += OnDirectoryOpened_;
            m_directoryReadViewVC.Open(ViewType.Read, dataRateDirectories);
        }

        /// <summary>
        /// Adds one map entry for each codec flag set in CompressionCaps, keyed by a fixed string
        /// and carrying that codec's own caps mask; the Jpeg entry takes MjpegCaps. Only the flag
        /// decides whether an entry is added. Because entries are set through the indexer, a second
        /// call overwrites keys instead of duplicating them. Example: CompressionCaps with Jpeg and
        /// H264 gives two entries, which makes CanConfigureCompressionType true.
        /// </summary>
        private void SetCompressionCaps_()
        {
            // Calculate the list of available compression formats from the capabilities
            if (m_setupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.Jpeg2k))
                m_compressionTypes["JPEG2000"] = new CompressionTypeTuple(
                    "JPEG2000",
                    "ImageQualityCompressionTypeJpeg2k",
                    m_setupInfo.Jpeg2kCaps);

            if (m_setupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.Jpeg))
                m_compressionTypes["Jpeg"] = new CompressionTypeTuple(
                    "Jpeg",
                    "ImageQualityCompressionTypeJpeg",
                    m_setupInfo.MjpegCaps);

            if (m_setupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.Mpeg4))
                m_compressionTypes["Mpeg4"] = new CompressionTypeTuple(
                    "Mpeg4",
                    "ImageQualityCompressionTypeMpeg4",
                    m_setupInfo.Mpeg4Caps);

            if (m_setupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.H264))
                m_compressionTypes["H264"] = new CompressionTypeTuple(
                    "H264",
                    "ImageQualityCompressionTypeH264",
                    m_setupInfo.H264Caps);

            if (m_setupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.H265))
                m_compressionTypes["H265"] = new CompressionTypeTuple(
                    "H265",
                    "ImageQualityCompressionTypeH265",
                    m_setupInfo.H265Caps);
        }

        /// <summary>
        /// The two keys must be the k_ constants, because Hdsm20EnableToStreamMode_ and
        /// StreamModeToHdsm20Enable_ look modes up and compare them by those same strings.
        /// </summary>
        private void SetStreamModes_()
        {
            m_streamModes[k_singleStreamModeKey] = new StreamModePair(k_singleStreamModeKey, "ImageQualityStreamModeSingleMode");
            m_streamModes[k_dualStreamModeKey] = new StreamModePair(k_dualStreamModeKey, "ImageQualityStreamModeDualMode");
        }

        private void UpdateCompressionCaps_()
        {
            string compressionKey = m_compressionType.Key;
            // The map is cleared and filled again. Keeping the old key and reassigning it
            // re-reads that key's Caps from the new setup info, for example 'H264' picks up new
            // H264Caps. A format that was removed no longer appears in the map.
            m_compressionTypes.Clear();
            SetCompressionCaps_();

            // Going through the property setter, not the field, means UpdateAllValues_ runs and
            // CompressionType change is raised when the old key is still offered.
            CompressionType = compressionKey;
        }

        /// <summary>
        /// IsDataRateAvailable starts false and becomes true only for Error.Success; any other
        /// result leaves the data rate bar disabled.
        /// </summary>
        private void OnDirectoryOpened_(object obj, Error error)
        {
            // Enable data rate bar if the view is opened successfully
            IsDataRateAvailable = (error == Error.Success);
        }

        /// <summary>
        /// Only the val attribute carrying a 32-bit unsigned value is used; other attributes or
        /// value types are ignored and TotalDataRate keeps its previous sum.
        /// </summary>
        private void PrimaryDataRateAttributeChanged_(string pKey, Iota pNewValue)
        {
            if (pKey == "val" && pNewValue is IotaU32)
            {
                IotaU32 val = pNewValue as IotaU32;
                OnPrimaryDataRateChanged_(val.Value);
            }
        }

        /// <summary>
        /// Same filter as the primary handler, feeding the secondary half of TotalDataRate.
        /// </summary>
        private void SecondaryDataRateAttributeChanged_(string pKey, Iota pNewValue)
        {
            if (pKey == "val" && pNewValue is IotaU32)
            {
                IotaU32 val = pNewValue as IotaU32;
                OnSecondaryDataRateChanged_(val.Value);
            }
        }

        /// <summary>
        /// m_isCbr matters only for formats that report both ConstBitRate and ConstKeyFrames;
        /// GenerateCompressionValue_ then shows only the current mode's options.
        /// </summary>
        private void OnCbrVbrChanged_(Boolean cbr)
        {
            m_isCbr = cbr;
            UpdateAllValues_();
        }

        /// <summary>
        /// On val, the iota is cached so the CompressionType setter can write back later. The
        /// property is set only when the text differs, and the setter writes the iota only when it
        /// differs, so a change coming from the directory does not bounce back. Any def
        /// notification clears the proxy's default value.
        /// </summary>
        private void OnCompressionTypeChanged_(string key, Iota newValue)
        {
            if (key == "val")
            {
                m_iotaCompressionType = m_iotaCompressionTypeProxy.Value as IotaString;
                if (CompressionType != m_iotaCompressionType.Value)
                    CompressionType = m_iotaCompressionType.Value;
            }
            else if (key == "def" && m_iotaCompressionTypeProxy != null)
            {
                m_iotaCompressionTypeProxy.DefaultValue = null;
            }
        }

        /// <summary>
        /// Example: Hdsm20Enable true selects SingleMode and false selects DualMode. The values are
        /// recomputed and StreamMode is raised after every notification, including def, so the
        /// selector redraws even when nothing changed.
        /// </summary>
        private void OnStreamModeChanged_(string key, Iota newValue)
        {
            if(key == "val")
            {
                m_iotaHdsm20Enable = m_iotaHdsm20EnableProxy.Value as IotaBool;
                string expectedStreamMode = Hdsm20EnableToStreamMode_(m_iotaHdsm20Enable.Value);
                m_streamModes.TryGetValue(expectedStreamMode, out m_streamMode);
            }
            else if (key == "def" && m_iotaHdsm20EnableProxy != null)
            {
                m_iotaHdsm20EnableProxy.DefaultValue = null;
            }

            UpdateAllValues_();
            RaisePropertyChanged_(() => StreamMode);
        }

        /// <summary>
        /// The entry value both opens the idle scene section and gates IsSmartEncodingExpandable in
        /// UpdateEditableValues_.
        /// </summary>
        private void OnEnableSmartEncodingChanged_(bool bEnSmartEncoding)
        {
            IsSmartEncodingExpanded = bEnSmartEncoding;
            m_enSmartEncoding = bEnSmartEncoding;
            UpdateAllValues_();
        }

        /// <summary>
        /// The entry value opens the secondary stream section, gates IsSecondaryStreamExpandable
        /// and, in UpdateStatusValues_, decides whether more than the primary stream is recorded.
        /// </summary>
        private void OnEnableMultiStreamChanged_(bool bEnMultiStream)
        {
            IsSecondaryStreamExpanded = bEnMultiStream;
            m_enMultiStream = bEnMultiStream;
            UpdateAllValues_();
        }

        /// <summary>
        /// Only the field is stored; TotalDataRate adds both fields each time it is read, so
        /// raising it is enough.
        /// </summary>
        private void OnPrimaryDataRateChanged_(uint dataRate)
        {
            m_primaryDataRate = dataRate;
            RaisePropertyChanged_(() => TotalDataRate);
        }

        private void OnSecondaryDataRateChanged_(uint dataRate)
        {
            m_secondaryDataRate = dataRate;
            RaisePropertyChanged_(() => TotalDataRate);
        }

        /// <summary>
        /// Stores the chosen option's value as text and recomputes the bound values.
        /// </summary>
        private void OnBandwidthReductionChanged_(EnumOption obj)
        {
            m_hdsmSmartBandwidthReduction = obj.Value.ToString();
            UpdateAllValues_();
        }

        /// <summary>
        /// Ignored while capabilities come from the root device. The refresh goes through
        /// UpdateCompressionCaps_, whose CompressionType assignment runs UpdateAllValues_ when the
        /// current codec is still offered. An entity without setup info changes nothing.
        /// </summary>
        private void OnEntityInfoChanged_(GuiClr.App.IEntityInfo entityInfo)
        {
            // Check we care about updates here
            if (!m_usingEntityCaps)
                return;

            // Getting latest entity setup info
            IEntityInfoCamera entity = entityInfo as IEntityInfoCamera;
            if (entity != null && entity.SetupInfo != null)
            {
                m_setupInfo = entity.SetupInfo;
                UpdateCompressionCaps_();
                return;
            }
        }

        /// <summary>
        /// Mirrors the entity handler for pages that read root capabilities. It also calls
        /// UpdateAllValues_ directly, so the bound values are recomputed even when the
        /// CompressionType assignment inside UpdateCompressionCaps_ finds no matching key.
        /// </summary>
        private void OnRootInfoChanged_(IRootInfo rootInfo)
        {
            // Check we care about updates here
            if (m_usingEntityCaps)
                return;

            // Just get the latest device caps
            if (rootInfo != null && rootInfo.SetupInfo != null)
                m_setupInfo = rootInfo.SetupInfo;
            else
                return;
            // Update UI
            UpdateCompressionCaps_();
            UpdateAllValues_();
        }

        /// <summary>
        /// Allowed values go first because UpdateEditableValues_ reads AllowedPrimaryStreamValues
        /// for the smart encoding and stream mode switches.
        /// </summary>
        private void UpdateAllValues_()
        {
            UpdateAllowedValues_();
            UpdateEditableValues_();
            UpdateStatusValues_();
        }

        /// <summary>
        /// Primary options come from the selected codec's caps, and secondary options come from
        /// StreamRecordingCaps, taken as zero when there is no setup info. IsFrameRateFractional is
        /// raised here because it also derives from m_compressionType.
        /// </summary>
        private void UpdateAllowedValues_()
        {
            SetupImageFormatCaps captureStreamingCaps = m_setupInfo != null ? m_setupInfo.StreamRecordingCaps : 0;

            // Allowed values
            AllowedPrimaryStreamValues = GenerateCompressionValue_(m_compressionType.Caps);
            AllowedSecondaryStreamValues = GenerateCompressionValue_(captureStreamingCaps);

            RaisePropertyChanged_(() => IsFrameRateFractional);
            RaisePropertyChanged_(() => AllowedPrimaryStreamValues);
            RaisePropertyChanged_(() => AllowedSecondaryStreamValues);
        }

        /// <summary>
        /// Returns without touching anything until a device and setup info are present, so earlier
        /// values stay. Secondary editable options come from ProfileRecordingCaps. Example:
        /// ProfileRecordingCaps holding only MultiStreaming gives a non-zero set, so the secondary
        /// section becomes expandable once m_enMultiStream is true.
        /// </summary>
        private void UpdateEditableValues_()
        {
            if (Device == null)
                return;

            if (m_setupInfo == null)
                return;

            SetupImageFormatCaps profileRecordingCaps = m_setupInfo != null ? m_setupInfo.ProfileRecordingCaps : 0;
            EditableSecondaryStreamValues = GenerateCompressionValue_(profileRecordingCaps);

            IsSecondaryStreamExpandable = IsConfigurationSupported_(EditableSecondaryStreamValues) && m_enMultiStream;
            IsSmartEncodingExpandable = AllowedPrimaryStreamValues.HasFlag(CompressionValue.IdleSceneMode) && m_enSmartEncoding;
            // The stream mode choice needs Hdsm10 in the primary options and is disabled on
            // multi-head cameras.
            IsStreamModeEnabled = AllowedPrimaryStreamValues.HasFlag(CompressionValue.Hdsm10) && !m_isMultiHead;
        }

        /// <summary>
        /// Example: with multi-streaming on, MultiStreamingPrimary in CompressionCaps gives
        /// Secondary, and MultiStreamingSecondary gives Primary. The first flag is tested first, so
        /// it wins when both are set. With neither flag both tiers are recorded. With
        /// multi-streaming off or no setup info the result is Primary.
        /// </summary>
        private void UpdateStatusValues_()
        {
            StreamingTiers recordedStreams = StreamingTiers.Primary;
            if (m_setupInfo != null && m_enMultiStream)
            {
                if (m_setupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.MultiStreamingPrimary))
                    recordedStreams = StreamingTiers.Secondary;
                else if (m_setupInfo.CompressionCaps.HasFlag(SetupCompressionCaps.MultiStreamingSecondary))
                    recordedStreams = StreamingTiers.Primary;
                else
                    recordedStreams = StreamingTiers.Primary | StreamingTiers.Secondary;
            }
            RecordedStreams = recordedStreams;
        }

        /// <summary>
        /// Any set bit counts as supported; zero means the section has nothing to configure.
        /// </summary>
        private bool IsConfigurationSupported_(CompressionValue caps)
        {
            return caps > 0;
        }

        /// <summary>
        /// Translates a format caps mask into the CompressionValue bits the view shows. When a
        /// format has both ConstBitRate and ConstKeyFrames, CbrVbr is added and only the current
        /// mode's variants count. With only one of them, that mode is used whatever m_isCbr says.
        /// Example: ConstBitRate, ConstKeyFrames, BitrateMaxCbr and VbrQuality give CbrVbr and
        /// MaxBitRate when m_isCbr is true, and CbrVbr and ImageQuality when it is false.
        /// </summary>
        private CompressionValue GenerateCompressionValue_(SetupImageFormatCaps caps)
        {
            CompressionValue compressionValue = 0;

            bool bShowCbr = caps.HasFlag(SetupImageFormatCaps.ConstBitRate);
            bool bShowVbr = caps.HasFlag(SetupImageFormatCaps.ConstKeyFrames);

            if (bShowCbr && bShowVbr)
            {
                compressionValue |= CompressionValue.CbrVbr;
                bShowCbr = m_isCbr;
                bShowVbr = !m_isCbr;
            }

            if (caps.HasFlag(SetupImageFormatCaps.TwoByTwo))
            {
                compressionValue |= CompressionValue.Resolution2Cif4Cif;
            }

            if (caps.HasFlag(SetupImageFormatCaps.ResolutionDevice))
            {
                compressionValue |= CompressionValue.Resolution;
            }

            if (caps.HasFlag(SetupImageFormatCaps.MultiStreaming))
            {
                compressionValue |= CompressionValue.MultiStreaming;
            }

            if ((bShowCbr && caps.HasFlag(SetupImageFormatCaps.CbrQualityFps)) ||
                (bShowVbr && caps.HasFlag(SetupImageFormatCaps.VbrQualityFps)))
            {
                compressionValue |= CompressionValue.ImageRate;
            }

            if ((bShowCbr && caps.HasFlag(SetupImageFormatCaps.CbrQuality)) ||
                (bShowVbr && caps.HasFlag(SetupImageFormatCaps.VbrQuality)))
            {
                compressionValue |= CompressionValue.ImageQuality;
            }

            if ((bShowCbr && caps.HasFlag(SetupImageFormatCaps.BitrateConstCbr)) ||
                (bShowVbr && caps.HasFlag(SetupImageFormatCaps.BitrateConstVbr)))
            {
                compressionValue |= CompressionValue.ConstBitRate;
            }

            if ((bShowCbr && caps.HasFlag(SetupImageFormatCaps.BitrateMaxCbr)) ||
                (bShowVbr && caps.HasFlag(SetupImageFormatCaps.BitrateMaxVbr)))
            {
                compressionValue |= CompressionValue.MaxBitRate;
            }

            if ((bShowCbr && caps.HasFlag(SetupImageFormatCaps.BitratePriorityCbr)) ||
                (bShowVbr && caps.HasFlag(SetupImageFormatCaps.BitratePriorityVbr)))
            {
                compressionValue |= CompressionValue.BitRatePriority;
            }

            if ((bShowCbr && caps.HasFlag(SetupImageFormatCaps.KeyframeIntervalTimeCbr)) ||
                (bShowVbr && caps.HasFlag(SetupImageFormatCaps.KeyframeIntervalTimeVbr)))
            {
                compressionValue |= CompressionValue.KeyFrameIntervalTime;
            }

            if ((bShowCbr && caps.HasFlag(SetupImageFormatCaps.KeyframeIntervalFrameCbr)) ||
                (bShowVbr && caps.HasFlag(SetupImageFormatCaps.KeyframeIntervalFrameVbr)))
            {
                compressionValue |= CompressionValue.KeyFrameIntervalFrames;
            }

            // From here on the flags map one to one, or one to two, and do not depend on the CBR
            // or VBR choice.
            if (caps.HasFlag(SetupImageFormatCaps.ImageFormatInSmartEncodingIdleSceneMode))
            {
                compressionValue |= CompressionValue.IdleSceneMode;
            }

            if (caps.HasFlag(SetupImageFormatCaps.PostMotionMinDelaySCM))
            {
                compressionValue |= CompressionValue.IdleSceneModePostMotionDelay;
            }

            if (caps.HasFlag(SetupImageFormatCaps.ImageRateSCM))
            {
                compressionValue |= CompressionValue.IdleSceneModeImageRate;
            }

            if (caps.HasFlag(SetupImageFormatCaps.ImageQualitySCM))
            {
                compressionValue |= CompressionValue.IdleSceneModeImageQuality;
            }

            if (caps.HasFlag(SetupImageFormatCaps.BitrateMaxSCM))
            {
                compressionValue |= CompressionValue.IdleSceneModeMaxBitRate;
            }

            if (caps.HasFlag(SetupImageFormatCaps.KeyframeIntervalFrameSCM))
            {
                compressionValue |= CompressionValue.IdleSceneModeKeyFrameIntervalFrames;
            }

            if (caps.HasFlag(SetupImageFormatCaps.SmartGovernor))
            {
                compressionValue |= CompressionValue.RecordingProfiles;
            }

            // Each HDSM smart cap switches on two view sections at once, the mode itself and its
            // extra setting.
            if (caps.HasFlag(SetupImageFormatCaps.HdsmSmartMotion))
            {
                compressionValue |= CompressionValue.HdsmSmartMotion | CompressionValue.HdsmSmartBackgroundImageQuality;
            }

            if (caps.HasFlag(SetupImageFormatCaps.HdsmSmart))
            {
                compressionValue |= CompressionValue.HdsmSmart | CompressionValue.HdsmSmartBandwidthReduction;
            }

            if (caps.HasFlag(SetupImageFormatCaps.Hdsm1))
            {
                compressionValue |= CompressionValue.Hdsm10;
            }

            if (caps.HasFlag(SetupImageFormatCaps.HdsmTiling))
            {
                compressionValue |= CompressionValue.HdsmTiling;
            }

            return compressionValue;
        }

        #endregion

        #region Dependency properties

        /// <summary>
        /// The names registered here match the wrapper properties below; AllowedValuesProperty is
        /// registered as AllowedPrimaryStreamValues. The option sets start empty and
        /// RecordedStreams starts as Primary.
        /// </summary>
        public static readonly DependencyProperty DeviceProperty = DependencyProperty.Register("Device", typeof(DeviceGid), typeof(CameraCompressionSettings), new UIPropertyMetadata(null));
        public static readonly DependencyProperty AllowedValuesProperty = DependencyProperty.Register("AllowedPrimaryStreamValues", typeof(CompressionValue), typeof(CameraCompressionSettings), new UIPropertyMetadata((CompressionValue)0));
        public static readonly DependencyProperty AllowedSecondaryStreamValuesProperty = DependencyProperty.Register("AllowedSecondaryStreamValues", typeof(CompressionValue), typeof(CameraCompressionSettings), new UIPropertyMetadata((CompressionValue)0));
        public static readonly DependencyProperty EditableValuesProperty = DependencyProperty.Register("EditableSecondaryStreamValues", typeof(CompressionValue), typeof(CameraCompressionSettings), new UIPropertyMetadata((CompressionValue)0));
        public static readonly DependencyProperty RecordedStreamsProperty = DependencyProperty.Register("RecordedStreams", typeof(StreamingTiers), typeof(CameraCompressionSettings), new UIPropertyMetadata(StreamingTiers.Primary));

        #endregion

        #region Public properties

        /// <summary>
        /// Exposes the codec map for the view's selector; the CompressionType property works on the
        /// map's keys.
        /// </summary>
        public IEnumerable CompressionTypes
        {
            get { return m_compressionTypes; }
        }

        /// <summary>
        /// Exposes the two stream modes for the view's selector; the StreamMode property works on
        /// their keys.
        /// </summary>
        public IEnumerable StreamModes
        {
            get { return m_streamModes; }
        }

        public DeviceGid Device
        {
            get { return (DeviceGid)GetValue(DeviceProperty); }
            set { SetValue(DeviceProperty, value); }
        }

        public CompressionValue AllowedPrimaryStreamValues
        {
            get { return (CompressionValue)GetValue(AllowedValuesProperty); }
            set { SetValue(AllowedValuesProperty, value); }
        }

        public CompressionValue AllowedSecondaryStreamValues
        {
            get { return (CompressionValue)GetValue(AllowedSecondaryStreamValuesProperty); }
            set { SetValue(AllowedSecondaryStreamValuesProperty, value); }
        }

        public StreamingTiers RecordedStreams
        {
            get { return (StreamingTiers)GetValue(RecordedStreamsProperty); }
            set { SetValue(RecordedStreamsProperty, value); }
        }

        public CompressionValue EditableSecondaryStreamValues
        {
            get { return (CompressionValue)GetValue(EditableValuesProperty); }
            set { SetValue(EditableValuesProperty, value); }
        }

        /// <summary>
        /// True only with two or more codecs. OnRestoreDefaults_ also uses it to decide whether to
        /// reselect a default codec.
        /// </summary>
        public bool CanConfigureCompressionType
        {
            get { return m_compressionTypes.Count > 1; }
        }

        /// <summary>
        /// False before a codec is chosen, because the default tuple carries zero caps.
        /// </summary>
        public bool IsFrameRateFractional
        {
            get { return m_compressionType.Caps.HasFlag(SetupImageFormatCaps.FractionalFrameRate); }
        }

        private bool m_isSmartEncodingExpandable;
        public bool IsSmartEncodingExpandable
        {
            get { return m_isSmartEncodingExpandable; }
            set { SetValue_(ref m_isSmartEncodingExpandable, value, () => IsSmartEncodingExpandable); }
        }

        private bool? m_isSmartEncodingExpanded;
        public bool? IsSmartEncodingExpanded
        {
            get { return m_isSmartEncodingExpanded; }
            set { SetValue_(ref m_isSmartEncodingExpanded, value, () => IsSmartEncodingExpanded); }
        }

        private bool? m_isSecondaryStreamExpanded;
        public bool? IsSecondaryStreamExpanded
        {
            get { return m_isSecondaryStreamExpanded; }
            set { SetValue_(ref m_isSecondaryStreamExpanded, value, () => IsSecondaryStreamExpanded); }
        }

        private bool m_isSecondaryStreamExpandable;
        public bool IsSecondaryStreamExpandable
        {
            get { return m_isSecondaryStreamExpandable; }
            set { SetValue_(ref m_isSecondaryStreamExpandable, value, () => IsSecondaryStreamExpandable); }
        }

        /// <summary>
        /// Both rates come from entries whose paths end in _kbps and are summed as read.
        /// </summary>
        private uint m_primaryDataRate;
        private uint m_secondaryDataRate;
        public uint TotalDataRate
        {
            get
            {
                return m_primaryDataRate + m_secondaryDataRate;
            }
        }

        private bool m_isDataRateAvailable = false;
        public bool IsDataRateAvailable
        {
            get { return m_isDataRateAvailable; }
            set { SetValue_(ref m_isDataRateAvailable, value, () => IsDataRateAvailable); }
        }

        /// <summary>
        /// Reads and writes keys of the codec map. A null or unknown key causes no refresh and no
        /// notification. m_iotaCompressionType stays null until the first val notification, so a
        /// selection made before then is not written to the directory. Writing the directory means
        /// updating the cached iota and assigning it back to the proxy's Value.
        /// </summary>
        public string CompressionType
        {
            get { return m_compressionType.Key; }
            set
            {
                if (value != null && m_compressionTypes.TryGetValue(value, out m_compressionType))
                {
                    UpdateAllValues_();

                    if (m_iotaCompressionType != null && m_iotaCompressionType.Value != m_compressionType.Key)
                    {
                        m_iotaCompressionType.Value = m_compressionType.Key;
                        m_iotaCompressionTypeProxy.Value = m_iotaCompressionType;
                    }

                    RaisePropertyChanged_(() => CompressionType);
                }
            }
        }

        /// <summary>
        /// Same pattern as CompressionType, with SingleMode written as Hdsm20Enable true and
        /// DualMode as false; nothing is written before the first val notification has cached the
        /// iota.
        /// </summary>
        public string StreamMode
        {
            get { return m_streamMode.Key; }
            set
            {
                if(value != null && m_streamModes.TryGetValue(value, out m_streamMode))
                {
                    UpdateAllValues_();

                    // Update the IOTA if it's different from the new value
                    bool expectedHdsm20Enable = StreamModeToHdsm20Enable_(m_streamMode.Key);
                    if (m_iotaHdsm20Enable != null && m_iotaHdsm20Enable.Value != expectedHdsm20Enable)
                    {
                        m_iotaHdsm20Enable.Value = expectedHdsm20Enable;
                        m_iotaHdsm20EnableProxy.Value = m_iotaHdsm20Enable;
                    }

                    RaisePropertyChanged_(() => StreamMode);
                }
            }
        }

        /// <summary>
        /// Raises a change only when the value actually changes. UpdateEditableValues_ sets it on
        /// every recompute.
        /// </summary>
        public bool IsStreamModeEnabled
        {
            get { return m_isStreamModeEnabled; }
            set
            {
                if(m_isStreamModeEnabled != value)
                {
                    m_isStreamModeEnabled = value;
                    RaisePropertyChanged_(() => IsStreamModeEnabled);
                }
            }
        }

        /// <summary>
        /// Codec entry in the map. The label is localized once, at construction. ToString returns
        /// it, and CompareTo orders entries by it with string.Compare.
        /// </summary>
        public struct CompressionTypeTuple : IComparable<CompressionTypeTuple>
        {
            public CompressionTypeTuple(string key, string label, SetupImageFormatCaps caps)
            {
                m_key = key;
                m_label = EagleClr.Localization.GetString(label);
                m_caps = caps;
            }

            private string m_key;
            private string m_label;
            private SetupImageFormatCaps m_caps;

            public string Key
            {
                get { return m_key; }
            }

            public string Label
            {
                get { return m_label; }
            }

            public override string ToString()
            {
                return m_label;
            }

            public SetupImageFormatCaps Caps
            {
                get { return m_caps; }
            }

            public int CompareTo(CompressionTypeTuple other)
            {
                return string.Compare(Label, other.Label);
            }
        }

        /// <summary>
        /// Stream mode entry, built like CompressionTypeTuple but without caps.
        /// </summary>
        public struct StreamModePair : IComparable<StreamModePair>
        {
            public StreamModePair(string key, string label)
            {
                m_key = key;
                m_label = EagleClr.Localization.GetString(label);
            }

            private string m_key;
            private string m_label;

            public string Key
            {
                get { return m_key; }
            }

            public string Label
            {
                get { return m_label; }
            }

            public override string ToString()
            {
                return m_label;
            }

            public int CompareTo(StreamModePair other)
            {
                return string.Compare(Label, other.Label);
            }
        }

        /// <summary>
        /// Integer converter that also publishes a list of labelled quality choices built from the
        /// entry's min, max and default.
        /// </summary>
        public class ImageQualityDependencyProperty : UInt32DirectoryDependencyProperty
        {
            public ImageQualityDependencyProperty() : base()
            {
            }

            public override void Register(IotaParameterProxy iotaProxy, string dependencyPropertyName, DependencyObject dependencyObject)
            {
                base.Register(iotaProxy, dependencyPropertyName, dependencyObject);
                m_dependencyProperty = DynamicDependencyProperty.Get(dependencyPropertyName + "Options", typeof(IEnumerable), dependencyObject.GetType(), true);
            }

            /// <summary>
            /// The list is built only once, and only when min, max and default are all known.
            /// Reversed bounds are swapped and the default is clamped into range. Example: min 1,
            /// max 5, default 3 gives 1 High, 2, 3 Default, 4, 5 Low. Default 9 clamps to 5, which
            /// is still labelled Low because the max check comes first; min equal to max gives one
            /// High item.
            /// </summary>
            protected override void OnEntryReceived_()
            {
                base.OnEntryReceived_();

                // Input validation
                if (!m_min.HasValue || !m_max.HasValue || !m_def.HasValue ||
                    m_items.Count > 0)
                    return;

                uint minValue = Math.Min(m_min.Value, m_max.Value);
                uint maxValue = Math.Max(m_min.Value, m_max.Value);
                uint defaultValue = Math.Min(Math.Max(m_def.Value, minValue), maxValue);

                for (uint i = minValue; i <= maxValue; i++)
                {
                    if (i == minValue)
                    {
                        m_items.Add(new LabelledValueItem(i, (EagleClr.Localization.GetString("ImageQualityHigh") % i)));
                    }
                    else if (i == maxValue)
                    {
                        m_items.Add(new LabelledValueItem(i, (EagleClr.Localization.GetString("ImageQualityLow") % i)));
                    }
                    else if (i == defaultValue)
                    {
                        m_items.Add(new LabelledValueItem(i, (EagleClr.Localization.GetString("ImageQualityDefault") % i)));
                    }
                    else
                    {
                        m_items.Add(new LabelledValueItem(i, i.ToString()));
                    }
                }

                m_dependencyProperty.SetCurrentValue(DependencyObject_, m_items);
            }

            private DynamicDependencyProperty m_dependencyProperty;
            private System.Collections.ObjectModel.ObservableCollection<LabelledValueItem> m_items = new System.Collections.ObjectModel.ObservableCollection<LabelledValueItem>();
        }

        /// <summary>
        /// Each member is a single bit from 0 to 23, so members combine freely and the view tests
        /// them with HasFlag.
        /// </summary>
        [Flags]
        public enum CompressionValue
        {
            CbrVbr = (1 << 0),
            Resolution2Cif4Cif = (1 << 1),
            Resolution = (1 << 2),
            MultiStreaming = (1 << 3),
            ImageRate = (1 << 4),
            ImageQuality = (1 << 5),
            ConstBitRate = (1 << 6),
            MaxBitRate = (1 << 7),
            BitRatePriority = (1 << 8),
            KeyFrameIntervalTime = (1 << 9),
            KeyFrameIntervalFrames = (1 << 10),
            IdleSceneMode = (1 << 11),
            IdleSceneModeImageRate = (1 << 12),
            IdleSceneModeImageQuality = (1 << 13),
            IdleSceneModeMaxBitRate = (1 << 14),
            IdleSceneModeKeyFrameIntervalFrames = (1 << 15),
            IdleSceneModePostMotionDelay = (1 << 16),
            HdsmSmart = (1 << 17),
            HdsmSmartMotion = (1 << 18),
            HdsmSmartBackgroundImageQuality = (1 << 19),
            HdsmSmartBandwidthReduction = (1 << 20),
            RecordingProfiles = (1 << 21),
            HdsmTiling = (1 << 22),
            Hdsm10 = (1 << 23)
        };

        /// <summary>
        /// RecordedStreams uses Primary and Secondary; no path here sets Tertiary.
        /// </summary>
        [Flags]
        public enum StreamingTiers
        {
            Primary = (1 << 0),
            Secondary = (1 << 1),
            Tertiary = (1 << 2)
        };
        #endregion

        #region IDispose

        /// <summary>
        /// Detaches in roughly the reverse order of OnSelectObject_: the proxy handlers, then the
        /// data rate view, which is closed and has its reference dropped, then the catalog
        /// subscriptions, using the same gid keys as OnSelectObject_. Base disposal runs last.
        /// </summary>
        public override void Dispose()
        {
            if (m_primaryDataRateIotaParamProxy != null)
            {
                m_primaryDataRateIotaParamProxy.AttributeChanged -= PrimaryDataRateAttributeChanged_;
            }

            if (m_secondaryDataRateIotaParamProxy != null)
            {
                m_secondaryDataRateIotaParamProxy.AttributeChanged -= SecondaryDataRateAttributeChanged_;
            }

            if (m_iotaCompressionTypeProxy != null)
            {
                m_iotaCompressionTypeProxy.AttributeChanged -= OnCompressionTypeChanged_;
            }

            if (m_iotaHdsm20EnableProxy != null)
            {
                m_iotaHdsm20EnableProxy.AttributeChanged -= OnStreamModeChanged_;
            }

            if (m_directoryReadViewVC != null)
            {
                m_directoryReadViewVC.ViewOpenResult -= OnDirectoryOpened_;
                m_directoryReadViewVC.Close();
                m_directoryReadViewVC.DecreaseRefCount();
            }

            DeviceGid deviceGid = SelectedObject as DeviceGid;
            if (deviceGid != null)
            {
                // Stop listening for updates to entity and root info changes
                ((GuiManager)GuiManager.Instance).SystemCatalog.EntityInfoChanged[deviceGid] -= OnEntityInfoChanged_;
                ((GuiManager)GuiManager.Instance).SystemCatalog.RootInfoChanged[deviceGid.ToRootDeviceGid] -= OnRootInfoChanged_;
            }

            // Invoke base dispose
            base.Dispose();
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Only SingleMode maps to true; any other text, including null, maps to false.
        /// </summary>
        private bool StreamModeToHdsm20Enable_(string streamMode)
        {
            return string.Equals(streamMode, k_singleStreamModeKey);
        }

        /// <summary>
        /// Inverse of StreamModeToHdsm20Enable_ for the two known keys.
        /// </summary>
        private string Hdsm20EnableToStreamMode_(bool hdsm20Enable)
        {
            return hdsm20Enable ? k_singleStreamModeKey : k_dualStreamModeKey;
        }

        /// <summary>
        /// A device counts as multi-head when it is not the root and its root has more than one
        /// entity of type Device. Example: a root with two Device entities makes each camera
        /// multi-head, which disables the stream mode choice.
        /// </summary>
        private void SetIsMultiHeadCamera_(DeviceGid deviceId)
        {
            var root = GuiManager.Instance.SystemCatalog.GetRoot(deviceId);
            m_isMultiHead = false;

            if(root != null)
            {
                var deviceEntities = GuiManager.Instance.SystemCatalog.GetEntities(root.Id).Where(e => e.EntityType == EntityInfoType.Device);
                if (!deviceId.IsRoot && deviceEntities.Count() > 1)
                    m_isMultiHead = true;
            }
        }

        /// <summary>
        /// Resets every attached proxy except the custom recording profile ones. When several
        /// codecs are offered, it reselects H264 if present, otherwise the map's first entry.
        /// Setting CompressionType afterwards recomputes the values and writes the codec back to
        /// the directory.
        /// </summary>
        protected override void OnRestoreDefaults_()
        {
            // Force changes pending off
            ForceChangesPending = false;

            // Restore acquisition parameters only
            foreach (IotaParameterProxy proxy in m_iotaParameterProxiesList.Where(proxy => !proxy.Path.Contains("CustomRecordingProfile")))
            {
                proxy.SetToDefault();
            }

            if (CanConfigureCompressionType)
            {
                // Find the default compression stream, if it exists
                if (!m_compressionTypes.TryGetValue(m_defaultCompressionFormat, out m_compressionType))
                {
                    // If the default compression stream is not available, select the next one in alphabetical order
                    m_compressionType = m_compressionTypes.First();
                }

                // Update GUI
                CompressionType = m_compressionType.Key;
            }
        }

        #endregion

        #region Private properties and members

        /// <summary>
        /// Per-page record of whether the selected device's capabilities come from entity or root info.
        /// </summary>
        private bool m_usingEntityCaps;

        /// <summary>
        /// Shared by m_streamModes and the Hdsm20Enable mapping, so the map keys and the
        /// conversions always agree.
        /// </summary>
        private static string k_singleStreamModeKey = "SingleMode";
        private static string k_dualStreamModeKey = "DualMode";

        /// <summary>
        /// Must equal a key added by SetCompressionCaps_; it matches the H264 entry.
        /// </summary>
        private static string m_defaultCompressionFormat = "H264";

        private GuiClr.App.DirectoryViewVC m_directoryReadViewVC;
        private IotaParameterProxy m_primaryDataRateIotaParamProxy;
        private IotaParameterProxy m_secondaryDataRateIotaParamProxy;

        /// <summary>
        /// Currently selected codec; the default value, with a null key and zero caps, until one is
        /// chosen.
        /// </summary>
        private CompressionTypeTuple m_compressionType;
        /// <summary>
        /// Cached directory value for the codec; null until the first val notification, which gates
        /// write-back in CompressionType.
        /// </summary>
        private IotaString m_iotaCompressionType;
        private IotaParameterProxy m_iotaCompressionTypeProxy;
        private StreamModePair m_streamMode;
        /// <summary>
        /// Cached directory value for the stream mode; null until the first val notification, which
        /// gates write-back in StreamMode.
        /// </summary>
        private IotaBool m_iotaHdsm20Enable;
        private IotaParameterProxy m_iotaHdsm20EnableProxy;
        private bool m_isCbr;

        /// <summary>
        /// Comes from the entity or the root device, as recorded in m_usingEntityCaps, and is
        /// replaced by the matching catalog event.
        /// </summary>
        private ISetupInfo m_setupInfo;
        /// <summary>
        /// Keyed by the fixed codec strings from SetCompressionCaps_; cleared and refilled by
        /// UpdateCompressionCaps_.
        /// </summary>
        private ObservableMap<string, CompressionTypeTuple> m_compressionTypes = new ObservableMap<string, CompressionTypeTuple>();
        private ObservableMap<string, StreamModePair> m_streamModes = new ObservableMap<string, StreamModePair>();

        /// <summary>
        /// Starts true and is corrected by the first UpdateEditableValues_ that has a device and
        /// setup info.
        /// </summary>
        private bool m_isStreamModeEnabled = true;

        /// <summary>
        /// Both flags follow their directory entries through the value-changed handlers and start
        /// false.
        /// </summary>
        private bool m_enMultiStream;
        private bool m_enSmartEncoding;
        private bool m_isMultiHead;
        private string m_hdsmSmartBandwidthReduction;

        #endregion
    }
}
