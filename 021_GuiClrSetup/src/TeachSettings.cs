/*
 * Provides a setup tab that lists the teach markers of one device and lets the user sort them.
 * Selecting a marker moves playback to it, highlights it on the timeline and highlights its object
 * in the image. The constructor builds the commands and creates the UI bound to this panel, then
 * opens a marker view from the factory with change and delete handlers; Dispose closes that view
 * with the same device and handlers. Marker updates arrive through those handlers, and only the
 * last value of a batch makes the panel re-sort, recount the title and raise TeachMarkers. The
 * static Info property and OnSetupAvailabilityChanged_ decide whether the page is offered and for
 * which device.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using EagleClr;
using Localization = EagleClr.Localization;
using GuiClr;
using GuiClr.App;
using GuiClr.Behaviours;
using GuiClr.Client.SetupWindows;
using GuiClr.ImagePanel;
using GuiClr.ImagePanel.Analytics;
using GuiClr.Iotas;

namespace GuiClr.Setup
{
    public class TeachSettings : TabPanel
    {
        /// <summary>
        /// Order matters here: the commands exist before the UI binds to them, and
        /// TeachMarkerDeviceView is assigned before Sort_ and UpdateMarkerListTitle_, because both
        /// read its MarkerList.
        /// </summary>
        public TeachSettings(DeviceGid deviceId) : base(null, null)
        {
            m_deviceId = deviceId;

            CreateTeachSetCommands_();
            CreateClearMarkersCommand_();

            Text = Localization.GetString("TeachSettingsTitle");

            m_ui = new TeachSettingsUI();
            m_ui.DataContext = this;

            // The handlers are kept in fields so that Dispose can pass ViewClose the same handlers
            // that were given to ViewOpen.
            m_changedMarkersHandler = ChangedMarkers_;
            m_deletedMarkersHandler = DeletedMarkers_;
            // If the factory reports a failure for this view, OnViewFail_ closes the panel.
            TeachMarkerDeviceView = GuiManager.Instance.TeachMarkerViewFactory.ViewOpen(deviceId, m_changedMarkersHandler, m_deletedMarkersHandler, OnViewFail_);

            m_sortCommand = new Command(null, OnSort_);

            // The first sort uses the field defaults, StartTimeAsDateTime ascending, until a
            // column header is clicked.
            Sort_();
            UpdateMarkerListTitle_();
            OnPropertyChanged_("TeachMarkers");
        }

        /// <summary>
        /// Builds a new page descriptor on each get. The factory delegate returns null unless the
        /// selection is a non-root DeviceGid.
        /// </summary>
        public static ISetupPageInfo Info
        {
            get
            {
                return new TabPanelSetupPage<TeachSettings>(
                    Localization.GetString("TeachSettingsTitle"),
                    Res.ResourceLoader.GetSvgSource("SvgIconsSetupTeachByExample"),
                    Localization.GetString("SetupCategoryDeviceAnalytics"),
                    OnSetupAvailabilityChanged_,
                    delegate (SetupCreationInfo setupInfo)
                    {
                        if (setupInfo.selectedObject.Type != GidType.DeviceGid)
                        {
                            return null;
                        }

                        var deviceId = setupInfo.selectedObject as DeviceGid;
                        if ((deviceId == null) || deviceId.IsRoot)
                        {
                            return null;
                        }

                        // Only the first DeviceConnectionDestination link is used. For example, a
                        // device D linked to E opens the panel for E, while an unlinked D opens it
                        // for D.
                        var deviceConxLink  = GuiManager.Instance.SystemCatalog.GetLinksWithSource(new LinkKey(deviceId, LinkType.DeviceConnectionDestination)).FirstOrDefault();
                        if (deviceConxLink != null)
                        {
                            deviceId = deviceConxLink.Target as DeviceGid;
                        }

                        return GuiManager.Instance.CreateTeachSettings(deviceId);
                    }
                    );
            }
        }

        public override FrameworkElement TabContent
        {
            get { return m_ui; }
        }

        /// <summary>
        /// GetDefaultView returns the same view for the same collection, so the sort descriptions
        /// set in Sort_ apply to this binding.
        /// </summary>
        public ICollectionView TeachMarkers
        {
            get { return CollectionViewSource.GetDefaultView(TeachMarkerDeviceView.MarkerList); }
        }

        public TeachMarker SelectedTeachMarker
        {
            get { return m_selectedMarker; }

            set
            {
                // Deselecting a non-null old marker still moves playback to that marker's start
                // time, but the second call then sets the new marker's time. The field must be
                // assigned before the second call, because SetTimelineHighlight_ reads
                // m_selectedMarker rather than its argument.
                SetMarkerActiveState_(m_selectedMarker, false, false, true);
                m_selectedMarker = value;
                SetMarkerActiveState_(m_selectedMarker, true, true, true);

                OnPropertyChanged_("SelectedTeachMarker");

                // Highlight.
                uint? id = null;
                if (m_selectedMarker != null)
                {
                    id = m_selectedMarker.ObjectId;
                }

                ImagePanel.ImagePanel imagePanel;
                // The image panel is found by name inside the UI. It is updated only when a marker
                // is selected, so with no selection this step is skipped.
                if ((imagePanel = TabContent.FindName("m_imagePanel") as ImagePanel.ImagePanel) != null && id.HasValue)
                {
                    imagePanel.SetHighlightedObjectIds(new Dictionary<uint, ClassifiedObjectBoundingBoxColor> { { id.Value, ClassifiedObjectBoundingBoxColor.SoftTargetColor } });
                }
            }
        }

        public ITeachMarkerDeviceView TeachMarkerDeviceView { get; }

        public DeviceGid SelectedCamera
        {
            get { return m_deviceId; }
        }

        public string MarkerListTitle
        {
            get
            {
                return m_markerListTitle;
            }
            set
            {
                SetValue_(ref m_markerListTitle, value, () => MarkerListTitle);
            }
        }

        public Command SortCommand
        {
            get { return m_sortCommand; }
        }

        public ObservableCollection<Command> TeachSetCommands
        {
            get { return m_commands; }
            set { SetValue_(ref m_commands, value, () => TeachSetCommands); }
        }

        public Command ClearMarkersCommand
        {
            get { return m_clearCommand; }
            set { SetValue_(ref m_clearCommand, value, () => ClearMarkersCommand); }
        }

        /// <summary>
        /// Maps the clicked column's localized header text back to a TeachMarker property name,
        /// then re-sorts. Arguments that are not sort tuples are ignored, and any header not listed
        /// here, including the state column, sorts by IsProtected.
        /// </summary>
        private void OnSort_(object obj)
        {
            var t = obj as ListViewSortingBehaviours.ListViewSortTuple;
            if(t == null) { return; }

            m_sortDirection = t.SortDirection;

            // ColumnObject must be the header string. It is compared with the current
            // localization, so the headers and these lookups must come from the same language.
            var colTitle = (string)t.ColumnObject;
            if(colTitle == Localization.GetString("TeachSettingsMarkersTime"))
            {
                m_sortProperty = "StartTimeAsDateTime";
            }
            else if(colTitle == Localization.GetString("TeachSettingsMarkersResponse"))
            {
                m_sortProperty = "TeachResponse";
            }
            else if(colTitle == Localization.GetString("TeachSettingsMarkersClass"))
            {
                m_sortProperty = "ObjectClassAsString";
            }
            else if(colTitle == Localization.GetString("TeachSettingsMarkersCreator"))
            {
                m_sortProperty = "UserName";
            }
            else if(colTitle == Localization.GetString("TeachSettingsMarkersCreationTime"))
            {
                m_sortProperty = "CreationTimeAsDateTime";
            }
            else
            {
                // Markers protected state column. Corresponds to (colTitle == Localization.GetString("TeachSettingsMarkersState"))
                m_sortProperty = "IsProtected";
            }

            Sort_();
        }

        /// <summary>
        /// Clears the existing sort and adds a single description, so the view is never sorted by
        /// more than one property, then refreshes it.
        /// </summary>
        private void Sort_()
        {
            var view = CollectionViewSource.GetDefaultView(TeachMarkerDeviceView.MarkerList);
            view.SortDescriptions.Clear();

            var sd = new SortDescription(m_sortProperty, m_sortDirection);
            view.SortDescriptions.Add(sd);
            view.Refresh();
        }

        private void CreateClearMarkersCommand_()
        {
            var clearCommand = new TeachCommandClearMarkers(this);
            // Available is set to true on the line before the check, so m_clearCommand is assigned
            // on every construction.
            clearCommand.Available = true;

            if (clearCommand.Available)
            {
                m_clearCommand = clearCommand;
            }
        }

        private void CreateTeachSetCommands_()
        {
            // Clearing first leaves the collection holding exactly two commands, in
            // apply-then-restore order.
            m_commands.Clear();
            var apply = new TeachCommandApply(this) {Available = true};
            var restore = new TeachCommandRestore(this) {Available = true};

            m_commands.Add(apply);
            m_commands.Add(restore);
        }

        public override void Dispose()
        {
            GuiManager.Instance.TeachMarkerViewFactory.ViewClose(m_deviceId, m_changedMarkersHandler, m_deletedMarkersHandler);
            base.Dispose();
        }

        /// <summary>
        /// Returns true only when all of these hold. The selection is a non-root DeviceGid and
        /// server versions are not mixed. The user has ManagementUpdate on the connection target,
        /// or on the device itself when it is unlinked, and ViewLiveVideo on its root device.
        /// Finally, either the root supports teach by example itself, or a connected server-side
        /// analytics source that links to this device supports it and grants
        /// ViewAnalyticsConfigAndStatus.
        /// </summary>
        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid.Type != GidType.DeviceGid)
            {
                return false;
            }

            // Hide for downlevel servers since undecorated endpoints may exist, the UI may not necessarily work,
            // is unnecessarily complicated and not likely to work in the field.
            if (info.mixedServerVersions)
            {
                return false;
            }

            var deviceId = info.gid as DeviceGid;
            if ((deviceId == null) || deviceId.IsRoot)
            {
                return false;
            }

            // Device connection?
            var deviceConxLink = GuiManager.Instance.SystemCatalog.GetLinksWithSource(new LinkKey(deviceId, LinkType.DeviceConnectionDestination)).FirstOrDefault();
            DeviceGid deviceConxTarget = null;
            if (deviceConxLink != null)
            {
                deviceConxTarget = deviceConxLink.Target as DeviceGid;
            }

            // For example, device D linked to E checks ManagementUpdate on E, while live video
            // permission is still checked on D's own root device.
            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManagementUpdate, deviceConxTarget ?? deviceId))
            {
                return false;
            }

            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ViewLiveVideo, deviceId.ToRootDeviceGid))
            {
                return false;
            }

            var root = GuiManager.Instance.SystemCatalog.GetRoot(deviceId);

            if (root == null)
            {
                return false;
            }

            // Device native analytics (Driver based)
            if (root.SetupInfo.AnalyticCaps.HasFlag(SetupAnalyticCaps.SupportsTeachByExample))
            {
                return true;
            }

            // Check if any server has analytics that the setup settings maybe hosted under.
            // The list of cluster analytics servers should be irrelevant as we need to select the hosting machine of the setup settings for the selected device,
            // and not any other analytics server, since they won't be able to find each others setup settings.
            var analyticsServerInfo = DeviceOps.FindServerSideAnalyticsSource(deviceId);
            // A missing or disconnected analytics source hides the page even if other analytics
            // servers exist.
            if (analyticsServerInfo == null || !analyticsServerInfo.IsConnected)
            {
                return false;
            }

            // Make sure the selected device actually is in the analytics server selection scope.
            if (!GuiManager.Instance.SystemCatalog.GetLinksWithSource(new LinkKey(analyticsServerInfo.Id, LinkType.DeviceConnectionDestination))
                    .Where(l => l.Target == deviceId).Any())
            {
                return false;
            }

            // Both the permission and the capability flag on the analytics source are required.
            return (GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ViewAnalyticsConfigAndStatus, analyticsServerInfo.Id) &&
                    analyticsServerInfo.AnalyticCaps.HasFlag(SetupAnalyticCaps.SupportsTeachByExample));
        }

        protected override void OnActiveChanged_()
        {
            // Activity tracking happens only once the panel is hosted in a view window, because
            // SetDeviceActiveState_ dereferences ParentViewWindow.
            if(ParentViewWindow != null)
            {
                SetDeviceActiveState_(Active);
            }
        }

        protected void SetTimelineHighlight_(bool bZoomToHighlight)
        {
            if(m_selectedMarker != null)
            {
                // The highlight starts and ends at the marker's start time, so it marks a single
                // instant on that marker's device.
                Playback.SetHilight(new TimelineHilightDevice(m_selectedMarker.DeviceGid, m_selectedMarker.StartTimeAsDateTime, m_selectedMarker.StartTimeAsDateTime), bZoomToHighlight);
            }
        }

        protected override void OnGlobalSyncChanged_(bool bIsGloballySynced)
        {
            base.OnGlobalSyncChanged_(bIsGloballySynced);
            ImagePanel.ImagePanel imagePanel;
            // using the performant overload causes a RegionsChanged event that causes an apply to the Calibration Zones. So use the horrible one instead.
            if((imagePanel = TabContent.FindName("m_imagePanel") as ImagePanel.ImagePanel) != null)
            {
                imagePanel.PlaybackChanged();
            }
        }

        private void OnViewFail_(EagleClr.Error error)
        {
            // When the marker view reports an error, the whole panel closes.
            Close();
        }

        private void ChangedMarkers_(string path, Iota value, bool bIsLastValue)
        {
            // We eat all events except last value since we need to be sorted
            // We don't care about the paths since it is just markers under this device
            if (bIsLastValue)
            {
                Sort_();
                UpdateMarkerListTitle_();
                OnPropertyChanged_("TeachMarkers");
            }
        }

        private void DeletedMarkers_(string path, bool bIsLastValue)
        {
            // Works like ChangedMarkers_ but for deletions: only the final deletion of a batch
            // re-sorts and refreshes.
            if (bIsLastValue)
            {
                Sort_();
                UpdateMarkerListTitle_();
                OnPropertyChanged_("TeachMarkers");
            }
        }

        // Because we don't want to change the tree item itself when clients / api change the number of teach markers and teach markers response, we update the content instead of the model
        private void UpdateMarkerListTitle_()
        {
            if(m_ui == null)
            {
                return;
            }

            // Every marker is counted in one of the two totals according to TeachResponse. For
            // example, three responding markers and two non-responding ones give 3 and 2.
            uint defaultResponseMarkersCount = 0;
            uint defaultNonResponseMarkersCount = 0;

            foreach (TeachMarker marker in TeachMarkerDeviceView.MarkerList)
            {
                if (marker.TeachResponse)
                {
                    defaultResponseMarkersCount++;
                }
                else
                {
                    defaultNonResponseMarkersCount++;
                }
            }

            // The response count is applied with % before the non-response count, and three spaces
            // separate the label from the counts text.
            string label = Localization.GetString("TeachMarkersLabel") + "   " + Localization.GetString("TeachMarkersLabelCounts") % defaultResponseMarkersCount % defaultNonResponseMarkersCount;

            MarkerListTitle = label;
        }

        private void SetDeviceActiveState_(bool bState)
        {
            // Marks this panel's device as active or inactive for DeviceAnalytics tracking in the
            // hosting window.
            ParentViewWindow.ActiveObjectTracker.SetActive(m_deviceId, TrackingType.DeviceAnalytics, bState);
        }

        // Set a specific marker must happen without affecting any other markers. Since we access markers by number and we have no clear way to invalidate or change markers number.
        private void SetMarkerActiveState_(TeachMarker marker, bool bState, bool bZoomToLocation, bool bSetTimeToBookmark)
        {
            // The timeline highlight follows the currently selected marker, not the marker
            // argument, and it zooms only when bZoomToLocation is true.
            if (bState)
            {
                SetTimelineHighlight_(bZoomToLocation);
            }

            // Playback goes to the marker's exact start time whenever bSetTimeToBookmark is true,
            // even when bState is false.
            if (marker != null && bSetTimeToBookmark)
            {
                Playback.SetCurrentTime(marker.StartTimeAsDateTime, SavedViews.SetTimeType.ExactTime, false);
            }
        }

        private ListSortDirection m_sortDirection = ListSortDirection.Ascending;
        private string m_sortProperty = "StartTimeAsDateTime";
        private Command m_sortCommand;

        /// <summary>
        /// Initialised here because CreateTeachSetCommands_ runs in the constructor and clears this
        /// collection.
        /// </summary>
        private ObservableCollection<Command> m_commands= new ObservableCollection<Command>();

        private TeachMarker m_selectedMarker;
        private Command m_clearCommand;

        private string m_markerListTitle;
        protected TeachSettingsUI m_ui;

        /// <summary>
        /// The device given to the constructor. When the page is created through Info, this is
        /// already the connection target if the device has one.
        /// </summary>
        private DeviceGid m_deviceId;

        private GuiClr.Directory.ValueChangedHandler m_changedMarkersHandler;
        private GuiClr.Directory.ValueDeletedHandler m_deletedMarkersHandler;
    }
}
