/*
 * Builds the setup tab that lists the setup pages available for whatever is selected in the system
 * tree. A static list of page descriptors is filled once. Each time the selection or a tracked
 * catalog object changes, UpdateSelection_ moves the catalog event subscriptions to the new
 * selection and works out PanelState from the selected cluster, server, device or access control
 * root. When that state is Setup, it asks each descriptor's availability handler whether to offer
 * its page. Offered pages become commands in m_groups, exposed as SetupPages to the bound
 * SetupPanelUI, and running one builds a titled page through ShowSetupPage_. Dispose must undo
 * both the selection subscription and the catalog subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Security;
using System.Text;
using System.Windows;

using GuiClr;
using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;

using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Conv;
using GuiClr.Res;
using GuiClr.Client.SetupWindows;
using GuiClr.Client.AlarmMgmt;
using GuiClr.Client.TextTransact;
using GuiClr.Client.RuleMgmt;
using GuiClr.Setup.UnifiedAnalyticsServer;


namespace GuiClr.Setup
{
    using String = System.String;

    public class SetupPanel : TabPanel
    {
        /// <summary>
        /// Current selection; it is written only by the Selection setter, so tracking, state and
        /// pages are always recomputed with it.
        /// </summary>
        Gid m_selectedObject;
        /// <summary>
        /// Catalog captured at construction and used for the server version check; the other
        /// methods fetch GuiManager.Instance.SystemCatalog each time instead.
        /// </summary>
        ISystemCatalog m_catalog;
        /// <summary>
        /// Backing value for MixedServerVersions, recomputed on every update made in the Setup
        /// state.
        /// </summary>
        bool m_mixedServers;
        /// <summary>
        /// Backing value for PanelState; the page list is rebuilt only while this is Setup.
        /// </summary>
        SetupPanelState m_panelState;
        /// <summary>
        /// Shared by every instance. Its order is the order in which availability handlers are
        /// consulted and commands are added to m_groups.
        /// </summary>
        private static List<ISetupPageInfo> m_pages;

        /// <summary>
        /// Fills the descriptor list once, before any panel exists; a page that is not added here
        /// is never offered by this panel.
        /// </summary>
        static SetupPanel()
        {
            m_pages = new List<ISetupPageInfo>();
            m_pages.Add(GeneralDeviceSettings.Info);
            m_pages.Add(DeviceNetworkSettings.Info);
            m_pages.Add(DeviceWebPage.Info);
            m_pages.Add(ArbitraryEventsSettings.Info);
            m_pages.Add(CameraImageSettings.Info);
            m_pages.Add(CameraCompressionSettings.Info);
            m_pages.Add(CameraRoiSettings.Info);
            m_pages.Add(PrivacyZonesSetupPage.Info);
            m_pages.Add(DeviceRecordingSettings.Info);
            m_pages.Add(DewarpSettings.Info);
            m_pages.Add(AnalyticFeatureSettings.Info);
            m_pages.Add(AnalyticFeatureSettingsRialto.Info);
            m_pages.Add(AnalyticMotionDetection.Info);
            m_pages.Add(AnalyticChannelSetupLegacy.Info);
            m_pages.Add(AnalyticChannelSetupAtomic.Info);
            m_pages.Add(TeachSettings.Info);
            m_pages.Add(AnalyticTemperatureSettings.Info);
            m_pages.Add(DigitalIoMgmtSetupPage.Info);
            m_pages.Add(DeviceMicrophoneSettings.Info);
            m_pages.Add(DeviceSpeakerSettings.Info);
            m_pages.Add(GeneralServerSettings.Info);
            m_pages.Add(RecoverySettings.Info);
            m_pages.Add(SchedulerForm.Info);
            m_pages.Add(BandwidthSetupPage.Info);
            m_pages.Add(ArchiveSetupPanel.Info);
            m_pages.Add(LegacyArchiveSetupPanel.Info);
            m_pages.Add(TransactMgmtSetupPage.Info);
            m_pages.Add(LprSettings.Info);
            m_pages.Add(ServerAnalyticsSetup.Info);
            m_pages.Add(UnifiedAnalyticsServerSetupViewModel.Info);
            m_pages.Add(ServerAppearanceSearchSetup.Info);
            m_pages.Add(ServerConfigurationViewModel.Info);
            m_pages.Add(GeneralClusterSetupPage.Info);
            m_pages.Add(UserMgmt.UserMgmtPanel.Info);
            m_pages.Add(SecuritySettings.Info);
            m_pages.Add(AlarmMgmtSetupPage.Info);
            m_pages.Add(ExternalNotificationSetup.Info);
            m_pages.Add(RuleMgmtSetupPage.Info);
            m_pages.Add(BackupSettings.Info);
            m_pages.Add(RestoreSettings.Info);
            m_pages.Add(SiteViewSetupPage.Info);
            m_pages.Add(ClusterMgmtSetupPanel.Info);
            m_pages.Add(DeviceConnectionSetupPanel.Info);
            m_pages.Add(AccessControlSetup.Info);
			m_pages.Add(CloudSetup.Info);
            m_pages.Add(AccessControlSetupDeprecated.Info);
			m_pages.Add(SiteUpgrade.Info);
			m_pages.Add(LicensingSetup.Info);
            m_pages.Add(PrivacySetup.Info);
            m_pages.Add(LprWatchListsSetup.Info);
            m_pages.Add(AppearanceWatchListSetupPanelFactory.Info);
			m_pages.Add(DoorLinksSettings.Info);
        }

        /// <summary>
        /// Base constructor
        /// </summary>
        public SetupPanel() : base( null, null )
        {
            Text = Localization.GetString( StringIds.SetupWindowTitleText );
            Image = ResourceLoader.GetImageSource( "SetupGeneral" );

            // m_ui already exists here because field initializers run before the constructor body;
            // binding it to this panel lets the markup read SetupPages, PanelState and
            // MixedServerVersions.
            m_ui.DataContext = this;
            m_catalog = GuiManager.Instance.SystemCatalog;
            Gid selection = GuiManager.Instance.SelectionManager.SelectedObject;
            Gid prevSelection = m_selectedObject;

            // m_selectedObject is still null at this point, so going through the setter starts
            // tracking a non-null selection, computes PanelState and builds the first page list.
            Selection = selection;

            // The pages follow what is selected in the system tree beside the panel.
            GuiManager.Instance.SelectionManager.SelectionChanged += OnSelectionChanged_;
        }

        private void OnSelectionChanged_()
        {
            // Assigning through Selection reruns tracking, state and the page list for the newly
            // selected object.
            Selection = GuiManager.Instance.SelectionManager.SelectedObject;
        }

        /// <summary>
        /// The system tree is shown beside the panel: its selection picks the pages.
        /// </summary>
        public override bool ShowSystemTree
        {
            get { return true; }
        }


        /// <summary>
        /// Called when user is about to logoff or will be closed.
        /// </summary>
        public override void Dispose()
        {
            // Unsubscribed first so that a selection change arriving during disposal can no longer
            // rebuild pages.
            GuiManager.Instance.SelectionManager.SelectionChanged -= OnSelectionChanged_;
            m_groups.Dispose();
            // Removes the catalog handlers added for the last selection; StopTrackingSelection_
            // returns at once when it is null.
            StopTrackingSelection_( m_selectedObject );
            base.Dispose();
        }

        /// <summary>
        /// Access to selected entity.
        /// </summary>
        public Gid Selection
        {
            get
            {
                return m_selectedObject;
            }
            set
            {
                // The old value is kept so UpdateSelection_ can move the catalog subscriptions
                // from it to the new one.
                Gid previous = m_selectedObject;
                m_selectedObject = value;
                UpdateSelection_( previous );
                // Raised after UpdateSelection_, so listeners already see the new PanelState and
                // SetupPages.
                OnPropertyChanged_( "Selection" );
            }
        }

        /// <summary>
        /// Access to panel state.
        /// </summary>
        public SetupPanelState PanelState
        {
            get
            {
                return m_panelState;
            }
            set
            {
                SetValue_( ref m_panelState, value, "PanelState" );
            }
        }


        /// <summary>
        /// Returns true if the selected entity item mix server versions.
        /// </summary>
        public bool MixedServerVersions
        {
            get
            {
                return m_mixedServers;
            }
            set
            {
                SetValue_( ref m_mixedServers, value, "MixedServerVersions");
            }
        }

        /// <summary>
        /// Updates tracking, panel state and setup page list for the selected entity.
        /// </summary>
        /// <param name="previouslySelectedItem"></param>
        private void UpdateSelection_( Gid previouslySelectedItem )
        {
            // If the selected item changed, update our desriptors.
            if( m_selectedObject != previouslySelectedItem )
            {
                // Unsubscribes before subscribing. When the same value is passed, as
                // OnInfoObjectChanged_ does, this step is skipped and only state and pages are
                // refreshed.
                StopTrackingSelection_( previouslySelectedItem );
                StartTrackingSelection_( m_selectedObject );
            }

            UpdateSetupPanelState_();

            // If the panel state is setup, update the setup page list.
            if( SetupPanelState.Setup == m_panelState )
            {
                // Create new TaskGroups object.
                m_groups = new TaskGroups();

                // When the selection maps to a cluster, every server of that cluster is compared
                // below.
                ClusterGid cid = m_selectedObject.ToClusterGid;

                EagleCs.Version version = null;
                bool mixedServerVersions = false;
                if( cid != null )
                {
                    // The first server's version is the reference, and only Major and Minor are
                    // compared. For example, servers at 7.2, 7.2 and 7.3 count as mixed, while
                    // 7.2.1 and 7.2.5 do not. With no cluster or no servers the flag stays false.
                    foreach( IServerInfo server in m_catalog.GetServers( cid ) )
                    {
                        if( version == null )
                        {
                            version = server.Version;
                        }
                        if( version.Major != server.Version.Major || version.Minor != server.Version.Minor )
                        {
                            mixedServerVersions = true;
                        }
                    }
                }


                // Carries the selection and the mixed-version flag to each handler. Because it is
                // passed by ref, a change made by one handler is seen by the handlers after it.
                SetupAvailabilityInfo info = new SetupAvailabilityInfo();
                info.gid = m_selectedObject;
                info.mixedServerVersions = mixedServerVersions;
                MixedServerVersions = mixedServerVersions;

                // Handlers read info.gid, so they are consulted only for a non-null selection.
                if( m_selectedObject != null )
                {
                    foreach( ISetupPageInfo page in m_pages )
                    {
                        if( page.AvailabilityHandler( ref info ) )
                        {
                            // Copied per iteration so each command's lambda holds its own page
                            // descriptor.
                            ISetupPageInfo localInfo = page;
                            // Commands are grouped by page.Group; running one opens the page
                            // through ShowSetupPage_, and IsNewFeature drives the new-feature
                            // label.
                            m_groups.Add( page.Group, new Command( () => ShowSetupPage_( localInfo ), null, null, page.Title, null, null, page.Vector ) { ShowNewFeatureLabel = page.IsNewFeature } );
                        }
                    }
                }

                // Raised only in the Setup state; in other states SetupPages keeps returning the
                // last groups built while PanelState changes.
                OnPropertyChanged_( "SetupPages" );
            }
        }

        /// <summary>
        /// Start tracking the current selection for updates.
        /// </summary>
        /// <param name="id"></param>
        private void StartTrackingSelection_( Gid id )
        {
            if( id == null )
            {
                return;
            }

            ISystemCatalog catalog = GuiManager.Instance.SystemCatalog;

            // Each branch here must have a matching branch in StopTrackingSelection_ so every
            // handler is removed again. An AccessControlGid, or any other type, matches no branch
            // and subscribes to nothing.
            if( id as ClusterGid != null )
            {
                catalog.ClusterInfoChanged[id as ClusterGid] += OnInfoObjectChanged_;
                catalog.ClusteredServerInfoListChanged[id as ClusterGid] += OnClusterServersChanged_;
                foreach( IServerInfo info in catalog.GetServers( id as ClusterGid ) )
                {
                    catalog.ServerInfoChanged[info.Id] += OnInfoObjectChanged_;
                }
            }
            else if( id as ServerGid != null)
            {
                // A server selection subscribes to its cluster's server list and to every server
                // in that cluster, so changes to sibling servers also trigger a refresh.
                catalog.ClusteredServerInfoListChanged[( id as ServerGid ).ToClusterGid] += OnClusterServersChanged_;
                catalog.GetServers( ( id as ServerGid ).ToClusterGid ).ToList().ForEach( delegate( IServerInfo s )
                {
                    catalog.ServerInfoChanged[s.Id] += OnInfoObjectChanged_;
                } );
            }
            else if( id as DeviceGid != null )
            {
                // A device selection follows both its root device and the entity itself.
                catalog.RootInfoChanged[( (DeviceGid)id ).ToRootDeviceGid] += OnInfoObjectChanged_;
                catalog.EntityInfoChanged[(DeviceGid)id ] += OnInfoObjectChanged_;
            }
        }

        /// <summary>
        /// Stop tracking the current selection.
        /// </summary>
        /// <param name="id"></param>
        private void StopTrackingSelection_( Gid id )
        {
            if( id == null )
            {
                return;
            }

            ISystemCatalog catalog = GuiManager.Instance.SystemCatalog;

            // Servers are enumerated again when stopping; servers that joined or left in between
            // were kept in step by OnClusterServersChanged_.
            if( id as ClusterGid != null )
            {
                catalog.ClusterInfoChanged[id as ClusterGid] -= OnInfoObjectChanged_;
                catalog.ClusteredServerInfoListChanged[id as ClusterGid] -= OnClusterServersChanged_;
                foreach( IServerInfo info in catalog.GetServers( id as ClusterGid ) )
                {
                    catalog.ServerInfoChanged[info.Id] -= OnInfoObjectChanged_;
                }
            }
            else if( id as ServerGid != null )
            {
                catalog.ClusteredServerInfoListChanged[( id as ServerGid ).ToClusterGid] -= OnClusterServersChanged_;
                catalog.GetServers( ( id as ServerGid ).ToClusterGid ).ToList().ForEach( delegate( IServerInfo s )
                {
                    catalog.ServerInfoChanged[s.Id] -= OnInfoObjectChanged_;
                } );
            }
            else if( id as DeviceGid != null )
            {
                catalog.RootInfoChanged[( (DeviceGid)id ).ToRootDeviceGid] -= OnInfoObjectChanged_;
                catalog.EntityInfoChanged[(DeviceGid)id] -= OnInfoObjectChanged_;
            }
        }


        /// <summary>
        /// Called when the servers of the tracked cluster change.
        /// </summary>
        private void OnClusterServersChanged_( IEnumerable<IServerInfo> updated, IEnumerable<ServerGid> removed )
        {
            ISystemCatalog catalog = GuiManager.Instance.SystemCatalog;

            // Keeps the per-server subscriptions in line with cluster membership. It does not
            // itself recompute the state or the pages.
            foreach( IServerInfo info in updated )
            {
                catalog.ServerInfoChanged[info.Id] += OnInfoObjectChanged_;
            }

            foreach( ServerGid gid in removed )
            {
                catalog.ServerInfoChanged[gid] -= OnInfoObjectChanged_;
            }
        }


        /// <summary>
        /// Updates the setup panel state.
        /// </summary>
        private void UpdateSetupPanelState_()
        {
            // Determine the setup page state based on selected entity status.
            SetupPanelState state = SetupPanelState.Setup;
            ISystemCatalog catalog = GuiManager.Instance.SystemCatalog;

            // A selection of a type that no branch below matches keeps the initial Setup value.
            if( m_selectedObject == null )
            {
                state = SetupPanelState.NoSelection;
            }
            else
            {
                if( m_selectedObject as ClusterGid != null )
                {
                    ClusterInfo info = catalog.GetCluster( m_selectedObject as ClusterGid );

                    // A cluster needs to be both authenticated and available. A server, below,
                    // needs to be both connected and authenticated.
                    if( info == null || !info.IsAuthenticated || !info.IsAvailable )
                    {
                        state = SetupPanelState.NoSelection;
                    }
                    else
                    {
                        state = SetupPanelState.Setup;
                    }
                }
                else if( m_selectedObject as ServerGid != null )
                {
                    IServerInfo info = catalog.GetServer( m_selectedObject as ServerGid );
                    if( info == null || !info.IsConnected || !info.IsAuthenticated )
                    {
                        state = SetupPanelState.NoSelection;
                    }
                    else
                    {
                        state = SetupPanelState.Setup;
                    }
                }
                else if( m_selectedObject as DeviceGid != null )
                {
                    IRootInfo info = catalog.GetRoot( m_selectedObject as DeviceGid );
                    if( info == null )
                    {
                        state = SetupPanelState.NoSelection;
                    }
                    else if( info.IsUpgrading )
                    {
                        state = SetupPanelState.DeviceUpgrading;
                    }
                    else if( info.IsConnected && !info.IsError && ( info.IsActive || info.FailoverLevel > 0 ) )
                    {
                        state = SetupPanelState.Setup;
                    }
                    else
                    {
                        state = SetupPanelState.NoSelection;
                    }
                }
                else if( m_selectedObject as AccessControlGid != null )
                {
                    // An access control root needs only to be connected.
                    AccessControlRootStatus info = (AccessControlRootStatus)catalog.GetAccessControlRootStatus( m_selectedObject as AccessControlGid );
                    if( info == null )
                    {
                        state = SetupPanelState.NoSelection;
                    }
                    else if( info.IsConnected )
                    {
                        state = SetupPanelState.Setup;
                    }
                    else
                    {
                        state = SetupPanelState.NoSelection;
                    }
                }
            }


            // Apply new state.
            PanelState = state;
        }



        /// <summary>
        /// Called when an object that we're interested in changes.
        /// </summary>
        /// <param name="infoObject"></param>
        private void OnInfoObjectChanged_( object infoObject )
        {
            // Passing the current selection as the previous one keeps the subscriptions and
            // recomputes only the state, the mixed flag and the pages.
            UpdateSelection_( m_selectedObject );
        }



        private void ShowSetupPage_( ISetupPageInfo info )
        {
            ISystemCatalog catalog = GuiManager.Instance.SystemCatalog;
            string name = null;

            // Looks up a display name for the title; any other selection type leaves the name
            // null.
            switch( m_selectedObject.Type )
            {
                case GidType.Server:
                    {
                        IServerInfo server = catalog.GetServer( (ServerGid)m_selectedObject );
                        if( server != null )
                        {
                            name = server.Name;
                        }
                        break;
                    }
                case GidType.ClusterEntity:
                    {
                        ClusterInfo cluster = catalog.GetCluster( (ClusterGid)m_selectedObject );
                        if( cluster != null )
                        {
                            name = cluster.Name;
                        }
                        break;
                    }
                case GidType.DeviceEntity:
                    {
                        IEntityInfo entity = catalog.GetEntity( (DeviceGid)m_selectedObject );
                        IRootInfo root = catalog.GetRoot( (DeviceGid)m_selectedObject );
                        if( entity != null )
                        {
                            name = entity.Name;
                        }
                        else
                        {
                            if( root != null )
                            {
                                // The entity's own name is preferred over the root's. A root of
                                // the EagleMediaSystem API type is named by the converter's text
                                // for that type instead of by its root name.
                                if(root.ApiType == DeviceApiType.EagleMediaSystem)
                                {
                                    name = System.Convert.ToString( DeviceApiTypeConverter.Instance.Convert( root.ApiType, null, null, null ) );
                                }
                                else
                                {
                                    name = root.Name;
                                }
                            }
                        }
                        break;
                    }
            }

            string title = null;
            // With a name, the localized form text is combined with the page title and the name
            // through its % operator; with a null or empty name, the bare page title is used.
            if( !String.IsNullOrEmpty( name ) )
            {
                title = (string)( Localization.GetString( StringIds.SetupPageFormText ) % info.Title % name );
            }
            else
            {
                title = info.Title;
            }

            // The creation info carries the title, the selection and this panel; construction is
            // handed over to the descriptor's Create.
            var setupCreationInfo = new SetupCreationInfo( title, m_selectedObject, this );
            info.Create( ref setupCreationInfo );
        }

        /// <summary>
        /// Access to groups of available tasks for entities.
        /// </summary>
        public IEnumerable<TaskGroup> SetupPages
        {
            get
            {
                // Returns the groups from the latest Setup-state rebuild, or the empty initial
                // TaskGroups.
                return m_groups.Groups;
            }
        }

        /// <summary>
        /// Access to the tab UI content.
        /// </summary>
        public override FrameworkElement TabContent
        {
            get
            {
                return m_ui;
            }
        }

        /// <summary>
        /// Created together with the instance, before the constructor body runs.
        /// </summary>
        SetupPanelUI m_ui = new SetupPanelUI();
        /// <summary>
        /// Replaced by a new TaskGroups on each Setup-state update.
        /// </summary>
        TaskGroups m_groups = new TaskGroups();
    }

}
