/*
 * Builds the alarm search panel. It copies each alarm configuration the user may see into a
 * name-sorted map of alarm sources and lets the user pick some of them. From the picked sources it
 * derives the cameras to mark active for playback and to list. A search sends the picked alarm ids
 * and the panel's time range to the search view-controller. When a result is selected, the panel
 * finds its alarm configuration, refreshes the device list if it differs, highlights the result on
 * the timeline and rebuilds the action commands. The config manager's events keep the source map
 * current until Dispose unsubscribes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using EagleCs;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.App.Enums;
using GuiClr.ImagePanel;
using EagleClr;
using Localization = EagleClr.Localization;

namespace GuiClr.Search
{
    public class AlarmSearchPanel : SearchPanel, IAlarmSearchPanel
    {
        public AlarmSearchPanel(
            IAlarmConfigManager alarmConfigManager,
            TimeRange? selection = null,
            ISearchVC searchVC = null
        ) :
            base(selection, searchVC, null)
        {
            // Every handler below dereferences the manager, so a null one is rejected at
            // construction rather than on the first event.
            m_alarmConfigManager = alarmConfigManager ?? throw new ArgumentNullException("alarmConfigManager");
            Text = Localization.GetString("SearchPanelAlarmTitle");

            SearchContext = ExportEntryPoint.Alarms;
            Category = DataTrackingCategories.AlarmsPanel;
            
            // Both maps order their entries with these comparisons, so alarm sources and listed
            // devices appear sorted by name.
            m_alarmSources.Comparison = (a1, a2) => a1.Name.CompareTo(a2.Name);
            m_selectedAlarmDevices.Comparison = (e1, e2) => e1.Name.CompareTo(e2.Name);

            // The handlers are attached before the existing configs are loaded through the same
            // Added handler. This way, configs present at startup and those added later pass the
            // same permission filter.
            m_alarmConfigManager.AlarmConfigListAdded += OnAlarmConfigListAdded_;
            m_alarmConfigManager.AlarmConfigListUpdated += OnAlarmConfigListUpdated_;
            m_alarmConfigManager.AlarmConfigListRemoved += OnAlarmConfigListRemoved_;
            OnAlarmConfigListAdded_(m_alarmConfigManager.GetAllAlarmConfigs());

            // Attached after the initial load because that load fills only m_alarmSources and
            // never touches the selection.
            m_selectedAlarmSources.CollectionChanged += OnSelectedAlarmSourcesChanged_;

            // A device's settings button opens that device's settings (as the tree's properties
            // command does); a double-clicked result zooms the timeline to its highlight.
            NavigateAndOpenSettingPanelCommand = new Command(null, id => GuiManager.Instance.EditDevice(id as DeviceGid));
            DoubleClick_Command = new Command(() => SetTimelineHighlight_(true));

            // The WPF view is created only on an STA thread; on any other thread m_ui stays null
            // and TabContent returns null.
            if (System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA)
            {
                m_ui = new AlarmSearchPanelUI();
                m_ui.DataContext = this;
            }
        }

        public IEnumerable AlarmSources => m_alarmSources;

        public Command NavigateAndOpenSettingPanelCommand { get; }

        public Command DoubleClick_Command { get; }

        public override FrameworkElement TabContent => m_ui;

        /// <summary>
        /// The setter replaces the collection and raises a change notification;
        /// CreateAlarmCommands_ clears and refills whichever collection is current at that moment.
        /// </summary>
        public ObservableCollection<Command> SelectedAlarmActions
        {
            get => m_alarmCommands;
            set
            {
                m_alarmCommands = value;
                OnPropertyChanged_("SelectedAlarmActions");
            }
        }

        public IEnumerable SelectedAlarmDevices => m_selectedAlarmDevices;

        public IEnumerable SelectedAlarmSources => m_selectedAlarmSources;

        public override void Dispose()
        {
            m_alarmConfigManager.AlarmConfigListAdded -= OnAlarmConfigListAdded_;
            m_alarmConfigManager.AlarmConfigListUpdated -= OnAlarmConfigListUpdated_;
            m_alarmConfigManager.AlarmConfigListRemoved -= OnAlarmConfigListRemoved_;
            base.Dispose();
        }
        
        /// <summary>
        /// Ids with no entry in m_alarmSources are skipped silently. Each Add already triggers a
        /// rebuild through CollectionChanged, and the closing call rebuilds once more, so the
        /// search button state is also set when nothing was added. Adding the same alarm twice
        /// stores it twice in the selection.
        /// </summary>
        public void ManuallyAddSelectedAlarms(IEnumerable<AlarmGid> alarms)
        {
            foreach (var alarm in alarms)
            {
                if (m_alarmSources.TryGetValue(alarm, out var source))
                {
                    m_selectedAlarmSources.Add(source);
                }
            }

            OnSelectedAlarmSourcesChanged_(null, null);
        }

        /// <summary>
        /// Mirrors the panel's new Active state onto every currently active camera in the tracker.
        /// </summary>
        protected override void OnActiveChanged_()
        {            
            base.OnActiveChanged_();

            foreach (var device in m_activeDevices)
            {
                ParentViewWindow.ActiveObjectTracker.SetActive(device, StreamMode.Playback, Active);
            }
        }

        protected override void OnActiveDeviceChanged_()
        {
            base.OnActiveDeviceChanged_();
            
            if(m_exportCommand != null && (Gid)ActiveDevice != null )
            {
                m_exportCommand.Gid = ActiveDevice;
            }
        }

        /// <summary>
        /// Tells the current image panel, if any, that playback settings changed after the sync
        /// change.
        /// </summary>
        protected override void OnGlobalSyncChanged_(bool isGloballySynced) {
            base.OnGlobalSyncChanged_(isGloballySynced);

            IImagePanel panel = GetImagePanel_();
            panel?.PlaybackChanged();
        }

        /// <summary>
        /// With no picked sources this does nothing. The SortedSet collapses duplicate selections,
        /// so an alarm picked twice is searched once.
        /// </summary>
        protected override void OnSearch_(){

            if(m_selectedAlarmSources.Count == 0 )
            {
                return;
            }

            var alarms = new SortedSet<AlarmGid>();

            foreach (var alarmSource in m_selectedAlarmSources)
            {
                alarms.Add(alarmSource.Id);
            }
            m_searchVC.StartAlarmSearch(alarms, TimeRange.StartTime, TimeRange.EndTime);
        }

        /// <summary>
        /// For a non-alarm result, or one whose configuration cannot be found, the device list is
        /// cleared. In those cases the method returns before the base call and before commands are
        /// rebuilt.
        /// </summary>
        protected override void OnSearchResultChanged_(){

            var result = SelectedSearchResult as ISearchResultAlarm;

            if (result == null) { 
                m_selectedAlarmDevices.Clear();
                return;
            }

            var alarmCfg = GetAlarmConfig_(result);

            if (alarmCfg == null)
            {
                m_selectedAlarmDevices.Clear();
                return;
            }

            // If all of the cameras from the search result are found in the m_selectedAlarmDevices, no need to update them.
            if (alarmCfg.AssociatedCameras.Count() != m_selectedAlarmDevices.Count || 
                alarmCfg.AssociatedCameras.Any(gid => !m_selectedAlarmDevices.ContainsKey(gid)) ||
                result.SearchResultTriggerResult.EventType == SearchResultAlarmTriggerEventType.EventDeviceNonFaceMatch
            )
            {
                // The list is refreshed when its cameras differ from the config's, and always for
                // a non-face-match event. For example, a config with cameras {A,B} and a list
                // holding {A,B} keeps the list and the current ActiveDevice, while a list holding
                // only {A} is rebuilt.
                m_selectedAlarmDevices.Clear();

                if (result.SearchResultTriggerResult.EventType == SearchResultAlarmTriggerEventType.EventDeviceNonFaceMatch)
                {
                    // For a non-face-match event only the device that raised it is shown, and only
                    // if the catalog knows it.
                    var alarmEntity = GuiManager.Instance.SystemCatalog.GetEntity(result.SearchResultTriggerResult.EventDeviceId);
                    if (alarmEntity != null)
                    {
                        // The alarm behind the result is narrowed only if it is still among the
                        // selected sources.
                        var selectedSource = m_selectedAlarmSources.FirstOrDefault(alarm => alarm.Id.Equals(alarmCfg.AlarmGid));
                        if (selectedSource != null)
                        {
                            // This narrows the shared AlarmSource object itself, so later rebuilds
                            // and searches use only this device until a config update resets the
                            // cameras. The setter still filters through the catalog, which can
                            // leave the list empty.
                            selectedSource.AssociatedCameras = new List<DeviceGid> { result.SearchResultTriggerResult.EventDeviceId };
                        }
                        // Rebuilds the active and selected device lists, so the event device may
                        // already be in the map when the end of this block is reached.
                        OnSelectedAlarmSourcesChanged_("", new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                        // The rebuild above may have dropped the event device (for example, when
                        // the catalog filter removed it), so it is added back here explicitly;
                        // both checks avoid double entries.
                        if (!m_activeDevices.Contains(result.SearchResultTriggerResult.EventDeviceId))
                        {
                            m_activeDevices.Add(result.SearchResultTriggerResult.EventDeviceId);
                        }

                        if (!m_selectedAlarmDevices.ContainsKey(result.SearchResultTriggerResult.EventDeviceId))
                        {
                            m_selectedAlarmDevices.Add(result.SearchResultTriggerResult.EventDeviceId, alarmEntity);
                        }
                    }
                }
                else
                {
                    // Cameras the catalog does not return are left out of the list.
                    foreach (var device in alarmCfg.AssociatedCameras)
                    {
                        var entityInfo = GuiManager.Instance.SystemCatalog.GetEntity(device);
                        if (entityInfo != null)
                        {
                            m_selectedAlarmDevices.Add(device, entityInfo);
                        }
                    }
                }

                if (m_selectedAlarmDevices.Count > 0)
                {
                    // The first device in the name-sorted map becomes active; when the map is
                    // empty, ActiveDevice keeps its previous value.
                    ActiveDevice = m_selectedAlarmDevices.First().Id;
                }
            }

            // Without an active device the timeline highlight is skipped, although the base update
            // and command rebuild still run.
            if ((Gid) ActiveDevice != null)
            {
                Playback.SetHilight(new TimelineHilightDevice(ActiveDevice, result.StartTime, result.EndTime), true);
            }

            base.OnSearchResultChanged_();

            CreateAlarmCommands_();
        }

        /// <summary>
        /// Clearing first ensures that a result with no alarm or config leaves no stale actions.
        /// Export-to-queue is added only when the ExportFiles privilege is granted for
        /// ActiveDevice. The bookmark and file-export commands are always added, with Available
        /// reflecting the bookmark capability and the same privilege.
        /// </summary>
        private void CreateAlarmCommands_()
        {
            m_alarmCommands.Clear();
            var ensResult = SelectedSearchResult as ISearchResultAlarm;
            if (ensResult == null) { return; }

            var alarmCfg = GetAlarmConfig_(ensResult);
            if (alarmCfg == null) { return; }

            var allowed = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ExportFiles, ActiveDevice);

            var exportCommand = new Command(SendToExportQueue_)
            {
                Available = allowed,
                Text = Localization.GetString("SearchResultActionExportText")
            };

            var addBookmarkCommand = new ResultCommandAddBookmark(alarmCfg.AssociatedCameras, SelectedSearchResult.StartTime, SelectedSearchResult.EndTime, this)
            {
                Available = GuiManager.Instance.HasCap(AppCaps_t.BOOKMARKS)
            };

            var exportFileCommand = new ResultCommandExportFile(SelectedSearchResult, this, m_searchVC)
            {
                Available = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ExportFiles, ActiveDevice)
            };

            if (exportCommand.Available)
            {
                m_alarmCommands.Add(exportCommand);
            }

            m_alarmCommands.Add(addBookmarkCommand);
            m_alarmCommands.Add(exportFileCommand);
        }

        /// <summary>
        /// A config is shown only if the user holds both ManageAlarmConfiguration and ViewVideo on
        /// its cluster, and either can access all its cameras or it has none. Assigning by key
        /// replaces an earlier entry with the same id instead of duplicating it.
        /// </summary>
        private void OnAlarmConfigListAdded_(IEnumerable<IAlarmConfig> addedAlarms)
        {
            foreach(var alarm in addedAlarms)
            {
                var gid = alarm.AlarmGid;
                if (GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageAlarmConfiguration, gid.ToClusterGid) && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ViewVideo, gid.ToClusterGid))
                {
                    if (GuiManager.Instance.AlarmManager.AreDevicesAccessibleToUser(gid, alarm.AssociatedCameras) || !alarm.AssociatedCameras.Any())
                    {
                        m_alarmSources[gid] = new AlarmSource(alarm);
                    }
                }
            }
        }

        /// <summary>
        /// Matching selections are collected first, because removing from the collection while
        /// enumerating it would throw. Every copy of the alarm in the selection is removed, and
        /// each Remove triggers a device rebuild.
        /// </summary>
        private void OnAlarmConfigListRemoved_(IEnumerable<AlarmGid> removedAlarms)
        {
            foreach(var alarmGid in removedAlarms)
            {
                var toRemove = new List<AlarmSource>();
                foreach(var selected in m_selectedAlarmSources)
                {
                    if (selected.Id == alarmGid)
                    {
                        toRemove.Add(selected);
                    }
                }

                foreach(var source in toRemove)
                {
                    m_selectedAlarmSources.Remove(source);
                }

                m_alarmSources.Remove(alarmGid);
            }
        }

        /// <summary>
        /// Only sources already in the map are updated in place; an unknown id is ignored, even if
        /// the user could now see it. The device list is not rebuilt here.
        /// </summary>
        private void OnAlarmConfigListUpdated_(IEnumerable<IAlarmConfig> updatedAlarms)
        {
            foreach (var alarm in updatedAlarms)
            {
                if (m_alarmSources.TryGetValue(alarm.AlarmGid, out var source))
                {
                    source.Name = alarm.AlarmName;
                    source.AssociatedCameras = alarm.AssociatedCameras;
                }
            }
        }

        /// <summary>
        /// Rebuilds the camera state from the selection. It deactivates the old cameras if the
        /// panel is active, clears both device sets and enables Search exactly when something is
        /// picked. It then takes the union of the picked sources' cameras. For example, sources
        /// {A,B} and {B,C} give active cameras {A,B,C}, with B activated once. Cameras unknown to
        /// the catalog are activated but not listed.
        /// </summary>
        private void OnSelectedAlarmSourcesChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Active)
            {
                foreach (var device in m_activeDevices)
                {
                    ParentViewWindow.ActiveObjectTracker.SetActive(device, StreamMode.Playback, false);
                }
            }

            m_activeDevices.Clear();
            m_selectedAlarmDevices.Clear();

            if (m_selectedAlarmSources.Count > 0)
            {
                SetSearchCommandState_(true);
            }
            else
            {
                SetSearchCommandState_(false);
            }

            foreach (var alarm in m_selectedAlarmSources)
            {
                foreach(var device in alarm.AssociatedCameras)
                {
                    if (!m_activeDevices.Contains(device))
                    {
                        m_activeDevices.Add(device);
                        if (Active)
                        {
                            ParentViewWindow.ActiveObjectTracker.SetActive(device, StreamMode.Playback, true);
                        }

                        var entityInfo = GuiManager.Instance.SystemCatalog.GetEntity(device);
                        if (entityInfo != null) 
                        {
                            m_selectedAlarmDevices.Add(device, entityInfo);
                        }
                    }
                }
            }

            if (m_selectedAlarmDevices.Count > 0)
            {
                ActiveDevice = m_selectedAlarmDevices[0].Id;
            } 
        }

        /// <summary>
        /// The export covers the config's cameras. For a config with none, it covers the event
        /// device when the event is a non-face-match; otherwise an empty device list is queued. The
        /// time span is the selected result's own.
        /// </summary>
        private async void SendToExportQueue_(){

            if((SelectedSearchResult as ISearchResultAlarm) is null ){
                return;
            }

            var alarmCfg = GetAlarmConfig_((ISearchResultAlarm)SelectedSearchResult);

            if(alarmCfg is null) { return; }

            var deviceGidsToExport = new List<DeviceGid>();

            if (!alarmCfg.AssociatedCameras.Any()) {
                if (((ISearchResultAlarm)SelectedSearchResult).SearchResultTriggerResult.EventType ==
                    SearchResultAlarmTriggerEventType.EventDeviceNonFaceMatch) {
                    deviceGidsToExport.Add(((ISearchResultAlarm) SelectedSearchResult).SearchResultTriggerResult
                        .EventDeviceId);
                }
            }
            else
            {
                deviceGidsToExport = alarmCfg.AssociatedCameras;
            }
            
            await GuiManager.Instance.ExportManager.ExportQueue.AddAsync(deviceGidsToExport, SelectedSearchResult.StartTime, SelectedSearchResult.EndTime, ExportEntryPoint.Alarms, ExportFormats.Evidentiary );   
        }

        /// <summary>
        /// Returns null when neither id resolves; every caller treats null as "no alarm to act on".
        /// </summary>
        private IAlarmConfig GetAlarmConfig_(ISearchResultAlarm alarmResult){
            // First attempt to get the root alarm
            var alarmCfg = m_alarmConfigManager.GetAlarm(alarmResult.RootAlarmId); 

            // If not found the root alarm id, attempt to use the primary alarm id. Legacy events don't contain a root alarm id so the lookup should fail.
            if(alarmCfg == null){
                alarmCfg = m_alarmConfigManager.GetAlarm(alarmResult.AlarmId);
            }

            return alarmCfg;
        }

        private readonly IAlarmConfigManager m_alarmConfigManager;
        private ResultCommandExport m_exportCommand;
        /// <summary>
        /// Cameras currently marked active in the tracker for playback; sorted and duplicate-free,
        /// so each is activated once.
        /// </summary>
        private SortedSet<DeviceGid> m_activeDevices = new SortedSet<DeviceGid>();
        /// <summary>
        /// Cameras listed for the current selection or result, keyed by id and ordered by name.
        /// </summary>
        private ObservableMap<DeviceGid, IEntityInfo> m_selectedAlarmDevices = new ObservableMap<DeviceGid, IEntityInfo>();
        /// <summary>
        /// Every alarm the user is allowed to see, keyed by alarm id.
        /// </summary>
        private ObservableMap<AlarmGid, AlarmSource> m_alarmSources = new ObservableMap<AlarmGid, AlarmSource>();
        /// <summary>
        /// Alarms the user picked; changes drive OnSelectedAlarmSourcesChanged_, and the same alarm
        /// can appear more than once.
        /// </summary>
        private ObservableCollection<AlarmSource> m_selectedAlarmSources = new ObservableCollection<AlarmSource>();
        private ObservableCollection<Command> m_alarmCommands = new ObservableCollection<Command>();

        // UI
        private AlarmSearchPanelUI m_ui;
    }
}
