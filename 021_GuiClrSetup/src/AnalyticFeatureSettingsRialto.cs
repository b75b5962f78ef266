/*
 * Device analytics feature settings page that binds capability-dependent directory settings and
 * manages one analytic link from the device to a video device. OnSelectObject_ checks the
 * selection and selects the server. It reads the analytic capabilities from the root, creates a
 * LinksManager, loads the linkable devices and any existing link, and attaches the settings. The
 * device settings path is the device id with ".ana" replaced by ".cam". Changes to the
 * SelectedDevices collection go through OnSelectedDevicesChanged_ to UpdateLinkedDevice_, which
 * removes the previous link and adds the new one through the LinksManager. Capability flags decide
 * which settings AttachAnalyticSettings_ binds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;

namespace GuiClr.Setup
{
    public class AnalyticFeatureSettingsRialto : AnalyticSetupPage
    {
        #region Static Properties

        /// <summary>
        /// A static initializer runs once per type, so the " (Rialto)" title suffix reflects the
        /// overlay flag at first use, not later changes.
        /// </summary>
        private static bool m_debugOverlayEnabled = GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.RialtoAnalyticOverlay);

        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<AnalyticFeatureSettingsRialto>
                (
                    Localization.GetString("AnalyticFeatureSettingsSetupPageText") + (m_debugOverlayEnabled ? " (Rialto)" : ""),
                    Res.ResourceLoader.GetSvgSource("SvgIconsSetupAnalyticsSettings"),
                    Localization.GetString("SetupCategoryDeviceAnalytics"),
                    OnDeviceAnalyticsSettingsAvailabilityChanged_
                );
            }
        }

        #endregion Static Properties

        #region Public Properties

        public SetupAnalyticCaps AnalyticCaps { get { return m_deviceAnalyticCaps; } }

        public IEnumerable<DeviceGid> LinkableDevices { get { return m_linkableDevices; } private set { SetValue_(ref m_linkableDevices, value, () => LinkableDevices); } }

        public IEnumerable<Gid> SelectedDevices { get { return m_selectedDevices; } }

        public DeviceGid LinkedDevice { get { return m_linkedDevice; } private set { SetValue_(ref m_linkedDevice, value, () => LinkedDevice); } }

        /// <summary>
        /// Each read creates a new Command wrapping SelfLearningReset_.
        /// </summary>
        public ICommand ResetSelfLearningCommand { get { return new Command(SelfLearningReset_); } }

        #endregion

        public AnalyticFeatureSettingsRialto() : base(true)
        {
            // The page offers Save, Undo, Defaults and Done buttons.
            SetupButtons = SetupButtonType.Save
                         | SetupButtonType.Undo
                         | SetupButtonType.Defaults
                         | SetupButtonType.Done;
        }

        public override void Dispose()
        {
            // Disposing the links manager and unhooking the collection handler stops later link
            // changes from this page.
            if (m_linksManager != null)
                m_linksManager.Dispose();
            if (m_selectedDevices != null)
                m_selectedDevices.CollectionChanged -= OnSelectedDevicesChanged_;
            base.Dispose();
        }

        /// <summary>
        /// Shows the page only for a non-root DeviceGid in a cluster without mixed server versions,
        /// with the Configuration privilege on its root device, and where the server has the Object
        /// analytics capability.
        /// </summary>
        protected static bool OnDeviceAnalyticsSettingsAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            var device = info.gid as DeviceGid;

            if (device == null)
                return false;

            if (info.mixedServerVersions)
                return false;

            if (device.IsRoot)
                return false;

            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.Configuration, device.ToRootDeviceGid))
                return false;

            return DeviceOps.HasServerAnalyticsCap(device, SetupAnalyticCaps.Object);
        }

        protected override void OnSelectObject_()
        {
            // A non-device selection or a failed server selection closes the page before anything
            // is attached.
            if (SelectedObject.Type != GidType.Device)
            {
                ms_logger.Error("Selected Object is not a DeviceGid");
                Close();
                return;
            }

            m_device = SelectedObject as DeviceGid;
            if (!SelectServer_(m_device))
            {
                Close();
                return;
            }

            IRootInfo root_info = GuiManager.Instance.SystemCatalog.GetRoot(m_device);
            if (root_info != null)
            {
                // Without a root entry the capabilities stay at their default, so
                // AttachAnalyticSettings_ binds only settings whose flag test passes for that
                // value.
                m_deviceAnalyticCaps = root_info.SetupInfo.AnalyticCaps;
            }

            // Setup link manager
            m_linksManager = new LinksManager(m_device.ToServerGid, true, null);
            // Registered with AddVC_ before the view is created, alongside the page's other setup.
            AddVC_(m_linksManager);

            CreateVC_();
            m_selectedDevices = new ObservableCollection<Gid>();

            LinkableDevices = DeviceOps.GetAllAnalyticsLinkableDevices(m_device.ToServerGid);

            var linkedDevices = DeviceOps.GetAllDeviceAnalyticLinks(m_device);
            var link = linkedDevices.FirstOrDefault();
            // Only the first existing analytic link is used, and only if its target is a device
            // and the root is connected; otherwise the page starts with no linked device.
            if (link != null && link.Target is DeviceGid && root_info != null && root_info.IsConnected)
            {
                LinkedDevice = link.Target as DeviceGid;
                m_selectedDevices.Add(LinkedDevice);
                m_currentLink = link;
            }
            // Subscribing after seeding the collection keeps the initial Add from calling
            // UpdateLinkedDevice_, which would remove and recreate the existing link.
            m_selectedDevices.CollectionChanged += OnSelectedDevicesChanged_;

            RaisePropertyChanged_(() => SelectedDevices);

            // Replace changes every occurrence, so a hypothetical id "dev.ana" becomes "dev.cam";
            // device settings are attached under that video object path.
            string path = ((DeviceGid)SelectedObject).DeviceIdString.Replace(k_analyticObjectIndicator, k_videoObjectIndicator);
            AttachAllSettingsToDirectories_(false, path);

            OpenView_();
        }
        protected override bool HaveDeviceSettings_()
        {
            return true;
        }

        protected override void AttachDeviceSettingsToDirectories_(string path)
        {
            // Uses the capabilities read in OnSelectObject_, so those must be set before
            // attaching.
            AttachAnalyticSettings_(path, m_deviceAnalyticCaps);
        }
        /// <summary>
        /// Nothing is attached for the server on this page.
        /// </summary>
        protected override void AttachServerSettingsToDirectories_(string path)
        {
        }
        #region Private methods

        /// <summary>
        /// Each capability flag binds its own settings under the path; absent flags leave them
        /// unbound. The grace period is nested under Tampering, so caps with TamperingGracePeriod
        /// but not Tampering bind neither tampering setting.
        /// </summary>
        private void AttachAnalyticSettings_(string path, SetupAnalyticCaps analyticsCaps)
        {
            if (analyticsCaps.HasFlag(SetupAnalyticCaps.DeviceMode))
                AttachToDirectory_(path + k_analyticsModePath, "AnalyticsMode", new LocalizedStringEnumOptionsDependencyProperty());
            if (analyticsCaps.HasFlag(SetupAnalyticCaps.SelfLearning))
            {
                AttachToDirectory_(path + k_selfLearningEnablePath, "SelfLearningEnable",     new BoolDirectoryDependencyProperty());
                AttachToDirectory_(path + k_selfLearningProgressPath, "SelfLearningProgress", new FloatDirectoryDependencyProperty());
            }
            if (analyticsCaps.HasFlag(SetupAnalyticCaps.CameraType))
                AttachToDirectory_(path + k_cameraTypePath, "CameraType",     new LocalizedStringEnumOptionsDependencyProperty());
            if (analyticsCaps.HasFlag(SetupAnalyticCaps.NoiseSuppression))
                AttachToDirectory_(path + k_noiseFilterPath, "NoiseFilterEnable",     new BoolDirectoryDependencyProperty());

            if (analyticsCaps.HasFlag(SetupAnalyticCaps.Tampering))
            {
                AttachToDirectory_(path + k_tamperingSensitivityPath, "TamperingSensitivity", new UInt32DirectoryDependencyProperty());
                if (analyticsCaps.HasFlag(SetupAnalyticCaps.TamperingGracePeriod))
                    AttachToDirectory_(path + k_tamperingGracePeriodPath, "TamperingGracePeriod", new UInt32DirectoryDependencyProperty());
            }

            if (analyticsCaps.HasFlag(SetupAnalyticCaps.TeachByExample))
                AttachToDirectory_(path + k_teachByExampleFilterIdPath, "TeachByExampleFilterId", new StringDirectoryDependencyProperty());
        }

        /// <summary>
        /// When new items are reported, the first one becomes the link, and an empty list clears
        /// it. Otherwise removing exactly one item clears the link. A Replace carries new items, so
        /// the new device wins. A Reset reports neither new nor old items and changes nothing.
        /// </summary>
        private void OnSelectedDevicesChanged_(object obj, NotifyCollectionChangedEventArgs args)
        {
            if (args != null && args.NewItems != null)
            {
                if (args.NewItems.Count == 0)
                    UpdateLinkedDevice_(null);
                else if (args.NewItems[0] is DeviceGid)
                    UpdateLinkedDevice_(args.NewItems[0] as DeviceGid);
            }
            else if (args != null && args.OldItems != null && args.OldItems.Count == 1)
            {
                UpdateLinkedDevice_(null);
            }
        }

        private void SelfLearningReset_()
        {
            // The reset is sent only after the user confirms with OK.
            if (DialogManager.ShowModalMessageBox(Localization.GetString("AnalyticConfigurationSelfLearningResetConfirm"), null, DialogManager.Buttons.OKCancel, DialogManager.Icon.Question))
            {
                GuiManager.Instance.AnalyticsManager.SelfLearningReset(m_device);
            }
        }

        /// <summary>
        /// No-op for the current device. Otherwise the previous link is removed first, so this page
        /// holds at most one link. A non-null device gets a new DeviceAnalytic link with a
        /// generated id in the selected object's cluster.
        /// </summary>
        protected void UpdateLinkedDevice_(DeviceGid newLinkedDevice)
        {
            if (LinkedDevice == newLinkedDevice)
                return;

            if (m_currentLink != null)
            {
                m_linksManager.Remove(m_currentLink.Id);
                m_currentLink = null;
            }

            LinkedDevice = newLinkedDevice;
            if (newLinkedDevice != null)
            {
                m_currentLink = new Link(LinkGid.Generate(SelectedObject.ToClusterGid), SelectedObject, newLinkedDevice, LinkType.DeviceAnalytic);
                m_linksManager.AddUpdate(m_currentLink);
            }
        }

        #endregion Private methods

        #region Private fields

        /// <summary>
        /// The two indicators are swapped to turn the analytic object id into the video object
        /// path.
        /// </summary>
        const string k_videoObjectIndicator            = ".cam";
        const string k_analyticObjectIndicator         = ".ana";
        const string k_selfLearningEnablePath          = "/Analytics/SelfLearningEnable";
        const string k_analyticsModePath               = "/Analytics/AnalyticsMode";
        const string k_selfLearningProgressPath        = "/Analytics/SelfLearningProgress";
        const string k_cameraTypePath                  = "/Analytics/CameraType";
        const string k_noiseFilterPath                 = "/Analytics/NoiseFilterEnable";
        const string k_teachByExampleFilterIdPath      = "/Analytics/TeachByExampleFilterId";
        const string k_tamperingSensitivityPath        = "/Analytics/TamperingSensitivity";
        /// <summary>
        /// Unlike the other paths, this one carries a "_s" suffix.
        /// </summary>
        const string k_tamperingGracePeriodPath        = "/Analytics/TamperingGracePeriod_s";
        private static Logger ms_logger                = new Logger("GuiClr.Setup.AnalyticFeatureSettingsRialto");
        private DeviceGid m_device;
        private SetupAnalyticCaps m_deviceAnalyticCaps;
        private LinksManager m_linksManager;
        private IEnumerable<DeviceGid> m_linkableDevices;
        private Link m_currentLink;
        private DeviceGid m_linkedDevice; // The linked device, if any.
        /// <summary>
        /// Bound selection that feeds OnSelectedDevicesChanged_; it holds the linked device once
        /// one is set.
        /// </summary>
        private ObservableCollection<Gid> m_selectedDevices;

        #endregion Private fields
    }
}
