/*
 * Configures elevated and lower temperature thresholds for a selected device's analytics, as a
 * setup page offered only for devices with boundary-line or spot temperature measurement caps.
 * When a device is selected, OnSelectObject_ resolves its server and caps, builds the view,
 * attaches both threshold directories and then opens the view. Each threshold lives in three
 * linked pieces of state: a proxy bound to the directory, a local float iota in Celsius, and a
 * Temperature property the view binds to. Directory changes flow through the change handlers into
 * the properties, and property changes flow back as Celsius floats written to the proxies.
 */
using System;
using System.Text;
using EagleClr;
using GuiClr.App;
using GuiClr.Iotas;

namespace GuiClr.Setup
{
    /// <summary>
    /// Temperature measurements configuration view
    /// </summary>
    public class AnalyticTemperatureSettings : AnalyticSetupPage
    {
        #region Fields
        /// <summary>
        /// Local float copy of the elevated threshold in Celsius, replaced by the proxy's value on
        /// each "val" change and written by the property setter.
        /// </summary>
        private IotaFloat m_iotaElevatedTemperatureThreshold;
        private IotaParameterProxy m_iotaElevatedTemperatureThresholdProxy;

        private Utils.Temperature m_elevatedTemperatureThreshold;

        private IotaFloat m_iotaLowerTemperatureThreshold;
        private IotaParameterProxy m_iotaLowerTemperatureThresholdProxy;

        private Utils.Temperature m_lowerTemperatureThreshold;

        private const String k_lowerTemperatureThresholdPath = "/Analytics/LowerTemperatureThreshold";
        private const String k_elevatedTemperatureThresholdPath = "/Analytics/ElevatedTemperatureThreshold";

        /// <summary>
        /// Analytic caps of the device's root, taken at selection; left unchanged when the catalog
        /// has no root entry.
        /// </summary>
        private SetupAnalyticCaps m_deviceAnalyticCaps;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Setup page info.
        /// Used to generate a setup page when the user selects the specific object.
        /// </summary>
        public static Client.SetupWindows.ISetupPageInfo Info
        {
            get
            {
                // Builds a new page descriptor on each read, carrying the availability callback
                // that decides whether the page is offered.
                return new SetupPageInfo<AnalyticTemperatureSettings>(
                    Localization.GetString("AnalyticTemperatureSettingsSetupPageText"),
                    Res.ResourceLoader.GetSvgSource("SvgIconsSetupAnalyticTemperature"),
                    Localization.GetString("SetupCategoryDeviceAnalytics"),
                    OnDeviceAnalyticsSettingsAvailabilityChanged_
                );
            }
        }

        public SetupAnalyticCaps DeviceAnalyticCaps
        {
            get { return m_deviceAnalyticCaps; }
        }

        public Utils.Temperature ElevatedTemperatureThreshold
        {
            get { return m_elevatedTemperatureThreshold; }
            set
            {
                // The equality guard skips the directory write and the change notification when
                // the same temperature is assigned again, as when the value coming from the
                // directory already matches. The setter needs m_iotaElevatedTemperatureThreshold
                // to be set, which OnElevatedThresholdValueChanged_ does on a "val" change.
                if (m_elevatedTemperatureThreshold != value)
                {
                    m_elevatedTemperatureThreshold = value;
                    // Stored as a Celsius float whatever unit the caller used; the proxy then
                    // receives a new IotaFloat holding the same number.
                    m_iotaElevatedTemperatureThreshold.Value = Convert.ToSingle(m_elevatedTemperatureThreshold.Celsius);
                    m_iotaElevatedTemperatureThresholdProxy.Value = new IotaFloat(m_iotaElevatedTemperatureThreshold.Value);
                    RaisePropertyChanged_("ElevatedTemperatureThreshold");
                }
            }
        }

        public Utils.Temperature LowerTemperatureThreshold
        {
            get { return m_lowerTemperatureThreshold; }
            set
            {
                // Same guard and write-back as the elevated threshold, using the lower threshold's
                // iota and proxy.
                if (m_lowerTemperatureThreshold != value)
                {
                    m_lowerTemperatureThreshold = value;
                    m_iotaLowerTemperatureThreshold.Value = Convert.ToSingle(m_lowerTemperatureThreshold.Celsius);
                    m_iotaLowerTemperatureThresholdProxy.Value = new IotaFloat(m_iotaLowerTemperatureThreshold.Value);
                    RaisePropertyChanged_("LowerTemperatureThreshold");
                }
            }
        }

        /// <summary>
        /// The _c and _f variants pair the same threshold label with the metric or the imperial
        /// unit text.
        /// </summary>
        public string ElevatedTemperatureThresholdLabel_c { get { return Localization.GetString("AnaltyicTemperatureSettingsElevatedThresholdLabel") % Localization.GetString("AnalyticsActivityTypeTemperatureUnitMetric"); } }
        public string ElevatedTemperatureThresholdLabel_f { get { return Localization.GetString("AnaltyicTemperatureSettingsElevatedThresholdLabel") % Localization.GetString("AnalyticsActivityTypeTemperatureUnitImperial"); } }

        public string LowerTemperatureThresholdLabel_c { get { return Localization.GetString("AnaltyicTemperatureSettingsLowerThresholdLabel") % Localization.GetString("AnalyticsActivityTypeTemperatureUnitMetric"); } }
        public string LowerTemperatureThresholdLabel_f { get { return Localization.GetString("AnaltyicTemperatureSettingsLowerThresholdLabel") % Localization.GetString("AnalyticsActivityTypeTemperatureUnitImperial"); } }

        #endregion Properties

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public AnalyticTemperatureSettings()
            : base(false)
        {
            SetupButtons = SetupButtonType.All;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Checks run in order and the first failure hides the page: the selection must be a
        /// non-root device, servers must not have mixed versions, and the user needs ViewPlugins on
        /// the root device. A device with the hot-spot cap is excluded even if it has other caps;
        /// otherwise either the boundary-line or the spot cap is enough.
        /// </summary>
        protected static bool OnDeviceAnalyticsSettingsAvailabilityChanged_(ref Client.SetupWindows.SetupAvailabilityInfo info)
        {
            var selectedGid = info.gid as DeviceGid;
            if (selectedGid == null)
            {
                return false;
            }

            if (info.mixedServerVersions)
            {
                return false;
            }

            if (selectedGid.IsRoot)
            {
                return false;
            }

            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ViewPlugins, selectedGid.ToRootDeviceGid))
            {
                return false;
            }

            if (DeviceOps.HasServerAnalyticsCap(selectedGid, SetupAnalyticCaps.HotSpotTemperatureMeasurements))
            {
                return false;
            }

            return DeviceOps.HasServerAnalyticsCap(selectedGid, SetupAnalyticCaps.BoundaryLineTemperatureMeasurements) ||
                   DeviceOps.HasServerAnalyticsCap(selectedGid, SetupAnalyticCaps.SpotTemperatureMeasurements);
        }

        /// <summary>
        /// The view is created before attaching so incoming values have somewhere to go, and it
        /// opens only after both thresholds are attached; a non-device selection or a failed server
        /// selection closes the page instead.
        /// </summary>
        protected override void OnSelectObject_()
        {
            if (SelectedObject.Type != GidType.Device)
            {
                ms_logger.Error("Selected Object is not a DeviceGid");
                Close();
                return;
            }

            DeviceGid gid = SelectedObject as DeviceGid;
            if (!SelectServer_(gid))
            {
                Close();
                return;
            }

            var rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(gid);
            if (rootInfo != null)
            {
                m_deviceAnalyticCaps = rootInfo.SetupInfo.AnalyticCaps;
            }

            CreateVC_();
            var deviceId = (SelectedObject as DeviceGid).DeviceIdString;
            var hasCapsFromServer = IsServerSideAnalyticsAvailable_(gid);
            AttachAllSettingsToDirectories_(hasCapsFromServer, deviceId);

            OpenView_();
        }

        protected override void AttachDeviceSettingsToDirectories_(string path)
        {
            // Handlers are subscribed only when the attach succeeds, so a missing directory leaves
            // that threshold without updates.
            if (AttachToDirectory_(out m_iotaElevatedTemperatureThresholdProxy, path + k_elevatedTemperatureThresholdPath))
            {
                m_iotaElevatedTemperatureThresholdProxy.AttributeChanged += new AttributeChangedHandler(OnElevatedThresholdValueChanged_);
            }

            if (AttachToDirectory_(out m_iotaLowerTemperatureThresholdProxy, path + k_lowerTemperatureThresholdPath))
            {
                m_iotaLowerTemperatureThresholdProxy.AttributeChanged += new AttributeChangedHandler(OnLowerThresholdValueChanged_);
            }
        }

        /// <summary>
        /// The page has device settings only; the server attach below does nothing.
        /// </summary>
        protected override bool HaveDeviceSettings_()
        {
            return true;
        }

        protected override void AttachServerSettingsToDirectories_(String path)
        {
            // Has no server settings
        }

        private void OnElevatedThresholdValueChanged_(string pKey, Iota pNewValue)
        {
            // Only "val" and "def" keys are handled. On "val" the proxy's float is read as Celsius
            // and routed through the property setter, which raises the change notification.
            if (pKey == "val")
            {
                m_iotaElevatedTemperatureThreshold = m_iotaElevatedTemperatureThresholdProxy.Value as IotaFloat;
                ElevatedTemperatureThreshold = Utils.Temperature.FromCelsius(m_iotaElevatedTemperatureThreshold.Value);
            }
            else if (pKey == "def")
            {
                // Default changes are copied onto the proxy without touching the displayed
                // threshold.
                m_iotaElevatedTemperatureThresholdProxy.DefaultValue = pNewValue;
            }
        }

        private void OnLowerThresholdValueChanged_(string pKey, Iota pNewValue)
        {
            if (pKey == "val")
            {
                m_iotaLowerTemperatureThreshold = m_iotaLowerTemperatureThresholdProxy.Value as IotaFloat;
                LowerTemperatureThreshold = Utils.Temperature.FromCelsius(m_iotaLowerTemperatureThreshold.Value);
            }
            else if (pKey == "def")
            {
                m_iotaLowerTemperatureThresholdProxy.DefaultValue = pNewValue;
            }
        }
        #endregion Methods
    }
}
