/*
 * Provides a setup page for viewing, adding, editing and deleting a device channel's analytic
 * event configurations, each tied to an ROI or beam sensor. The page attaches to three server
 * directory entries (events, ROIs and beams) and deserializes each list when it arrives. It binds
 * every event to its sensor by SensorId and shows the events through a name-sorted observable map.
 * Edits from a modal dialog change in-memory dictionaries. SubmitDirectoryChanges_ then writes
 * ROIs and beams first, waits through PageDirectoryState for their lists to come back, writes
 * events, and finally drops sensors that no event uses. A read-only directory view over scattered
 * setup paths gathers event names already used elsewhere for the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows;
using EagleClr;
using Localization = EagleClr.Localization;
using System.IO;
using GuiClr.App;
using GuiClr.Bookmarks;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Containers;
using GuiClr.Iotas;
using GuiClr.ImagePanel;
using AnalyticsManager = GuiClr.ViewWindow.AnalyticsManager;

namespace GuiClr.Setup
{
    /// <summary>
    /// Setup page whose selected object must be a device; any other selection closes the page in
    /// OnSelectObject_.
    /// </summary>
    public class AnalyticChannelSetup : AnalyticSetupPage
    {
        public AnalyticChannelSetup()
            : base(true)
        {
            // Only Add, Edit and Delete buttons are offered; the commands below do the work for
            // them.
            SetupButtons = SetupButtonType.Add | SetupButtonType.Edit | SetupButtonType.Delete;

            // The observable map orders entries by config Name using culture-sensitive string
            // comparison, independent of how EventConfigList is sorted.
            m_observableConfigs.Comparison = (c1, c2) => { return c1.Name.CompareTo(c2.Name); };

            // Each command wraps a private handler; Add and Edit both route to
            // LaunchEventConfigDialog_, Add with no existing config.
            m_addEventConfigurationCommand = new Command(AddEventConfiguration_);
            m_editEventConfigurationCommand = new Command(EditEventConfiguration_);
            m_deleteEventConfigurationCommand = new Command(DeleteEventConfiguration_);
        }

        #region /// STATICS and CONSTS ///
        #region ISetupPageInfo
        /// <summary>
        /// Builds a fresh page descriptor on every read, pairing the localized title, icon and
        /// category with the availability check below.
        /// </summary>
        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<AnalyticChannelSetup>(
                    Localization.GetString("AnalyticChannelSetupPageText"),
                    GuiClr.Res.ResourceLoader.GetSvgSource("SvgIconsSetupAnalyticsChannel"),
                    Localization.GetString("SetupCategoryDeviceAnalytics"),
                    OnAnalyticsSettingsAvailabilityChanged_)
                    ;
            }
        }


        /// <summary>
        /// Availability predicate: returns true only for a non-root device gid when server versions
        /// are not mixed, the user holds ChangeDeviceConfig on the device's cluster, the device's
        /// root is in the catalog, and the server has analytic rule support or the SmartPacks cap.
        /// Each failed check returns false immediately; info is never written.
        /// </summary>
        protected static bool OnAnalyticsSettingsAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid.Type != GidType.Device)
            {
                return false;
            }

            if (info.mixedServerVersions)
            {
                return false;
            }

            // Besides the GidType check above, the object must also be a DeviceGid instance,
            // otherwise the page is unavailable.
            DeviceGid deviceGid = info.gid as DeviceGid;
            if (deviceGid == null)
            {
                return false;
            }

            if (deviceGid.IsRoot)
            {
                return false;
            }

            // Permission is checked against the cluster gid, not the device gid itself.
            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ChangeDeviceConfig, deviceGid.ToClusterGid))
            {
                return false;
            }

            IRootInfo server = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
            if (server == null)
            {
                return false;
            }

            // Server-level checks are used here; CanConfigureEvents later uses a device-level
            // check instead.
            return DeviceOps.HasServerAnalyticRuleSupport(deviceGid) || DeviceOps.HasServerAnalyticsCap(deviceGid, SetupAnalyticCaps.SmartPacks);
        }
        #endregion
        #endregion


        #region /// ALLOCATIONS and DEALLOCATIONS ///
        /// <summary>
        /// Runs when a device is selected. Setting Device opens the directory view for its cluster;
        /// then caps are chosen, the links manager is registered, DisplayDevice is resolved, the
        /// three analytic directories are attached, zoom is reset and the view is opened, in that
        /// order.
        /// </summary>
        protected override void OnSelectObject_()
        {
            if (SelectedObject.Type != GidType.Device)
            {
                Close();
                return;
            }

            DeviceGid selectedDeviceGid = (DeviceGid)SelectedObject;
            // Must happen before the directory attach below, since the Device setter opens the
            // scattered-name directory view.
            Device = selectedDeviceGid;

            // If no server can be selected for the device, the page cannot load its directories
            // and closes.
            if (!SelectServer_(selectedDeviceGid))
            {
                Close();
                return;
            }

            IRootInfo server = GuiManager.Instance.SystemCatalog.GetRoot(selectedDeviceGid);

            // Server-side caps take priority; otherwise the root's setup caps are used. If neither
            // source exists, m_analyticCaps keeps whatever value it already had.
            bool haveServerAnalyticsSettings = IsServerSideAnalyticsAvailable_(selectedDeviceGid);
            if (haveServerAnalyticsSettings)
            {
                m_analyticCaps = ServerAnalyticCaps;
            }
            else if (server != null)
            {
                m_analyticCaps = server.SetupInfo.AnalyticCaps;
            }

            // The links manager is built for the device's server and handed to AddVC_; Dispose
            // releases it.
            m_linksManager = new LinksManager(SelectedServer, true);
            AddVC_(m_linksManager);

            DisplayDevice = null;
            // With SmartPacks, the displayed device comes only from a ChannelAnalyticOverride link
            // whose target is a device; when no such link exists DisplayDevice stays null. Without
            // SmartPacks the selected device is shown directly.
            if (m_analyticCaps.HasFlag(SetupAnalyticCaps.SmartPacks))
            {
                Link overrideLink = GuiManager.Instance.SystemCatalog.GetLinksWithSource(new LinkKey(SelectedObject, LinkType.ChannelAnalyticOverride)).FirstOrDefault();
                if (overrideLink != null && overrideLink.Target is DeviceGid)
                {
                    DisplayDevice = overrideLink.Target as DeviceGid;
                }
            }
            else
            {
                DisplayDevice = Device;
            }

            if (selectedDeviceGid != null)
            {
                // Every ".ana" substring in the id becomes ".cam", so an id ending in ".ana" ends
                // in ".cam" before the directories are attached.
                string deviceId = ((DeviceGid)SelectedObject).DeviceIdString;
                // if emulated on main hybrid, there will be two /Analytics directories, so the corresponding emulated deivce must use the cam directory for sensor ids
                deviceId = deviceId.Replace(".ana", ".cam");
                // The flag tells the base whether server-side analytics settings exist; the base
                // is then expected to call the Attach*SettingsToDirectories_ overrides with the
                // device path.
                AttachAllSettingsToDirectories_(haveServerAnalyticsSettings, deviceId);
            
                GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.Normal);
                OpenView_();
            }
       }
       
        protected override bool HaveDeviceSettings_()
        {
            // Analytics configuration is typically provisioned on device
            // In such cases, server may not know about analytic supported.
            return false;
        }

        /// <summary>
        /// Left empty because HaveDeviceSettings_ reports no device-side settings for this page.
        /// </summary>
        protected override void AttachDeviceSettingsToDirectories_(string path)
        {
        }

        /// <summary>
        /// Attaches the ROI, beam and event lists under path plus each suffix, so a path "X" yields
        /// "X/Analytics/Rois" and so on. A handler is subscribed only when its attach succeeds. The
        /// handlers fire on first load and again when a written list comes back, which drives the
        /// commit state machine.
        /// </summary>
        protected override void AttachServerSettingsToDirectories_(string path)
        {
            if (AttachToDirectory_(out m_proxyRoiList, path + AnalyticChannelSetup.k_roisPath))
            {
                m_proxyRoiList.ValueChanged += OnRoiListReceived_;
            }

            if (AttachToDirectory_(out m_proxyBeamList, path + AnalyticChannelSetup.k_beamsPath))
            {
                m_proxyBeamList.ValueChanged += OnBeamListRecieved_;
            }

            if (AttachToDirectory_(out m_proxyEventList, path + AnalyticChannelSetup.k_eventsPath))
            {
                m_proxyEventList.ValueChanged += OnEventListReceived_;
            }
        }

        /// <summary>
        /// Exposes the caps cached in OnSelectObject_.
        /// </summary>
        public SetupAnalyticCaps AnalyticCaps
        {
            get { return m_analyticCaps; }
        }

        /// <summary>
        /// Releases the links manager and directory view and detaches the three list handlers so
        /// later proxy updates no longer reach this page; base disposal runs last.
        /// </summary>
        public override void Dispose()
        {
            if (m_linksManager != null)
            {
                m_linksManager.Dispose();
            }
            if (m_directoryView != null)
            { 
                m_directoryView.Dispose(); 
            }

            if (m_proxyEventList != null)
            {
                m_proxyEventList.ValueChanged -= OnEventListReceived_;
            }

            if (m_proxyRoiList != null)
            {
                m_proxyRoiList.ValueChanged -= OnRoiListReceived_;
            }

            if (m_proxyBeamList != null)
            {
                m_proxyBeamList.ValueChanged -= OnBeamListRecieved_;
            }

            base.Dispose();
        }
        #endregion
       

        #region /// PROPERTIES ///
        /// <summary>
        /// Null when the selection is not a DeviceGid; otherwise the device's server gid, which
        /// feeds the LinksManager.
        /// </summary>
        public ServerGid SelectedServer
        {
            get
            {
                DeviceGid deviceGid = SelectedObject as DeviceGid;
                return deviceGid == null ? null : deviceGid.ToServerGid;
            }
        }

        /// <summary>
        /// The selected event drives the overlay. Setting it also notifies IsEventSelected, which
        /// is derived from it.
        /// </summary>
        public EventConfig SelectedEventConfiguration
        {
            get { return m_selectedEventConfiguration; }
            set
            {
                m_selectedEventConfiguration = value;
                RaisePropertyChanged_("SelectedEventConfiguration");
                RaisePropertyChanged_("IsEventSelected");

                // Without an overlay only the notifications are raised; the drawing step is
                // skipped.
                if (Overlay != null)
                {
                    if (value != null)
                    {
                        // For an ROI event the config's own Roi is drawn; if it has none, the ROI
                        // stored under its SensorId is used; failing both, a warning is logged and
                        // the overlay is left as it was.
                        if (m_selectedEventConfiguration.SupportedSensorType == SensorType.Roi)
                        {
                            EventConfig config = m_selectedEventConfiguration;

                            if(config.Roi != null)
                            {
                                Overlay.ReloadRoi(config.Roi.AnalyticRegion);
                            }
                            else if(m_roiDictionary.ContainsKey(config.SensorId))
                            {
                                Roi roi = m_roiDictionary[config.SensorId];
                                    Overlay.ReloadRoi(roi.AnalyticRegion);
                                }
                                else
                                {
                                ms_logger.Warning(string.Format("Analytic Event Configuration '{0}' does not contain a valid ROI",
                                                            config.Name));
                            }
                                }
                        else if (m_selectedEventConfiguration.SupportedSensorType == SensorType.Beam)
                                {
                            EventConfig config = m_selectedEventConfiguration;

                            if (config.Beam != null)
                                    {
                                Overlay.ReloadBeam(config.Beam.AnalyticRegion);
                                    }
                            else if (m_beamDictionary.ContainsKey(config.SensorId))
                                {
                                Beam beam = m_beamDictionary[config.SensorId];
                                Overlay.ReloadBeam(beam.AnalyticRegion);
                            }
                            else
                            {
                                ms_logger.Warning(string.Format("Analytic Event Configuration '{0}' does not contain a valid Beam",
                                                            config.Name));
                        }
                    }
                        else
                    {
                            // Events of any other sensor type clear the overlay's viewing mode.
                            Overlay.ViewingMode = AnalyticRegionType.None;
                        }
                    }
                    else
                    { 
                        // A null selection, for example after a delete or an empty list, also
                        // clears the overlay.
                        Overlay.ViewingMode = AnalyticRegionType.None;
                    }
                }
            }
        }
        #endregion

        #region /// OPERATIONS ///
        /// <summary>
        /// Recreates the read-only view over the two scattered setup paths for the current Device's
        /// cluster. m_clusterGid is stored here so the Device setter can tell when the cluster
        /// changes.
        /// </summary>
        private void OpenDirectoryView_()
        {
            if (m_directoryView != null)
            {
                m_directoryView.Dispose();
            }

            m_clusterGid = Device.ToClusterGid;
            m_directoryView = new ReadOnlyDirectoryView(m_clusterGid);

            string[] directoryList = new string[] { k_devicesEventsSearchPath, k_analyticsEventsSearchPath };
            // The open callback is empty; results arrive only through ValueChanged, which is
            // subscribed after Open.
            m_directoryView.Open(directoryList, (o, e) => { });
            m_directoryView.ValueChanged += OnDirectoryValueChanged_;
        }

        /// <summary>
        /// Collects event names from any scattered directory whose path contains
        /// "/Analytics/Events". A null value is ignored silently; a non-extended value is logged
        /// and ignored. Names are added once each and never removed, so the list grows across
        /// updates and is passed to the dialog as ConfiguredNames.
        /// </summary>
        private void OnDirectoryValueChanged_(string path, Iota value, bool bIsLastChange)
        {
            if (path.Contains(k_eventsPath))
            {
                SerializationContext context = new SerializationContext(m_clusterGid);
                IotaExtended iotaExtended = value as IotaExtended;
                if (iotaExtended == null)
                {
                    if (value != null)
                    {
                        ms_logger.Warning(String.Format("Unexpected type returned ('{0}')", value.Type));
                    }
                    return;
                }
                

                // The context carries the cluster gid that was opened, not the currently selected
                // object.
                EventConfigList configList = Serializer.Deserialize<EventConfigList>(iotaExtended.Value, context);
                if (configList != null)
                {
                    foreach (EventConfig eventConfig in configList.EventList)
                    {
                        if (!m_previouslyConfiguredNames.Contains(eventConfig.Name))
                        { 
                            m_previouslyConfiguredNames.Add(eventConfig.Name);
                        }
                    }
                }   
            }
        }

        /// <summary>
        /// Handles a new beam list from the directory. It returns early until the proxy holds an
        /// extended value, keeps that value object for later writes, and stores a clone as the
        /// unchanged baseline. It then rebuilds the dictionary, keeping the first beam for any
        /// duplicate Id, and re-binds events.
        /// </summary>
        private void OnBeamListRecieved_()
        { 
            SerializationContext context = new SerializationContext(SelectedObject.ToClusterGid);
            if(m_proxyBeamList == null)
            { 
                return; 
            }

            if(!(m_proxyBeamList.Value is IotaExtended))
            {
                return;
            }

            m_iotaBeamList = m_proxyBeamList.Value as IotaExtended;
            BeamList recievedBeamList = Serializer.Deserialize<BeamList>(m_iotaBeamList.Value, context);

            // Logs before the null check, so a failed deserialize logs an empty value and changes
            // nothing.
            ms_logger.Debug(string.Format("Loading the following Beams: {0}", recievedBeamList));
            if (recievedBeamList != null)
            {
                m_loadedBeamList = recievedBeamList.Clone() as BeamList;
                m_beamDictionary.Clear();
                foreach (Beam beam in recievedBeamList.Beams)
                {
                    if (!m_beamDictionary.Keys.Contains(beam.Id))
                    {
                        m_beamDictionary.Add(beam.Id, beam);
                    }
                }

                UpdateEventConfigurationList_();

                // Advances the commit state when a written beam list comes back. If both sensor
                // lists were pending, the state becomes BeamsCommitted and waits for ROIs. If ROIs
                // had already returned, both are now done, so the state becomes SensorsComitted
                // and submission resumes with the events.
                if (this.m_pageDirectoryState == PageDirectoryState.SensorsComitting)
                {
                    this.m_pageDirectoryState = PageDirectoryState.BeamsCommitted;
                }
                else if (this.m_pageDirectoryState == PageDirectoryState.RoisCommitted)
                {
                    this.m_pageDirectoryState = PageDirectoryState.SensorsComitted;
                    this.SubmitDirectoryChanges_();
                }
            }
        }

        /// <summary>
        /// Mirror of the beam handler for ROIs: it keeps the value object, clones the baseline,
        /// rebuilds the ROI dictionary with first-wins on duplicate Ids, and re-binds events before
        /// stepping the state.
        /// </summary>
        private void OnRoiListReceived_()
        {
            SerializationContext context = new SerializationContext(SelectedObject.ToClusterGid);

            if (m_proxyRoiList == null)
            {
                    return; 
                }

            if (!(m_proxyRoiList.Value is IotaExtended))
            {
                return;
            }

            m_iotaRoiList = m_proxyRoiList.Value as IotaExtended;
            RoiList recievedRoiList = Serializer.Deserialize<RoiList>(m_iotaRoiList.Value, context);

            ms_logger.Debug(string.Format("Loading the following Rois: {0}", recievedRoiList));
            if (recievedRoiList != null)
            {
                m_loadedRoiList = recievedRoiList.Clone() as RoiList;
                m_roiDictionary.Clear();
                foreach (Roi roi in recievedRoiList.Rois)
                {
                    if (!m_roiDictionary.Keys.Contains(roi.Id))
                    {
                        m_roiDictionary.Add(roi.Id, roi);
                    }
                }

                UpdateEventConfigurationList_();

                // Pending both becomes RoisCommitted; after beams it becomes SensorsComitted and
                // submission resumes. For example, with both lists changed, beams returning first
                // gives BeamsCommitted, and ROIs returning then trigger the event write.
                if (this.m_pageDirectoryState == PageDirectoryState.SensorsComitting)
                {
                    this.m_pageDirectoryState = PageDirectoryState.RoisCommitted;
                }
                else if (this.m_pageDirectoryState == PageDirectoryState.BeamsCommitted)
                {
                    this.m_pageDirectoryState = PageDirectoryState.SensorsComitted;
                    this.SubmitDirectoryChanges_();
                }
            }
        }

        /// <summary>
        /// Handles a new event list. The deserialized list replaces m_eventConfigList outright, so
        /// any unsaved in-memory edits are replaced by what the server sent.
        /// </summary>
        private void OnEventListReceived_()
        {
            SerializationContext context = new SerializationContext(SelectedObject.ToClusterGid);

            if (m_proxyEventList == null)
            { 
                return; 
            }

            if (!(m_proxyEventList.Value is IotaExtended))
            {
                return;
            }

            m_iotaEventList = m_proxyEventList.Value as IotaExtended;
            Stream stream = m_iotaEventList.Value;

            m_eventConfigList = Serializer.Deserialize<EventConfigList>(stream, context);

            ms_logger.Debug(string.Format("Loading the following Events: {0}", m_eventConfigList));
            if (m_eventConfigList != null)
            {
                // upgrade any activities that didn't exist at the time the configuration was created
                m_eventConfigList.EventList.ForEach(ec =>
                    {
                        // Loitering, appear and disappear ROI events and TaskPending events are
                        // forced to Limit 1 before the baseline is taken. This upgrade alone
                        // therefore never counts as a change on the next save.
                        if (ec.Activity == ActivityType.LoiteringRoi ||
                             ec.Activity == ActivityType.AppearRoi ||
                             ec.Activity == ActivityType.DisappearRoi ||
                             ec.Activity == ActivityType.TaskPending)
                        {
                            ec.Limit = 1;
                        }
                    });

                // used for comparison when saving if a change was made
                m_loadedEventConfigList = m_eventConfigList.Clone() as EventConfigList;

                UpdateEventConfigurationList_();

                // When the event write comes back, the state becomes EventsComitted and a resubmit
                // runs the unused-sensor cleanup.
                if (this.m_pageDirectoryState == PageDirectoryState.EventsCommitting)
                {
                    this.m_pageDirectoryState = PageDirectoryState.EventsComitted;
                    this.SubmitDirectoryChanges_();
                }
            }
        }

        /// <summary>
        /// We will commit the events, ROIs and beams separetly to the server.
        /// This way if one fails, the rest will still be saved.
        /// </summary>
        /// <returns>True if all changes to the directories were successful.</returns>
        private bool SubmitDirectoryChanges_()
        {
            // Sensor phase, entered only from Idle. Both sensor lists are written; any write that
            // finds nothing changed sets its skipped flag, and the flags choose how many returning
            // lists to wait for.
            if (this.m_pageDirectoryState == PageDirectoryState.Idle)
            {
                // submitting the ROIS and Beams separately
                // since the directory command will fail if two
                // directories try to add the same sensorId (name),
                // before the other one has commited their changes

                //    ROIS
                if (!SubmitRoiDirectoryChanges_())
                {
                    return false;
                }

                //    Beams
                if (!SubmitBeamDirectoryChanges_())
                {
                    return false;
                }

                // Example: only ROIs changed, so beams are skipped, the state becomes
                // BeamsCommitted, and Commit_ sends the ROIs. When they come back,
                // OnRoiListReceived_ moves to SensorsComitted and calls this method again. If both
                // were skipped, the state jumps to SensorsComitted and the event phase runs in
                // this same call.
                if (m_roiUpdateSkipped && m_beamUpdateSkipped)
                {
                    m_pageDirectoryState = PageDirectoryState.SensorsComitted;
                }
                else if (m_roiUpdateSkipped)
                {
                    m_pageDirectoryState = PageDirectoryState.RoisCommitted;
                }
                else if (m_beamUpdateSkipped)
                {
                    m_pageDirectoryState = PageDirectoryState.BeamsCommitted;
                }
                else
                {
                    m_pageDirectoryState = PageDirectoryState.SensorsComitting;
                }

                // Commit_ is called only when at least one sensor list was actually written.
                if (m_pageDirectoryState != PageDirectoryState.SensorsComitted)
                {
                    Commit_(false);
                }
            }

            // Event phase, reached in the same call when no sensor wait is needed, or on re-entry
            // from a sensor list handler. An unchanged event list goes straight to cleanup;
            // otherwise the method waits for OnEventListReceived_.
            if (this.m_pageDirectoryState == PageDirectoryState.SensorsComitted)
            {
                if (!SubmitEventConfigDirectoryChanges_())
                {
                    return false;
                }

                if (m_eventUpdateSkipped)
                {
                    m_pageDirectoryState = PageDirectoryState.EventsComitted;
                }
                else
                {
                    m_pageDirectoryState = PageDirectoryState.EventsCommitting;
                    Commit_(false);
                }
            }

            // Cleanup phase: ROI and beam entries whose key matches no event's SensorId are
            // removed, both lists are rewritten, Commit_ runs only if either actually changed, and
            // the state returns to Idle. The return values of these rewrites are not checked.
            if (this.m_pageDirectoryState == PageDirectoryState.EventsComitted)
            {
                // clean up abandoned ROIs and Beams that are no longer being used
                HashSet<int> usedSensorIds = new HashSet<int>();
                foreach (EventConfig config in m_eventConfigList.EventList)
                {
                    usedSensorIds.Add(config.SensorId);
                }

                // remove unused ROIs
                List<int> abandonedSensors = new List<int>();
                // Keys are gathered first and removed afterwards, because removing while
                // enumerating the dictionary would throw.
                foreach (KeyValuePair<int, Roi> roi in m_roiDictionary.Where(roi => !usedSensorIds.Contains(roi.Key)))
                {
                    abandonedSensors.Add(roi.Key);
                }

                foreach (int abandoned in abandonedSensors)
                {
                    m_roiDictionary.Remove(abandoned);
                }

                // remove unused Beams
                abandonedSensors.Clear();
                foreach (KeyValuePair<int, Beam> beam in m_beamDictionary.Where(beam => !usedSensorIds.Contains(beam.Key)))
                {
                    abandonedSensors.Add(beam.Key);
                }

                foreach (int abandoned in abandonedSensors)
                {
                    m_beamDictionary.Remove(abandoned);
                }

                // goodbye abandoned sensors
                SubmitRoiDirectoryChanges_();
                SubmitBeamDirectoryChanges_();

                if (!m_roiUpdateSkipped || !m_beamUpdateSkipped)
                {
                    Commit_(false);
                }

                m_pageDirectoryState = PageDirectoryState.Idle;
            }

            // Also returns true when called in a waiting state (for example SensorsComitting),
            // where no phase matches and nothing is done.
            return true;
            }

        /// <summary>
        /// This returns true when the deletion of an event in the list is successful.
        /// </summary>
        /// <returns>True if the deletion of an event was successful.</returns>
        private bool SubmitDeletionDirectoryChanges()
        { 
            // the order these are done in is important
            if (!SubmitEventConfigDirectoryChanges_())
            { 
                return false;
            }

            if (!SubmitRoiDirectoryChanges_())
            { 
                return false;
            }

            if (!SubmitBeamDirectoryChanges_())
            { 
                return false;
            }

            // Unlike SubmitDirectoryChanges_, it leaves m_pageDirectoryState alone and issues a
            // single Commit_ after all three writes, even when every write was skipped.
            Commit_(false);
            return true;
        }

        /// <summary>
        /// This returns true when the roi directory is successfully updated.
        /// </summary>
        /// <returns>True if the roi diretory is updated.</returns>
        private bool SubmitRoiDirectoryChanges_()
        {
            // Returns false until the ROI list has been received once, since the proxy and the
            // value object to write into come from that load.
            if (m_roiDictionary == null || m_proxyRoiList == null || m_iotaRoiList == null)
                {
                return false; 
                }

            m_roiUpdateSkipped = false;
            // New ROIs carry temporary negative Ids; they are sent as 0 for the server to assign.
            // For example, keys -1 and -2 both go out with Id 0 while their dictionary keys stay
            // -1 and -2.
            foreach (Roi roi in m_roiDictionary.Values.Where(e => e.Id < 0))
            {
                roi.Id = 0;
            }

            RoiList roiList = new RoiList() { Rois = m_roiDictionary.Values.ToList() };

            MemoryStream tempStream = new MemoryStream();
            SerializationContext context = new SerializationContext(SelectedObject.ToClusterGid);
            // Serialization happens before the change check, so the stream is built even when the
            // save is skipped.
            Serializer.SerializeAll(tempStream, roiList, context);

            // Relies on RoiList.Equals against the baseline cloned at the last load. A match sets
            // m_roiUpdateSkipped and writes nothing, which tells SubmitDirectoryChanges_ not to
            // wait for an ROI list to come back.
            if (roiList.Equals(m_loadedRoiList))
            {
                ms_logger.Debug("Skipping saving the following Rois: [" + string.Join(", ", m_roiDictionary.Values) + "]");
                m_roiUpdateSkipped = true;
                return true;
            }

            ms_logger.Debug("Saving the following Rois: [" + string.Join(", ", m_roiDictionary.Values) + "]");

            // The new stream goes into the received value object, which is then reassigned to the
            // proxy to send it; nothing reaches the server until Commit_.
            m_iotaRoiList.Value = tempStream;
            m_proxyRoiList.Value = m_iotaRoiList;

            return true;
            }

        /// <summary>
        /// This is used to update the beam directory.
        /// </summary>
        /// <returns>True if the beam directory is updated.</returns>
        private bool SubmitBeamDirectoryChanges_()
        {
            // Beam counterpart of SubmitRoiDirectoryChanges_: it fails until beams have loaded,
            // zeroes temporary negative Ids, and skips the write when the list equals the loaded
            // baseline.
            if (m_beamDictionary == null || m_proxyBeamList == null || m_iotaBeamList == null)
                {
                return false;
                    }

            m_beamUpdateSkipped = false;

            foreach (Beam beam in m_beamDictionary.Values.Where(e => e.Id < 0))
            {
                beam.Id = 0;
                    }

            BeamList beamList = new BeamList() { Beams = m_beamDictionary.Values.ToList() };

            MemoryStream tempStream = new MemoryStream();
            SerializationContext context = new SerializationContext(SelectedObject.ToClusterGid);
            Serializer.SerializeAll(tempStream, beamList, context);
            if (m_loadedBeamList.Equals(beamList))
            {
                ms_logger.Debug("Skipping saving the following Beams: [" + string.Join(", ", m_beamDictionary.Values) + "]");
                m_beamUpdateSkipped = true;
                return true;
            }

            ms_logger.Debug("Saving the following Beams: [" + string.Join(", ", m_beamDictionary.Values) + "]");

            m_iotaBeamList.Value = tempStream;
            m_proxyBeamList.Value = m_iotaBeamList;

            return true;
        }

        /// <summary>
        /// This is used to update the event directory.
        /// </summary>
        /// <returns>True if the event diretory is updated.</returns>
        private bool SubmitEventConfigDirectoryChanges_()
        {
            // Event counterpart: it fails until events have loaded, zeroes temporary negative Ids
            // on new events, serializes the whole list, and compares it with the baseline before
            // writing.
            if (m_eventConfigList == null || m_proxyEventList == null || m_iotaEventList == null)
            {
                return false;
            }

            m_eventUpdateSkipped = false;
            foreach (EventConfig config in m_eventConfigList.EventList.Where(e => e.Id < 0))
            {
                    config.Id = 0;
                }

            MemoryStream tempStream = new MemoryStream();
            SerializationContext context = new SerializationContext(SelectedObject.ToClusterGid);
            Serializer.SerializeAll(tempStream, m_eventConfigList, context);
            if (m_loadedEventConfigList.Equals(m_eventConfigList))
            {
                ms_logger.Debug("Skipping saving the following Events: [" + string.Join(", ", m_eventConfigList.EventList) + "]");
                m_eventUpdateSkipped = true;
                return true;
            }

            ms_logger.Debug("Saving the following Events: [" + string.Join(", ", m_eventConfigList.EventList) + "]");

            m_iotaEventList.Value = tempStream;
            m_proxyEventList.Value = m_iotaEventList;

            return true;
        }

        /// <summary>
        /// Re-links every event to its sensor after any list changes, then refreshes the bound map
        /// and the selection. It returns early when the event list is null, which happens after a
        /// failed event deserialize.
        /// </summary>
        private void UpdateEventConfigurationList_()
        {
            if (m_eventConfigList == null || m_roiDictionary == null || m_beamDictionary == null)
            {
                return;
            }

            List<EventConfig> unupdatedConfigs = new List<EventConfig>();

            // Device-side names are rebuilt from the current list on every call, unlike the
            // scattered-name list, and go to the dialog as ExcludedNames.
            m_previouslyConfiguredNamesDevice.Clear();
            foreach (EventConfig eventConfig in m_eventConfigList.EventList)
            {
                // save previously used names for configs on the device
                if (!m_previouslyConfiguredNamesDevice.Contains(eventConfig.Name))
                { 
                    m_previouslyConfiguredNamesDevice.Add(eventConfig.Name);
                }

                // An event whose SensorId has no entry in the matching dictionary keeps its old
                // sensor object and is queued for re-binding by name below.
                if (eventConfig.SupportedSensorType == SensorType.Roi)
                {
                    if (m_roiDictionary.Keys.Contains(eventConfig.SensorId))
                        {
                        eventConfig.Roi = m_roiDictionary[eventConfig.SensorId];
                        }
                        else
                        {
                        unupdatedConfigs.Add(eventConfig);
                    }
                }
                else if (eventConfig.SupportedSensorType == SensorType.Beam)
                {
                    if (m_beamDictionary.Keys.Contains(eventConfig.SensorId))
                        {
                        eventConfig.Beam = m_beamDictionary[eventConfig.SensorId];
                        }
                        else
                        {
                        unupdatedConfigs.Add(eventConfig);
                    }
                }
            }

            // we may be overwriting a Beam or an ROI with a new ID,
            // so try to find which ROI or Beam has the corresponding
            // name and re-bind it
            List<EventConfig> updatedConfigs = new List<EventConfig>();
           
            // Find Roi event configs
            foreach (EventConfig eventConfig in unupdatedConfigs.Where(e => e.SupportedSensorType == SensorType.Roi && e.Roi != null))
           {
               string eventRoiName = eventConfig.Roi.Name;
               foreach (Roi roi in m_roiDictionary.Values.Where(e => e.Name == eventRoiName))
               {
                   eventConfig.Roi = roi;
                   updatedConfigs.Add(eventConfig);
                   this.m_pageDirectoryState = PageDirectoryState.BeamsCommitted;
                   break;
               }
           }

            // Find Beam event configs
            foreach (EventConfig eventConfig in unupdatedConfigs.Where(e => e.SupportedSensorType == SensorType.Beam && e.Beam != null))
            {
                string eventBeamName = eventConfig.Beam.Name;
                foreach (Beam beam in m_beamDictionary.Values.Where(e => e.Name == eventBeamName))
                {
                        eventConfig.Beam = beam;
                        updatedConfigs.Add(eventConfig);
                    this.m_pageDirectoryState = PageDirectoryState.RoisCommitted;
                        break;
                    }
                }

            // The map is refreshed before the list sort; the map orders itself by name through its
            // own comparison.
            UpdateObservableCollection_();
            m_eventConfigList.EventList.Sort((e1, e2) => { return e1.Name.CompareTo(e2.Name); });

            if (m_eventConfigList.EventList.Count > 0)
            {
                // Every refresh moves the selection to the first event by name, which also redraws
                // the overlay, or clears it when the list is empty.
                SelectedEventConfiguration = m_eventConfigList.EventList.First();
            }
            else
            {
                SelectedEventConfiguration = null;
            }
        }

        /// <summary>
        /// Rebuilds the bound map from the event list keyed by event Id and notifies
        /// EventConfigurations so bindings re-read it.
        /// </summary>
        private void UpdateObservableCollection_()
        {
            m_observableConfigs.Clear();
            foreach (var eventConfig in m_eventConfigList.EventList)
            {
                m_observableConfigs.Add(eventConfig.Id, eventConfig);
            }

            RaisePropertyChanged_("EventConfigurations");
        }

        public IEnumerable EventConfigurations
        {
            get { return m_observableConfigs; }
        }
        #endregion


        #region /// BINDABLE PROPERTIES ///
        #region Device
        /// <summary>
        /// Dependency property for the selected device. Setting it reopens the scattered-name
        /// directory view whenever its cluster differs from the one last opened, which is always
        /// the case on the first set.
        /// </summary>
        public DeviceGid Device
        {
            get { return (DeviceGid)GetValue(DeviceProperty); }
            set
            {
                SetValue(DeviceProperty, value);

                ClusterGid gid = ((Gid)value).ToClusterGid;
                if (m_clusterGid != gid)
                {    
                    // The device directory information is bound to a different device now
                    OpenDirectoryView_();
                }

                // CanConfigureEvents depends on Device, so it is re-notified on every set.
                RaisePropertyChanged_("CanConfigureEvents");
            }
        }

        // The Device we will be viewing on the UI.
        public DeviceGid DisplayDevice
        {
            get { return (DeviceGid)GetValue(DisplayDeviceProperty); }
            set { SetValue(DisplayDeviceProperty, value); }
        }
        #endregion


        #region AddEventConfigurationCommand
        public Command AddEventConfigurationCommand
        {
            get { return m_addEventConfigurationCommand; }
        }
        #endregion


        #region EditEventConfigurationCommand
        public Command EditEventConfigurationCommand
        {
            get { return m_editEventConfigurationCommand; }
        }
        #endregion


        #region DeleteEventConfigurationCommand
        public Command DeleteEventConfigurationCommand
        {
            get { return m_deleteEventConfigurationCommand; }
        }
        #endregion


        #region CanConfigureEvents
        /// <summary>
        /// True only when a device is set and it reports analytic rule support at device level.
        /// </summary>
        public bool CanConfigureEvents
        {
            get
            {
                DeviceGid gid = Device;
                return gid != null && DeviceOps.HasAnalyticRuleSupport(Device);
            }
        }
        #endregion


        #region IsEventSelected
        public bool IsEventSelected
        {
            get { return SelectedEventConfiguration != null; }
        }
        #endregion


        #region Overlay
        public AnalyticsConfigurationOverlay Overlay
        {
            get { return (AnalyticsConfigurationOverlay)GetValue(OverlayProperty); }
            set { SetValue(OverlayProperty, value); }
        }
        #endregion
        #endregion


        #region /// COMMANDS ///
        /// <summary>
        /// Opens the dialog with no configuration, which LaunchEventConfigDialog_ treats as
        /// creating a new event.
        /// </summary>
        private void AddEventConfiguration_()
        {
            LaunchEventConfigDialog_(null);
        }

        private void EditEventConfiguration_()
        {
            LaunchEventConfigDialog_(SelectedEventConfiguration);
        }

        // If we do not pass a config, then it is a new event.
        private void LaunchEventConfigDialog_(EventConfig existingConfig)
        {
            // The dialog receives the cached caps, the display device, names used in the scattered
            // directories, and names already used on this device.
            AnalyticEventConfiguration eventDialogContent = new AnalyticEventConfiguration();
            eventDialogContent.AnalyticCaps = m_analyticCaps;
            eventDialogContent.Device = DisplayDevice;
            eventDialogContent.ConfiguredNames = m_previouslyConfiguredNames;
                eventDialogContent.ExcludedNames = m_previouslyConfiguredNamesDevice;
                eventDialogContent.Configuration = existingConfig;
                
            // The old sensor type and Id are captured before the dialog runs, since the dialog
            // returns a configuration that may differ from the one passed in.
            SensorType oldSupportedSensorType = SensorType.Unknown;
            int oldSensorId = 0;
            if (existingConfig != null)
            {
                oldSupportedSensorType = existingConfig.SupportedSensorType;
                oldSensorId = existingConfig.SensorId;
            }

            string title =  Localization.GetString("AnalyticEventConfigurationAddPanelTitle");

            // Changes apply only when the dialog is confirmed; the zoom reset at the end runs
            // either way.
            if (DialogManager.ShowModal(eventDialogContent, title))
            {
                EventConfig newConfig = eventDialogContent.Configuration;

                // Add a new event
                if (existingConfig == null)
                {
                    AddNewEvent_(newConfig);
                }
                // Edited an existing event, and didn't swap sensor types
                else if (oldSupportedSensorType == newConfig.SupportedSensorType)
                {
                    // Same sensor type: the old sensor Id is put back on the edited sensor and the
                    // config, so the dictionary entry under that Id is replaced rather than a new
                    // one added. For example, an ROI at 7 stays at key 7.
                    if (newConfig.SupportedSensorType == SensorType.Roi && newConfig.Roi != null)
                    {
                        newConfig.Roi.Id = oldSensorId; // restore Id
                        newConfig.SensorId = oldSensorId;
                        m_roiDictionary[newConfig.Roi.Id] = newConfig.Roi;
                    }
                    else if (newConfig.SupportedSensorType == SensorType.Beam && newConfig.Beam != null)
                    {
                        newConfig.Beam.Id = oldSensorId; // restore Id
                        newConfig.SensorId = oldSensorId;
                        m_beamDictionary[newConfig.Beam.Id] = newConfig.Beam;
                    }
                }
                // Edited an existing event and swapped sensor types (ROI --> BEAM) or (BEAM --> ROI)
                else
                {
                    // remove old sensor from the dictionary
                    if (oldSupportedSensorType == SensorType.Roi)
                        {
                        // Type swap: the old sensor is dropped from its dictionary and the new one
                        // is added with a temporary negative Id. Any other combination of old and
                        // new types only removes the old sensor.
                        m_roiDictionary.Remove(oldSensorId);
                        if (newConfig.SupportedSensorType == SensorType.Beam)
                        {
                            AddNewBeamToEvent_(newConfig, newConfig.Beam);
                        }
                    }
                    else if (oldSupportedSensorType == SensorType.Beam)
                    {
                        m_beamDictionary.Remove(oldSensorId);
                        if (newConfig.SupportedSensorType == SensorType.Roi)
                        {
                            AddNewRoiToEvent_(newConfig, newConfig.Roi);
                        }
                    }
                }

                // A false result means one of the directories had not loaded yet, so the edits
                // cannot be saved; the user is warned and the page is cancelled.
                if(!SubmitDirectoryChanges_())
                {
                    // let the user know they should cancel out as soon as possible
                    // because the changes those attempting to save their settings
                    // expect just got lost
                    DialogManager.ShowModalMessageBox(Localization.GetString("AnalyticEventConfigurationSaveFailureMessage"), icon: DialogManager.Icon.Warning);
                    Cancel_();
                }


                // The map is refreshed and the new config selected after submitting, overriding
                // the first-by-name selection that a reload may have made.
                UpdateObservableCollection_();
                SelectedEventConfiguration = newConfig;
            }
                GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.Normal);
            }

        /// <summary>
        /// Assigns the next temporary negative Id (first new event -1, second -2), appends the
        /// event and attaches its sensor. The counter is never reset, so temporary Ids stay unique
        /// for the page's lifetime.
        /// </summary>
        private void AddNewEvent_(EventConfig newConfig)
        {
            // new events get temporary negative ids until the server assigns real ones
            ++m_newEventCount;
            newConfig.Id = -m_newEventCount;
            m_eventConfigList.EventList.Add(newConfig);

            if (newConfig.SupportedSensorType == SensorType.Roi)
            {
                AddNewRoiToEvent_(newConfig, newConfig.Roi);
            }
            else if (newConfig.SupportedSensorType == SensorType.Beam)
            {
                AddNewBeamToEvent_(newConfig, newConfig.Beam);
            }
        }

        /// <summary>
        /// Does nothing for a null ROI. Otherwise the ROI gets the next negative temporary Id and a
        /// fresh GUID name; the name is what UpdateEventConfigurationList_ matches on once the
        /// server renumbers the ROI. It is stored under the config's SensorId.
        /// </summary>
        private void AddNewRoiToEvent_(EventConfig newConfig, Roi roi)
        {
            if (roi == null)
            {
                return;
            }

            // new ROIs get temporary negative ids until the server assigns real ones
            ++m_newRoiCount;
            roi.Id = -m_newRoiCount;
            roi.Name = Guid.NewGuid().ToString();
            newConfig.Roi = roi;
            m_roiDictionary[newConfig.SensorId] = newConfig.Roi;
        }

        /// <summary>
        /// Beam counterpart of AddNewRoiToEvent_: it uses its own negative counter and GUID name
        /// and stores the beam under the config's SensorId.
        /// </summary>
        private void AddNewBeamToEvent_(EventConfig newConfig, Beam beam)
        {
            if (beam == null)
            {
                return;
            }

            // new beams get temporary negative ids until the server assigns real ones
            ++m_newBeamCount;
            beam.Id = -m_newBeamCount;
            beam.Name = Guid.NewGuid().ToString();
            newConfig.Beam = beam;
            m_beamDictionary[newConfig.SensorId] = newConfig.Beam;
        }

        /// <summary>
        /// Removes the selected event and its sensor from memory, clears the selection (and
        /// overlay), writes all three lists with one commit, then re-binds and refreshes the view.
        /// </summary>
        private void DeleteEventConfiguration_()
        {
            if (SelectedEventConfiguration == null)
            {
                return;
            }

            m_eventConfigList.EventList.Remove(SelectedEventConfiguration);

            // The selection is still set here, so its sensor type and SensorId can be read after
            // the event has left the list.
            if (SelectedEventConfiguration.SupportedSensorType == SensorType.Roi)
            {
                m_roiDictionary.Remove(SelectedEventConfiguration.SensorId);
            }
            else if (SelectedEventConfiguration.SupportedSensorType == SensorType.Beam)
            {
                m_beamDictionary.Remove(SelectedEventConfiguration.SensorId);
            }

            SelectedEventConfiguration = null;

            SubmitDeletionDirectoryChanges();
            UpdateEventConfigurationList_();
        }
        #endregion


        #region /// DEPENDENCY PROPERTIES ///
        /// <summary>
        /// Dependency properties back Device, DisplayDevice and Overlay so bindings can track them;
        /// each defaults to null.
        /// </summary>
        public static readonly DependencyProperty DeviceProperty =
                  DependencyProperty.Register("Device", typeof(DeviceGid), typeof(AnalyticChannelSetup),
                    new UIPropertyMetadata(null));

        public static readonly DependencyProperty DisplayDeviceProperty =
                    DependencyProperty.Register("DisplayDevice", typeof(DeviceGid), typeof(AnalyticChannelSetup),
                        new UIPropertyMetadata(null));

        public static readonly DependencyProperty OverlayProperty =
            DependencyProperty.Register("Overlay", typeof(AnalyticsConfigurationOverlay), typeof(AnalyticChannelSetup),
            new UIPropertyMetadata(null));
        #endregion


        #region /// DATA MEMBERS ///
        /// <summary>
        /// Shared by all instances for debug and warning output.
        /// </summary>
        private static Logger ms_logger = new Logger("GuiClr.Setup.AnalyticChannelSetup");
        /// <summary>
        /// Event names found in the scattered setup directories; only ever added to.
        /// </summary>
        private List<string> m_previouslyConfiguredNames = new List<string>();
        /// <summary>
        /// Event names in this device's own list; rebuilt on each re-link.
        /// </summary>
        private List<string> m_previouslyConfiguredNamesDevice = new List<string>();

        private Command m_addEventConfigurationCommand;
        private Command m_editEventConfigurationCommand;
        private Command m_deleteEventConfigurationCommand;

        private LinksManager m_linksManager;
        #region directory paths
        /// <summary>
        /// Suffixes appended to the path handed to AttachServerSettingsToDirectories_. The events
        /// suffix is also the substring filter in OnDirectoryValueChanged_.
        /// </summary>
        private const string k_eventsPath = "/Analytics/Events";
        private const string k_roisPath = "/Analytics/Rois";
        private const string k_beamsPath = "/Analytics/Beams";
        /// <summary>
        /// Wildcard paths opened by the read-only directory view to gather names from other
        /// devices.
        /// </summary>
        private const string k_devicesEventsSearchPath = "/Setup/DevicesScattered/*";
        private const string k_analyticsEventsSearchPath = "/Setup/AnalyticsScattered/*";
        #endregion

        #region directories
        /// <summary>
        /// For each list: the proxy is the live directory entry, the extended value is the last
        /// received container reused for writes, and the dictionary or list is the working copy
        /// edited by the page.
        /// </summary>
        private IotaParameterProxy m_proxyEventList;
        private IotaExtended m_iotaEventList;
        private EventConfigList m_eventConfigList = new EventConfigList();
        /// <summary>
        /// Counters for temporary negative Ids of new events, ROIs and beams.
        /// </summary>
        private int m_newEventCount;

        private IotaParameterProxy m_proxyRoiList;
        private IotaExtended m_iotaRoiList;
        /// <summary>
        /// Keyed by sensor Id; events refer to entries through SensorId.
        /// </summary>
        private Dictionary<int, Roi> m_roiDictionary = new Dictionary<int, Roi>();
        private int m_newRoiCount;

        private IotaParameterProxy m_proxyBeamList;
        private IotaExtended m_iotaBeamList;
        private Dictionary<int, Beam> m_beamDictionary = new Dictionary<int, Beam>();
        private int m_newBeamCount;
        #endregion

        /// <summary>
        /// Exposed to the UI through EventConfigurations.
        /// </summary>
        private ObservableMap<int, EventConfig> m_observableConfigs = new ObservableMap<int, EventConfig>();

        private EventConfig m_selectedEventConfiguration;

        /// <summary>
        /// Clones taken on each receive; the submit methods compare against them to skip unchanged
        /// writes.
        /// </summary>
        private EventConfigList m_loadedEventConfigList = new EventConfigList();
        private RoiList m_loadedRoiList = new RoiList();
        private BeamList m_loadedBeamList = new BeamList();

        private AnalyticsManager m_analyticsManager = new AnalyticsManager();
        
        /// <summary>
        /// Pages' directories (events, ROIs and beams) are sent separately to the server,
        /// and are commited individually. But the overall state is dependent on each
        /// other. the following enumeration keeps track of that.
        /// </summary>
        public enum PageDirectoryState
            { 
            /// <summary>
            /// No change in progress
            /// </summary>
            Idle,
            /// <summary>
            /// Changed, but ROIs and Beams not commited yet
            /// </summary>
            SensorsComitting,
            /// <summary>
            /// Changed, but Beams not committed yet, and not commitment of events yet
            /// </summary>
            RoisCommitted,
            /// <summary>
            /// Changed, but ROIs not committed yet, and not commitment of events yet
            /// </summary>
            BeamsCommitted,
            /// <summary>
            /// Commitment of events not done yet
            /// </summary>
            SensorsComitted,
            /// <summary>
            /// Commitment of events in progress, not ready to send ROIs and Beams yet
            /// </summary>
            EventsCommitting,
            /// <summary>
            /// Commitment of events done, need to commit Beams and ROIs now
            /// </summary>
            EventsComitted,
        }
        /// <summary>
        /// Starts at Idle, the enum's first member, until a save begins.
        /// </summary>
        PageDirectoryState m_pageDirectoryState;

        /// <summary>
        /// Disposed and replaced whenever the Device's cluster changes, and disposed with the page.
        /// </summary>
        private ReadOnlyDirectoryView m_directoryView = null;
        /// <summary>
        /// Cluster of the last opened directory view; compared in the Device setter and used as the
        /// serialization context for scattered names.
        /// </summary>
        private ClusterGid m_clusterGid;

        /// <summary>
        /// Set by the submit methods when a list matched its baseline; read by
        /// SubmitDirectoryChanges_ to decide which returning lists to wait for and whether to
        /// commit.
        /// </summary>
        private bool m_roiUpdateSkipped = false;
        private bool m_beamUpdateSkipped = false;
        private bool m_eventUpdateSkipped = false;

        // analytic caps have to be cached since opening a new sockets to change
        // dialogs will lose the storage of them.
        private SetupAnalyticCaps m_analyticCaps;
        #endregion
    }
}
