using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Containers;
using GuiClr.Directory;
using GuiClr.ImagePanel;
using GuiClr.Iotas;
using GuiClr.Res;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Base for analytic channel setup pages. TDerived is the concrete page, used for its page
    /// info. Events are held as TEventConfigList, with a loaded copy kept beside the edited one.
    /// </summary>
    public abstract class AnalyticChannelSetupBase<TDerived, TEventConfig, TEventConfigList> : AnalyticSetupPage
        where TDerived : AnalyticChannelSetupBase<TDerived, TEventConfig, TEventConfigList>
        where TEventConfig : EventConfigBase
        where TEventConfigList : EventConfigListBase<TEventConfig>, new()
    {
        protected readonly List<string> m_previouslyConfiguredNames = new List<string>();
        protected readonly List<string> m_previouslyConfiguredNamesDevice = new List<string>();

        private readonly Command m_addEventConfigurationCommand;
        private readonly Command m_editEventConfigurationCommand;
        private readonly Command m_deleteEventConfigurationCommand;

        private LinksManager m_linksManager;
        private ReadOnlyDirectoryView m_directoryView;
        
        protected readonly HashSet<string> m_previousMessages = new HashSet<string>();
        
        protected ClusterGid m_clusterGid;
        protected SetupAnalyticCaps m_analyticCaps;
        protected Dictionary<string, SetupAnalyticRuleDescription> m_analyticRuleDescriptions;

        protected readonly ObservableMap<int, TEventConfig> m_observableConfigs = new ObservableMap<int, TEventConfig>();
        protected TEventConfigList m_eventConfigList = new TEventConfigList();
        protected TEventConfigList m_loadedEventConfigList = new TEventConfigList();
        protected TEventConfig m_selectedEventConfiguration = null;

        private const string k_devicesEventsSearchPath = "/Setup/DevicesScattered/*";
        private const string k_analyticsEventsSearchPath = "/Setup/AnalyticsScattered/*";
        
        /// <summary>
        /// 1 m is about 3.2808 ft, so 10 m equals 32.8 ft.
        /// </summary>
        private const float k_feetToMetersConversionFactor = 3.2808335f;

        protected static readonly Logger ms_baseLogger    = new Logger("GuiClr.Setup.AnalyticChannelSetupBase");

        //---------------------------------------------------------------------------------------------
        public AnalyticChannelSetupBase() : base( true )
        {
            SetupButtons = SetupButtonType.Export | SetupButtonType.Undo | SetupButtonType.Restore;

            // Event list should be observable for UI refresh puporses as items get added and deleted
            m_observableConfigs.Comparison = (c1, c2) => c1.Name.CompareTo(c2.Name);
            m_addEventConfigurationCommand = new Command(AddEventConfiguration_);
            m_editEventConfigurationCommand = new Command(EditEventConfiguration_);
            m_deleteEventConfigurationCommand = new Command(DeleteEventConfiguration_);
        }

        //-----------------------------------------------------------------------------------------
        public DeviceGid Device
        {
            get => (DeviceGid)GetValue(DeviceProperty);
            set
            {
                SetValue(DeviceProperty, value);

                var clusterGid = value.ToClusterGid;
                // The directory view is tied to one cluster. Reopening it only when the cluster
                // changes avoids needless rebuilds when switching between devices of the same
                // cluster.
                if (m_clusterGid != clusterGid)
                {
                    OpenDirectoryView_();
                }

                RaisePropertyChanged_(nameof(CanConfigureEvents));
            }
        }

        public static readonly DependencyProperty DeviceProperty =
            DependencyProperty.Register("Device", typeof(DeviceGid), typeof(AnalyticChannelSetupBase<TDerived, TEventConfig, TEventConfigList>), new UIPropertyMetadata(null));

        //-----------------------------------------------------------------------------------------
        // DisplayDevice is the Device whose rules and rule data will be displayed in the UI.
        // DisplayDevice may be different than the selected device in cases where analytics are
        // handled by a shared analytics device -- rule and rule data exist under the shared
        // analytics device, not the device whose channel page is being displayed. 
        public DeviceGid DisplayDevice
        {
            get => (DeviceGid)GetValue(DisplayDeviceProperty);
            set => SetValue(DisplayDeviceProperty, value);
        }

        public static readonly DependencyProperty DisplayDeviceProperty =
            DependencyProperty.Register("DisplayDevice", typeof(DeviceGid), typeof(AnalyticChannelSetupBase<TDerived, TEventConfig, TEventConfigList>), new UIPropertyMetadata(null));

        //-----------------------------------------------------------------------------------------
        public ServerGid SelectedServer => (SelectedObject as DeviceGid)?.ToServerGid;

        //-----------------------------------------------------------------------------------------
        public IEnumerable EventConfigurations => m_observableConfigs;

        public Command AddEventConfigurationCommand => m_addEventConfigurationCommand;

        public Command EditEventConfigurationCommand => m_editEventConfigurationCommand;

        public Command DeleteEventConfigurationCommand => m_deleteEventConfigurationCommand;

        public abstract TEventConfig SelectedEventConfiguration { get; set; }
        protected abstract void LaunchEventConfigDialog_(TEventConfig existingConfig);
        protected abstract void DeleteEventConfiguration_();

        //-----------------------------------------------------------------------------------------
        public bool CanConfigureEvents
        {
            // Without a Device, events cannot be configured. The Device setter raises a change for
            // this property so bindings re-evaluate.
            get {
                return Device != null &&
                       DeviceOps.HasAnalyticRuleSupport(Device,
                           null);
            }
        }

        //-----------------------------------------------------------------------------------------
        public bool IsEventSelected => (SelectedEventConfiguration != null);

        /// <summary>
        /// TemperatureAlarms counts as both elevated and lower thermal, so both threshold editors
        /// show for it.
        /// </summary>
        public bool IsElevatedThermalEventSelected => (IsEventSelected &&
                                                       (SelectedEventConfiguration.Activity == ActivityType.Temperature ||
                                                        SelectedEventConfiguration.Activity ==
                                                        ActivityType.TemperatureAlarms));

        /// <summary>
        /// This overlaps with IsElevatedThermalEventSelected for TemperatureAlarms.
        /// </summary>
        public bool IsLowerThermalEventSelected => (IsEventSelected &&
                                                    (SelectedEventConfiguration.Activity == ActivityType.ColdTemperature ||
                                                     SelectedEventConfiguration.Activity ==
                                                     ActivityType.TemperatureAlarms));

        public bool IsObjectsTooCloseEvent => (IsEventSelected &&
                                               (SelectedEventConfiguration.Activity ==
                                                ActivityType.ObjectTooClose));

        //-----------------------------------------------------------------------------------------
        protected static ISetupPageInfo GetInfo_( SetupAvailabilityHandler setupAvailabilityHandler, string titleAppender = "" )
        {
            string pageText = Localization.GetString( "AnalyticChannelSetupPageText" );

            return new SetupPageInfo<TDerived>( pageText + titleAppender, ResourceLoader.GetSvgSource("SvgIconsSetupAnalyticsChannel"),
                 Localization.GetString( "SetupCategoryDeviceAnalytics" ), setupAvailabilityHandler );
        }

        //-----------------------------------------------------------------------------------------
        public override void Dispose()
        {
            // m_linksManager is created only in OnSelectObject_ once a server is selected, so it
            // may be null here. m_directoryView is null-checked because it exists only after
            // Device was set.
            m_linksManager?.Dispose();
            if (m_directoryView != null)
            {
                m_directoryView.Dispose();
            }
            base.Dispose();
        }
        
        //-----------------------------------------------------------------------------------------
        protected override void OnSelectObject_()
        {
            // This page only handles devices, so any other selection closes it before Device is
            // set.
            if (SelectedObject.Type != GidType.Device)
            {
                Close();
                return;
            }

            var displayDevice = SelectedObject as DeviceGid;
            
            // For Eagle cameras, each is its own Device, with its own DeviceStreams subentity.
            // So, in the case of a cluster selected, the device is the camera.
            Device = displayDevice;

            // Device is already assigned before this check, so a failed server selection still
            // leaves Device set when the page closes.
            if (!SelectServer_(displayDevice))
            {
                Close();
                return;
            }

            // Get root (top most) and entity ISetupInfo, as Setup info can exist at both levels.
            var rootEntityInfo = GuiManager.Instance.SystemCatalog.GetRoot(displayDevice);
            var deviceEntityInfo = GuiManager.Instance.SystemCatalog.GetEntity(displayDevice) as IEntityInfoCamera;
            // Pick the entity setup info if it exists, else use the root entity setup info
            var setupInfo = deviceEntityInfo?.SetupInfo ?? rootEntityInfo.SetupInfo;

            // Server-side analytics take priority over any camera setup info. Caps then come from
            // the server, and rule descriptions from the server-side source or, when there is
            // none, the defaults.
            bool usePairSideAnalytics = IsServerSideAnalyticsAvailable_(displayDevice);
            
            if (usePairSideAnalytics)
            {
                m_analyticCaps = ServerAnalyticCaps;
                
                // We need the server side info for this device to determine which analytics device to make these
                // channel settings on.                
                IServerInfo serverInfo = DeviceOps.FindServerSideAnalyticsSource(displayDevice);

                if (serverInfo != null)
                {
                    SetupAnalyticRuleDescriptions_(displayDevice, serverInfo.AnalyticRuleDescriptions);
                }
                // If Pair-side analytics is used but no rule-descriptions are given, default rule descriptions are used.
                // This ensure backwards compatibility, i.e., Pair-side analytics works with old system software version.
                // Note, this implicitly uses default rules for old System Software and AxisSideAnalytics!!!!
                else
                {
                    m_analyticRuleDescriptions = DefaultAnalyticRuleDescriptions;
                }
            }
            else if (setupInfo != null)
            {
                m_analyticCaps = setupInfo.AnalyticCaps;

                // Note: the only use that currently matters of AnalyticRuleDescriptions is for "needsHire".  We know this 
                // only on the paired device.  From now on, things will all work as if analytics are run on the 
                // camera end.  Pair transactions actually lead to events being configured at the camera end even if
                // they were configured to run on the local (PC or blade) end.
                SetupAnalyticRuleDescriptions_(displayDevice, setupInfo.AnalyticRuleDescriptions);
            }
            else
            {
                // If nothing else is found, default rule descriptions are used.
                // This ensure backwards compatibility, i.e., the old default rules are used with old system software version.
                // Note, this implicitly uses default rules for old System Software and AxisSideAnalytics!!!!
                m_analyticRuleDescriptions = DefaultAnalyticRuleDescriptions;
            }            
            // Setup the links manager (which is used for formatting device names - in particular to
            // get the correct device name in multi-sensor settings).
            m_linksManager = new LinksManager(SelectedServer, true);
            AddVC_(m_linksManager);

            // Get the device (if present) which analytic event rules are shared with.
            DisplayDevice = null;
            // With shared event rules, the rules live on the device named by the first
            // AnalyticProxyDevice link. DisplayDevice stays null when there is no such link or its
            // target is not a device, so callers must allow for null.
            if (m_analyticCaps.HasFlag(SetupAnalyticCaps.HasSharedEventConfig))
             {
                var analyticProxyLinks = GuiManager.Instance.SystemCatalog.GetLinksWithSource(new LinkKey(SelectedObject, LinkType.AnalyticProxyDevice)).ToList();
                if (analyticProxyLinks.FirstOrDefault() is Link analyticProxyLink)
                {
                    if (analyticProxyLink.Target is DeviceGid) DisplayDevice = analyticProxyLink.Target as DeviceGid;
                }
            }
            else
            {
                DisplayDevice = Device;
            }
            
            if (displayDevice != null)
            {
                // read the updater directory to see if camera supports analytics
                // Use companion (peer/paired) device gid to get to the peer (non-analytics) channel directory
                // Use peer gid to launch channel setup page

                string path = ( (DeviceGid)SelectedObject ).DeviceIdString;
                // Builds the directory key from the selected device id, swapping ".ana" for
                // ".cam", so settings are read from the camera-side entry. Ids without ".ana" pass
                // through unchanged.
                path = path.Replace( ".ana", ".cam" );
                
                AttachAllSettingsToDirectories_( usePairSideAnalytics, path );
                GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.Auto);

                OpenView_();
            }
        }

        /// <summary>
        /// Rebuilds the bound list from m_eventConfigList, keyed by Id. Clearing first drops
        /// entries that have been deleted. Items are ordered by Name through the Comparison set in
        /// the constructor.
        /// </summary>
        protected void UpdateObservableCollection_()
        {
            m_observableConfigs.Clear();
            foreach (var eventConfig in m_eventConfigList.EventList)
            {
                m_observableConfigs.Add(eventConfig.Id, eventConfig);
            }
            RaisePropertyChanged_(nameof(EventConfigurations));
        }

        protected abstract void OnDirectoryValueChanged_(string path, Iota value, bool bIsLastChange);
                
        private void OpenDirectoryView_()
        {
            // Releases the previous view before replacing it, so change notifications from the old
            // cluster stop coming in.
            if (m_directoryView != null)
            {
                m_directoryView.Dispose();
            }

            m_clusterGid = Device.ToClusterGid;
            m_directoryView = new ReadOnlyDirectoryView(m_clusterGid);

            // Watches both the device and the analytics event settings subtrees, using wildcard
            // paths.
            var paths = new List<string> {k_devicesEventsSearchPath, k_analyticsEventsSearchPath};

            // The open callback does nothing. Changes are delivered only through the ValueChanged
            // handler attached next.
            m_directoryView.Open(paths, (o, e) =>
            {
            });
            m_directoryView.ValueChanged += OnDirectoryValueChanged_;
        }

        protected override void AttachDeviceSettingsToDirectories_( string path )
        {
        }

        /// <summary>
        /// This page has no device-level settings of its own. The matching attach override does
        /// nothing as well.
        /// </summary>
        protected override bool HaveDeviceSettings_()
        {
            return false;
        }
        
        //-----------------------------------------------------------------------------------------
        private void AddEventConfiguration_()
        {
            LaunchEventConfigDialog_(null);
        }
        
        //-----------------------------------------------------------------------------------------
        private void EditEventConfiguration_()
        {
            LaunchEventConfigDialog_(SelectedEventConfiguration);
        }

        //-----------------------------------------------------------------------------------------
        private void SetupAnalyticRuleDescriptions_(DeviceGid device, Dictionary<string, SetupAnalyticRuleDescription> analyticRuleDescriptions)
        {
            string message = "Rules for device " + device.DeviceIdString + ":";
            foreach (var ruleDescription in analyticRuleDescriptions)
            {
                message += "\n" + ruleDescription.Key;
                foreach (var parameter in ruleDescription.Value.parameters)
                {
                    message += "\n\tname=" + parameter.Key;
                    message += " type=" + parameter.Value.type;
                    if (!string.IsNullOrEmpty(parameter.Value.min) && !string.IsNullOrEmpty(parameter.Value.max))
                    {
                        message += " bounds=[" + parameter.Value.min + "," + parameter.Value.max + "]";
                    }
                    if (!string.IsNullOrEmpty(parameter.Value.defaultValue))
                    {
                        message += " default=" + parameter.Value.defaultValue;
                    }
                    if (!string.IsNullOrEmpty(parameter.Value.validValues))
                    {
                        message += " validValues=" + parameter.Value.validValues;
                    }
                }
            }

            ms_logger.Debug(message);

            m_analyticRuleDescriptions = analyticRuleDescriptions;
            // An empty rule set is treated like no rule set: the defaults take its place, so an
            // empty dictionary never reaches the editing dialogs.
            if (!m_analyticRuleDescriptions.Any())
            {
                m_analyticRuleDescriptions = DefaultAnalyticRuleDescriptions;
            }

            // The rule may arrive without a "Direction" parameter, so the default's entry is
            // copied in. Dictionary.Add throws ArgumentException when the key already exists;
            // catching it leaves a device-supplied "Direction" untouched.
            if (m_analyticRuleDescriptions.ContainsKey("tavg:ProhibitedDirection"))
            {
                try
                {
                    m_analyticRuleDescriptions["tavg:ProhibitedDirection"].parameters.Add("Direction",
                    DefaultAnalyticRuleDescriptions["tavg:ProhibitedDirection"].parameters["Direction"]);
                }
                catch (ArgumentException)
                {
                }
            }
        }
        
        //-----------------------------------------------------------------------------------------
        public GuiClr.ImagePanel.AnalyticsConfigurationOverlay Overlay
        {
            get { return (GuiClr.ImagePanel.AnalyticsConfigurationOverlay)GetValue(OverlayProperty); }
            set { SetValue(OverlayProperty, value); }
        }
        
        public static readonly DependencyProperty OverlayProperty =
            DependencyProperty.Register("Overlay", typeof(GuiClr.ImagePanel.AnalyticsConfigurationOverlay), typeof(AnalyticChannelSetupBase<TDerived, TEventConfig, TEventConfigList>), new UIPropertyMetadata(null));

        //-----------------------------------------------------------------------------------------
        public string ElevatedTemperatureThresholdLabel_c => (string)( Localization.GetString( "AnalyticEventConfigurationEventElevatedThresholdTemperature" ) % Localization.GetString( "AnalyticsActivityTypeTemperatureUnitMetric" ));

        public string ElevatedTemperatureThresholdLabel_f => (string)( Localization.GetString( "AnalyticEventConfigurationEventElevatedThresholdTemperature" ) % Localization.GetString( "AnalyticsActivityTypeTemperatureUnitImperial" ));

        public string LowerTemperatureThresholdLabel_c => (string)( Localization.GetString( "AnalyticEventConfigurationEventLowerThresholdTemperature" ) % Localization.GetString( "AnalyticsActivityTypeTemperatureUnitMetric" ));

        public string LowerTemperatureThresholdLabel_f => (string)( Localization.GetString( "AnalyticEventConfigurationEventLowerThresholdTemperature" ) % Localization.GetString( "AnalyticsActivityTypeTemperatureUnitImperial" ));
    }
}
