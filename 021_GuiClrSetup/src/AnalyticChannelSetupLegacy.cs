/*
 * Configures legacy server analytic events for one device and keeps three directory lists in step:
 * ROIs, beams and event configurations, each read from and written to a parameter under the
 * attached path. Received lists are deserialized into sensor dictionaries keyed by id and into
 * m_eventConfigList. UpdateEventConfigurationList_ then links each event to its ROI or beam and
 * selects the first event by name. Dialog edits and deletions change these in-memory collections,
 * and new events and sensors get negative placeholder ids. Saving follows the PageDirectoryState
 * sequence in SubmitDirectoryChanges_: ROIs and beams first, events once both sensor lists are
 * back or unchanged, then a prune of unused sensors. A write is skipped whenever a list equals its
 * last loaded copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using GuiClr.Controls;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Iotas;
using GuiClr.ImagePanel;

namespace GuiClr.Setup
{
    using Localization = EagleClr.Localization;

    public class AnalyticChannelSetupLegacy : AnalyticChannelSetupBase<AnalyticChannelSetupLegacy, EventConfig, EventConfigList>
    {
        /// <summary>
        /// Sub-paths appended to the path given to AttachServerSettingsToDirectories_.
        /// OnDirectoryValueChanged_ also matches k_eventsPath as a substring of any changed path.
        /// </summary>
        private const string k_eventsPath = "/Analytics/Events";
        private const string k_roisPath = "/Analytics/Rois";
        private const string k_beamsPath = "/Analytics/Beams";

        /// <summary>
        /// Each list keeps a proxy, which raises ValueChanged and takes writes, and the last
        /// IotaExtended received from it. The Submit*_ methods refuse to write until that iota
        /// exists, because they reuse it as the container for the new serialized stream.
        /// </summary>
        private IotaParameterProxy m_proxyEventList;
        private IotaExtended m_iotaEventList;
        /// <summary>
        /// Counts new events created on this page, and the negated count becomes a temporary id
        /// (-1, -2, ...). That id is rewritten to 0 before the list is serialized. The ROI and beam
        /// counters below work the same way.
        /// </summary>
        private int m_newEventCount = 0;

        private IotaParameterProxy m_proxyRoiList;
        private IotaExtended m_iotaRoiList;
        private int m_newRoiCount = 0;

        private IotaParameterProxy m_proxyBeamList;
        private IotaExtended m_iotaBeamList;
        private int m_newBeamCount = 0;

        /// <summary>
        /// Working copies of the sensors, keyed by the id that EventConfig.SensorId refers to.
        /// Received lists rebuild them, dialog edits and deletions change them, and the submit
        /// methods serialize their values.
        /// </summary>
        private Dictionary<int, Roi> m_roiDictionary = new Dictionary<int, Roi>();
        private Dictionary<int, Beam> m_beamDictionary = new Dictionary<int, Beam>();

        /// <summary>
        /// Clones of the last received lists. The submit methods compare the outgoing list against
        /// them and skip the write when the two are equal.
        /// </summary>
        private RoiList m_loadedRoiList = new RoiList();
        private BeamList m_loadedBeamList = new BeamList();

        /// <summary>
        /// Position in the save sequence run by SubmitDirectoryChanges_ and advanced by the
        /// list-received handlers. Idle means no staged save is in progress.
        /// </summary>
        private PageDirectoryState m_pageDirectoryState = PageDirectoryState.Idle;

        /// <summary>
        /// Bound visibility flags, recomputed from the selected event's rule description. Both
        /// start true.
        /// </summary>
        private bool m_shouldShowThreshold = true;
        private bool m_shouldShowObjectCount = true;

        /// <summary>
        /// Set by the latest call to the matching submit method: true when the list equalled the
        /// loaded copy and nothing was written. This tells SubmitDirectoryChanges_ not to wait for
        /// that list to come back.
        /// </summary>
        private bool m_roiUpdateSkipped = false;
        private bool m_beamUpdateSkipped = false;
        private bool m_eventUpdateSkipped = false;

        #region PageHelpers
        public static ISetupPageInfo Info
        {
            get
            {
                // Title suffix: " (Legacy)" when the client's image panel overlays include beams,
                // otherwise empty.
                var legacyString = GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.Beams) ? " (Legacy)" : "";
                return GetInfo_(OnAnalyticsSettingsAvailabilityChanged_, legacyString);
            }
        }
        #endregion

        /// <summary>
        /// Decides whether the page is offered for the selection. It returns true only for a
        /// non-root device Gid without mixed server versions, whose root device exists and grants
        /// the global analytic rules privilege. The device must also not have only device or only
        /// server analytics with the new-configuration capability, and it must have server analytic
        /// rule support or the server rules capability. Each failing check returns false at once.
        /// </summary>
        protected static bool OnAnalyticsSettingsAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            //Bail if this is not a device Gid
            if (info.gid.Type != GidType.Device)
            {
                return false;
            }

            //Bail if we somehow got here and there are mixed server versions selected
            if (info.mixedServerVersions)
            {
                return false;
            }

            DeviceGid deviceGid = info.gid as DeviceGid;
            if (deviceGid == null)
            {
                return false;
            }

            //Bail early if this is a hybrid root device
            if (deviceGid.IsRoot)
            {
                return false;
            }

            //Bail if the client doesn't have the Global_AnalyticRules permission
            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.GlobalAnalyticRules, deviceGid.ToRootDeviceGid))
            {
                return false;
            }

            //Bail if the current device has no root device.
            if (GuiManager.Instance.SystemCatalog.GetRoot(deviceGid) == null)
            {
                return false;
            }

            // If our device is Device Analytics only or Server Analytics, do not show this page
            if (DeviceOps.HasOnlyDeviceAnalyticsCap(deviceGid, SetupAnalyticCaps.SupportsNewConfiguration) ||
                DeviceOps.HasOnlyServerAnalyticsCap(deviceGid, SetupAnalyticCaps.SupportsNewConfiguration))
            {
                return false;
            }

            return DeviceOps.HasServerAnalyticRuleSupport(deviceGid) || DeviceOps.HasServerAnalyticsCap(deviceGid, SetupAnalyticCaps.SupportsRules);
        }

        /// <summary>
        /// Subscribes to a list only when attaching its directory succeeds, so a missing directory
        /// leaves its proxy without a handler. Dispose checks each proxy for null before
        /// unsubscribing.
        /// </summary>
        protected override void AttachServerSettingsToDirectories_(string path)
        {
            //Attach to the roi parameter
            if (AttachToDirectory_(out m_proxyRoiList, path + k_roisPath))
            {
                m_proxyRoiList.ValueChanged += OnRoiListReceived_;
            }

            //Attach to the beam parameter
            if (AttachToDirectory_(out m_proxyBeamList, path + k_beamsPath))
            {
                m_proxyBeamList.ValueChanged += OnBeamListRecieved_;
            }
            
            //Attach to the events parameter
            if (AttachToDirectory_(out m_proxyEventList, path + k_eventsPath))
            {
                m_proxyEventList.ValueChanged += OnEventListReceived_;
            }
        }

        /// <summary>
        /// Unhooks the three ValueChanged handlers before base disposal so the proxies no longer
        /// call back into this page.
        /// </summary>
        public override void Dispose()
        {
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

        /// <summary>
        /// Removes the selected event and the ROI or beam it used from the in-memory collections.
        /// It then writes all three lists in one commit and rebuilds the displayed list. With
        /// nothing selected it does nothing.
        /// </summary>
        protected override void DeleteEventConfiguration_()
        {
            if (m_selectedEventConfiguration == null)
            {
                return;
            }

            m_eventConfigList.EventList.Remove(m_selectedEventConfiguration);
            
            // The sensor is removed by the event's SensorId, so it is dropped together with the
            // event that references it.
            if (m_selectedEventConfiguration.SupportedSensorType == SensorType.Roi)
            {
                m_roiDictionary.Remove(m_selectedEventConfiguration.SensorId);
            }
            else if (m_selectedEventConfiguration.SupportedSensorType == SensorType.Beam)
            {
                m_beamDictionary.Remove(m_selectedEventConfiguration.SensorId);
            }

            // Clearing the selection through the property also sets the overlay viewing mode to
            // none.
            SelectedEventConfiguration = null;

            // Unlike SubmitDirectoryChanges_, this writes events, ROIs and beams back to back and
            // commits once, without the staged PageDirectoryState sequence.
            SubmitDeletionDirectoryChanges();
            UpdateEventConfigurationList_();
        }

        /// <summary>
        /// Handles generic directory changes for the event list only. It deserializes the new list
        /// with the cluster Gid context and harvests its messages and non-excluded names into the
        /// collections passed to the configuration dialog. The deserialized list itself is not
        /// stored; m_eventConfigList is only filtered.
        /// </summary>
        protected override void OnDirectoryValueChanged_(string path, Iota value, bool bIsLastChange)
        {
            if (path.Contains(k_eventsPath))
            {
                IotaExtended iotaEventList = value as IotaExtended;
                if (iotaEventList == null)
                {
                    // A null value returns quietly; a value of another type is logged before
                    // returning.
                    if (value != null)
                    {
                        ms_logger.Warning("Unexpected type returned ('{0}')", value.Type);
                    }
                    return;
                }

                var eventConfigList = Serializer.Deserialize<EventConfigList>(iotaEventList.Value, new SerializationContext(m_clusterGid));
                if (eventConfigList != null)
                {
                    // Drops excluded events from the current working list, as OnEventListReceived_
                    // does on load.
                    m_eventConfigList.EventList = m_eventConfigList.EventList.Where(e => !e.IsExcludedFromConfig).ToList();

                    foreach (EventConfig eventConfig in eventConfigList.EventList)
                    {
                        if (!String.IsNullOrEmpty(eventConfig.Message))
                        {
                            m_previousMessages.Add(eventConfig.Message);
                        }
                        // Names are added without duplicates. Excluded events contribute their
                        // messages but not their names.
                        if (!m_previouslyConfiguredNames.Contains(eventConfig.Name) && !eventConfig.IsExcludedFromConfig)
                        {
                            m_previouslyConfiguredNames.Add(eventConfig.Name);
                        }
                    }
                }
            }
        }

        #region Events
        /// <summary>
        /// Setting the selection notifies every dependent bound property, points the overlay at the
        /// event's region and refreshes the threshold and object-count flags.
        /// </summary>
        public override EventConfig SelectedEventConfiguration
        {
            get { return m_selectedEventConfiguration; }
            set
            {
                m_selectedEventConfiguration = value;

                RaisePropertyChanged_("SelectedEventConfiguration");
                RaisePropertyChanged_("IsEventSelected");
                RaisePropertyChanged_("IsObjectsTooCloseEvent");
                RaisePropertyChanged_("IsElevatedThermalEventSelected");
                RaisePropertyChanged_("IsLowerThermalEventSelected");
                RaisePropertyChanged_("ElevatedTemperatureThreshold");
                RaisePropertyChanged_("LowerTemperatureThreshold");
                RaisePropertyChanged_("Distance");

                if (Overlay != null)
                {
                    if (value != null)
                    {
                        // The region comes from the ROI attached to the event if present,
                        // otherwise from m_roiDictionary by SensorId. If neither exists, only a
                        // warning is logged and the overlay is left unchanged.
                        if (m_selectedEventConfiguration.SupportedSensorType == SensorType.Roi)
                        {
                            if (m_selectedEventConfiguration.Roi != null)
                            {
                                Overlay.ReloadRoi(m_selectedEventConfiguration.Roi.AnalyticRegion);
                            }
                            else if (m_roiDictionary.ContainsKey(m_selectedEventConfiguration.SensorId))
                            {
                                Overlay.ReloadRoi(m_roiDictionary[m_selectedEventConfiguration.SensorId].AnalyticRegion);
                            }
                            else
                            {
                                ms_logger.Warning("Analytic Event Configuration '{0}' does not contain a valid ROI", m_selectedEventConfiguration.Name);
                            }
                        }
                        else if (m_selectedEventConfiguration.SupportedSensorType == SensorType.Beam)
                        {
                            // Same lookup order as for ROIs: the event's own beam first, then
                            // m_beamDictionary.
                            if (m_selectedEventConfiguration.Beam != null)
                            {
                                Overlay.ReloadBeam(m_selectedEventConfiguration.Beam.AnalyticRegion);
                            }
                            else if (m_beamDictionary.ContainsKey(m_selectedEventConfiguration.SensorId))
                            {
                                Overlay.ReloadBeam(m_beamDictionary[m_selectedEventConfiguration.SensorId].AnalyticRegion);
                            }
                            else
                            {
                                ms_logger.Warning("Analytic Event Configuration '{0}' does not contain a valid Beam", m_selectedEventConfiguration.Name);
                            }
                        }
                        else
                        {
                            // Events using neither sensor type, and a null selection below, clear
                            // the overlay.
                            Overlay.ViewingMode = AnalyticRegionType.None;
                        }
                    }
                    else
                    {
                        Overlay.ViewingMode = AnalyticRegionType.None;
                    }
                }

                // The flags are updated only when the event's activity maps to a rule name and
                // that rule has a description. Otherwise they keep their previous values,
                // including after the selection is cleared.
                String activityRuleName;
                SetupAnalyticRuleDescription ruleDescription;
                if (m_selectedEventConfiguration != null &&
                    AnalyticSetupPage.ActivityRuleNameMapping.TryGetValue(m_selectedEventConfiguration.Activity, out activityRuleName))
                {
                    if (m_analyticRuleDescriptions.TryGetValue(activityRuleName, out ruleDescription))
                    {
                        // Example: a rule whose parameters hold "Duration" but neither
                        // object-count key shows the threshold and hides the object count.
                        ShouldShowThreshold = ruleDescription.parameters.ContainsKey("Duration");
                        ShouldShowObjectCount = ruleDescription.parameters.ContainsKey("MaximumObjectCount") || ruleDescription.parameters.ContainsKey("MinimumObjectCount");
                    }
                }
            }
        }

        /// <summary>
        /// The setter is private, so only the selection logic changes it. Each set raises a change
        /// notification even when the value is unchanged.
        /// </summary>
        public bool ShouldShowThreshold
        {
            get { return m_shouldShowThreshold; }
            private set
            {
                m_shouldShowThreshold = value;
                RaisePropertyChanged_(() => ShouldShowThreshold);
            }
        }

        public bool ShouldShowObjectCount
        {
            get { return m_shouldShowObjectCount; }
            private set
            {
                m_shouldShowObjectCount = value;
                RaisePropertyChanged_(() => ShouldShowObjectCount);
            }
        }
        #endregion

        #region Iota
        //
        // Handlers to receive iotas from SAC, update UI, store (and later submit) changes
        //
        private void OnBeamListRecieved_()
        {
            // Runs on each beam list change. The context is built from SelectedObject before the
            // proxy checks, and values that are not IotaExtended are ignored without logging.
            var context = new SerializationContext(SelectedObject.ToClusterGid);

            if (m_proxyBeamList == null)
            {
                return;
            }

            if (!(m_proxyBeamList.Value is IotaExtended))
            {
                return;
            }

            // Keeps the received iota, because SubmitBeamDirectoryChanges_ later writes into this
            // same object.
            m_iotaBeamList = m_proxyBeamList.Value as IotaExtended;

            var beamList = Serializer.Deserialize<BeamList>(m_iotaBeamList.Value, context);

            ms_logger.Debug("Loading the following Beams: {0}", beamList);

            if (beamList != null)
            {
                // The clone is the baseline for deciding whether a later beam write can be
                // skipped.
                m_loadedBeamList = beamList.Clone() as BeamList;

                // The dictionary is rebuilt from scratch; when ids are duplicated, the first beam
                // wins.
                m_beamDictionary.Clear();
                foreach (var beamConfig in beamList.Beams)
                {
                    if (!m_beamDictionary.Keys.Contains(beamConfig.Id))
                    {
                        m_beamDictionary.Add(beamConfig.Id, beamConfig);
                    }
                }

                // Relinks events to the fresh beams. This can also move m_pageDirectoryState when
                // a new ROI or beam is found again by name.
                UpdateEventConfigurationList_();

                // After both sensor lists were written, the first to arrive moves SensorsComitting
                // to BeamsCommitted here. If ROIs already arrived (RoisCommitted), both sensor
                // lists are in and SubmitDirectoryChanges_ continues with the event list. In other
                // states nothing advances.
                if (m_pageDirectoryState == PageDirectoryState.SensorsComitting)
                {
                    m_pageDirectoryState = PageDirectoryState.BeamsCommitted;
                }
                else if (m_pageDirectoryState == PageDirectoryState.RoisCommitted)
                {
                    m_pageDirectoryState = PageDirectoryState.SensorsComitted;
                    SubmitDirectoryChanges_();
                }
            }
        }

        /// <summary>
        /// Mirror of OnBeamListRecieved_ for ROIs, with the same checks, baseline clone, rebuild
        /// and relink.
        /// </summary>
        private void OnRoiListReceived_()
        {
            var context = new SerializationContext(SelectedObject.ToClusterGid);

            if (m_proxyRoiList == null)
            {
                return;
            }

            if (!(m_proxyRoiList.Value is IotaExtended))
            {
                return;
            }

            m_iotaRoiList = m_proxyRoiList.Value as IotaExtended;

            var roiList = Serializer.Deserialize<RoiList>(m_iotaRoiList.Value, context);

            ms_logger.Debug("Loading the following Rois: {0}", roiList);

            if (roiList != null)
            {
                m_loadedRoiList = roiList.Clone() as RoiList;

                m_roiDictionary.Clear();
                foreach (var roiConfig in roiList.Rois)
                {
                    if (!m_roiDictionary.Keys.Contains(roiConfig.Id))
                    {
                        m_roiDictionary.Add(roiConfig.Id, roiConfig);
                    }
                }

                UpdateEventConfigurationList_();

                // Mirror of the beam transition: SensorsComitting becomes RoisCommitted.
                // BeamsCommitted means both sensor lists are in, so the event step starts.
                if (m_pageDirectoryState == PageDirectoryState.SensorsComitting)
                {
                    m_pageDirectoryState = PageDirectoryState.RoisCommitted;
                }
                else if (m_pageDirectoryState == PageDirectoryState.BeamsCommitted)
                {
                    m_pageDirectoryState = PageDirectoryState.SensorsComitted;
                    SubmitDirectoryChanges_();
                }
            }
        }

        /// <summary>
        /// Replaces the working event list with the received one and refreshes the display. Unlike
        /// the sensor handlers it keeps no dictionary; the list object itself is what the page
        /// edits.
        /// </summary>
        private void OnEventListReceived_()
        {
            if (m_proxyEventList == null)
            {
                return;
            }

            IotaExtended iotaEventList = m_proxyEventList.Value as IotaExtended;
            if (iotaEventList == null)
            {
                return;
            }
            m_iotaEventList = iotaEventList;

            // If deserialization yields null, m_eventConfigList becomes null.
            // UpdateEventConfigurationList_ and SubmitEventConfigDirectoryChanges_ then return
            // early.
            m_eventConfigList = Serializer.Deserialize<EventConfigList>(m_iotaEventList.Value, new SerializationContext(SelectedObject.ToClusterGid));
            ms_logger.Debug("Loading the following Events: {0}", m_eventConfigList);

            if (m_eventConfigList != null)
            {
                // Excluded events are filtered out before the baseline clone is taken. They are
                // therefore neither shown nor part of the comparison used to skip writes.
                m_eventConfigList.EventList = m_eventConfigList.EventList.Where(e => !e.IsExcludedFromConfig).ToList();
                m_loadedEventConfigList = m_eventConfigList.Clone() as EventConfigList;

                UpdateEventConfigurationList_();

                // The event list arriving after its commit ends the event step.
                // SubmitDirectoryChanges_ then prunes unused sensors and returns to Idle.
                if (m_pageDirectoryState == PageDirectoryState.EventsCommitting)
                {
                    m_pageDirectoryState = PageDirectoryState.EventsComitted;
                    SubmitDirectoryChanges_();
                }
            }
        }
        #endregion

        #region Directory Management
        /// <summary>
        /// Drives the staged save. Each block runs when the state reaches it, and all three can run
        /// in one call when lists are unchanged; after a commit, a list-received handler re-enters
        /// later. Example: ROIs changed and beams unchanged sets BeamsCommitted and commits, and
        /// when the ROI list returns, OnRoiListReceived_ moves to SensorsComitted and calls back
        /// in. It returns false when a submit method lacks its list, proxy or iota, leaving the
        /// state as it was.
        /// </summary>
        private bool SubmitDirectoryChanges_()
        {
            if (m_pageDirectoryState == PageDirectoryState.Idle)
            {
                if (!SubmitRoiDirectoryChanges_())
                {
                    return false;
                }

                if (!SubmitBeamDirectoryChanges_())
                {
                    return false;
                }

                // Skipped lists were not written, so nothing is awaited for them. Both skipped
                // goes straight to SensorsComitted, one skipped marks that kind as already
                // committed, and neither skipped waits for both.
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

                // Commits only when something was written. With both lists unchanged, execution
                // falls through to the event step in this same call.
                if (m_pageDirectoryState != PageDirectoryState.SensorsComitted)
                {
                    Commit_(false);
                }
            }

            // Reached either directly or after a list handler has moved the state here once both
            // sensor lists came back.
            if (m_pageDirectoryState == PageDirectoryState.SensorsComitted)
            {
                if (!SubmitEventConfigDirectoryChanges_())
                {
                    return false;
                }

                // An unchanged event list needs no round trip, so the final block below runs at
                // once. Otherwise the returning event list resumes the sequence through
                // OnEventListReceived_.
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

            // Final step: drop ROIs and beams whose id no event references, write the reduced
            // lists, and commit if either changed. Example: events using sensor ids {3, 5} with a
            // ROI dictionary keyed {3, 4} leave only ROI 3.
            if (m_pageDirectoryState == PageDirectoryState.EventsComitted)
            {
                HashSet<int> usedSensorIds = new HashSet<int>();

                foreach (EventConfig eventConfig in m_eventConfigList.EventList)
                {
                    usedSensorIds.Add(eventConfig.SensorId);
                }

                // Keys are collected first because a Dictionary cannot be modified while it is
                // being enumerated.
                List<int> removeList = new List<int>();
                foreach (var roi in m_roiDictionary.Where(roi => !usedSensorIds.Contains(roi.Key)))
                {
                    removeList.Add(roi.Key);
                }

                foreach (int item in removeList)
                {
                    m_roiDictionary.Remove(item);
                }

                removeList.Clear();
                foreach (var beam in m_beamDictionary.Where(beam => !usedSensorIds.Contains(beam.Key)))
                {
                    removeList.Add(beam.Key);
                }

                foreach (int item in removeList)
                {
                    m_beamDictionary.Remove(item);
                }

                // Return values are not checked here, and the state is reset to Idle either way.
                SubmitRoiDirectoryChanges_();
                SubmitBeamDirectoryChanges_();

                if (!m_roiUpdateSkipped || !m_beamUpdateSkipped)
                {
                    Commit_(false);
                }

                m_pageDirectoryState = PageDirectoryState.Idle;
            }

            return true;
        }

        /// <summary>
        /// Writes events, ROIs and beams in that order and commits once. It returns false at the
        /// first list that has no list, proxy or iota yet, before committing.
        /// </summary>
        private bool SubmitDeletionDirectoryChanges()
        {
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

            Commit_(false);
            return true;
        }

        /// <summary>
        /// Serializes the ROI dictionary and stores it in the directory unless it equals the last
        /// loaded list. It returns false only when the dictionary, proxy or last received iota is
        /// missing. m_roiUpdateSkipped records which case happened.
        /// </summary>
        private bool SubmitRoiDirectoryChanges_()
        {
            if (m_roiDictionary == null || m_proxyRoiList == null || m_iotaRoiList == null)
            {
                return false;
            }

            m_roiUpdateSkipped = false;

            // New ROIs carry negative placeholder ids from AddNewRoiToEvent_, and these are
            // written as 0. The dictionary keys themselves stay negative.
            foreach (var roiConfig in m_roiDictionary.Values.Where(e => e.Id < 0))
            {
                roiConfig.Id = 0;
            }

            RoiList roiListToWrite = new RoiList
            {
                Rois = m_roiDictionary.Values.ToList()
            };

            MemoryStream ostream = new MemoryStream();
            SerializationContext context = new SerializationContext(SelectedObject.ToClusterGid);
            // The stream is built before the comparison and is used only when the list differs.
            Serializer.SerializeAll(ostream, roiListToWrite, context);

            // Compared with the clone made when the list was last received. An unchanged list is
            // not written, and SubmitDirectoryChanges_ does not wait for it.
            if (roiListToWrite.Equals(m_loadedRoiList))
            {
                ms_logger.Debug("Skipping saving the following Rois: [" + string.Join(", ", m_roiDictionary.Values) + "]");
                m_roiUpdateSkipped = true;
            }
            else
            {
                ms_logger.Debug("Saving the following Rois: [" + string.Join(", ", m_roiDictionary.Values) + "]");
                // The stored iota is reused: its value becomes the new stream, and it is then
                // assigned back to the proxy.
                m_iotaRoiList.Value = ostream;
                m_proxyRoiList.Value = m_iotaRoiList;
            }

            return true;
        }

        /// <summary>
        /// Beam counterpart of SubmitRoiDirectoryChanges_, with the same placeholder rewrite,
        /// serialization and skip rule.
        /// </summary>
        private bool SubmitBeamDirectoryChanges_()
        {
            if (m_beamDictionary == null || m_proxyBeamList == null || m_iotaBeamList == null)
            {
                return false;
            }

            m_beamUpdateSkipped = false;

            foreach (var beamConfig in m_beamDictionary.Values.Where(e => e.Id < 0))
            {
                beamConfig.Id = 0;
            }

            BeamList beamListToWrite = new BeamList
            {
                Beams = m_beamDictionary.Values.ToList()
            };

            MemoryStream ostream = new MemoryStream();
            SerializationContext context = new SerializationContext(SelectedObject.ToClusterGid);
            Serializer.SerializeAll(ostream, beamListToWrite, context);

            if (m_loadedBeamList.Equals(beamListToWrite))
            {
                ms_logger.Debug("Skipping saving the following Beams: [" + string.Join(", ", m_beamDictionary.Values) + "]");
                m_beamUpdateSkipped = true;
            }
            else
            {
                ms_logger.Debug("Saving the following Beams: [" + string.Join(", ", m_beamDictionary.Values) + "]");
                m_iotaBeamList.Value = ostream;
                m_proxyBeamList.Value = m_iotaBeamList;
            }

            return true;
        }

        /// <summary>
        /// Event list counterpart. The working list itself is serialized rather than a list rebuilt
        /// from a dictionary, and placeholder ids from AddNewEvent_ become 0.
        /// </summary>
        private bool SubmitEventConfigDirectoryChanges_()
        {
            if (m_eventConfigList == null || m_proxyEventList == null || m_iotaEventList == null)
            {
                return false;
            }

            m_eventUpdateSkipped = false;

            foreach (var eventConfiguration in m_eventConfigList.EventList.Where(e => e.Id < 0))
            {
                eventConfiguration.Id = 0;
            }

            MemoryStream ostream = new MemoryStream();
            SerializationContext context = new SerializationContext(SelectedObject.ToClusterGid);
            Serializer.SerializeAll(ostream, m_eventConfigList, context);

            // Compared with the filtered clone taken in OnEventListReceived_.
            if (m_loadedEventConfigList.Equals(m_eventConfigList))
            {
                ms_logger.Debug("Skipping saving the following Events: [" + string.Join(", ", m_eventConfigList.EventList) + "]");
                m_eventUpdateSkipped = true;
            }
            else
            {
                ms_logger.Debug("Saving the following Events: [" + string.Join(", ", m_eventConfigList.EventList) + "]");
                m_iotaEventList.Value = ostream;
                m_proxyEventList.Value = m_iotaEventList;
            }

            return true;
        }
        #endregion

        #region Behaviors
        /// <summary>
        /// Links each event to its ROI or beam by SensorId and collects names and messages for the
        /// dialog. Events whose sensor is missing are rebound by the sensor's name. The list is
        /// then sorted by name and the first event selected, or none. Returns early until the event
        /// list has arrived.
        /// </summary>
        private void UpdateEventConfigurationList_()
        {
            if (m_eventConfigList == null || m_roiDictionary == null || m_beamDictionary == null)
            {
                return;
            }

            List<EventConfig> eventRoisOrBeamsNotFound = new List<EventConfig>();

            // Device names are rebuilt from the current list on each call, while messages
            // accumulate across calls.
            m_previouslyConfiguredNamesDevice.Clear();
            foreach (EventConfig eventConfig in m_eventConfigList.EventList)
            {
                if (!String.IsNullOrEmpty(eventConfig.Message))
                {
                    m_previousMessages.Add(eventConfig.Message);
                }
                if (!m_previouslyConfiguredNamesDevice.Contains(eventConfig.Name))
                {
                    m_previouslyConfiguredNamesDevice.Add(eventConfig.Name);
                }

                // Events whose SensorId is not among the loaded sensors are set aside for matching
                // by name below. Events of other sensor types are not linked.
                if (eventConfig.SupportedSensorType == SensorType.Roi)
                {
                    if (m_roiDictionary.Keys.Contains(eventConfig.SensorId))
                    {
                        eventConfig.Roi = m_roiDictionary[eventConfig.SensorId];
                    }
                    else
                    {
                        eventRoisOrBeamsNotFound.Add(eventConfig);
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
                        eventRoisOrBeamsNotFound.Add(eventConfig);
                    }
                }
            }

            List<EventConfig> foundEventRois = new List<EventConfig>();
            // Only events that still hold a ROI object can be matched. New ROIs get a GUID name in
            // AddNewRoiToEvent_, so a reloaded list holding that ROI under a different id still
            // matches it by name.
            foreach (EventConfig eventConfig in eventRoisOrBeamsNotFound.Where(e => e.SupportedSensorType == SensorType.Roi && e.Roi != null))
            {
                String name = eventConfig.Roi.Name;
                foreach (Roi roiConfig in m_roiDictionary.Values.Where(e => e.Name == name))
                {
                    eventConfig.Roi = roiConfig;
                    foundEventRois.Add(eventConfig);
                    // A match also sets the state to BeamsCommitted. When this runs inside
                    // OnRoiListReceived_, its following check then moves to SensorsComitted and
                    // submits again. Only the first ROI with the name is used.
                    m_pageDirectoryState = PageDirectoryState.BeamsCommitted;
                    break;
                }
            }

            foreach (EventConfig eventConfig in eventRoisOrBeamsNotFound.Where(e => e.SupportedSensorType == SensorType.Beam && e.Beam != null))
            {
                String name = eventConfig.Beam.Name;
                foreach (Beam beamConfig in m_beamDictionary.Values.Where(e => e.Name == name))
                {
                    eventConfig.Beam = beamConfig;
                    foundEventRois.Add(eventConfig);
                    // Beam matches set RoisCommitted, which OnBeamListRecieved_ turns into
                    // SensorsComitted followed by another submit.
                    m_pageDirectoryState = PageDirectoryState.RoisCommitted;
                    break;
                }
            }

            UpdateObservableCollection_();

            // Sorted with String.CompareTo, which is culture-sensitive, so the event selected
            // below is the alphabetically first.
            m_eventConfigList.EventList.Sort((e1, e2) => e1.Name.CompareTo(e2.Name));

            // Selecting through the property refreshes the overlay and flags. An empty list clears
            // the selection.
            if (m_eventConfigList.EventList.Count > 0)
            {
                SelectedEventConfiguration = m_eventConfigList.EventList.First();
            }
            else
            {
                SelectedEventConfiguration = null;
            }
        }

        /// <summary>
        /// Opens the legacy event dialog for a new event (existingConfig null) or an existing one.
        /// On OK it merges the result into the sensor dictionaries, saves through
        /// SubmitDirectoryChanges_ and selects the result. The view is zoomed out afterwards
        /// whether or not the dialog was accepted.
        /// </summary>
        protected override void LaunchEventConfigDialog_(EventConfig existingConfig)
        {
            AnalyticEventConfigurationLegacy serverSetup = new AnalyticEventConfigurationLegacy(this.m_analyticRuleDescriptions, null)
            {
                AnalyticCaps = this.m_analyticCaps,
                Device = this.DisplayDevice,
                ConfiguredNames = this.m_previouslyConfiguredNames,
                PreviousMessages = this.m_previousMessages.ToList(),
                ExcludedNames = this.m_previouslyConfiguredNamesDevice,
                Configuration = existingConfig
            };

            // The sensor type and id are captured before the dialog runs. They show afterwards
            // whether the sensor type changed and which id to keep or remove.
            SensorType originalSensorType = SensorType.None;
            int originalId = 0;

            if (existingConfig != null)
            {
                originalSensorType = existingConfig.SupportedSensorType;
                originalId = existingConfig.SensorId;
            }

            var okString = (String)Localization.GetString("AnalyticEventConfigurationAddPanelTitle");
            if (DialogManager.ShowModal(serverSetup, okString))
            {
                var newConfig = serverSetup.Configuration;
                if (!String.IsNullOrEmpty(newConfig.Message))
                {
                    m_previousMessages.Add(newConfig.Message);
                }

                if (existingConfig == null)
                {
                    AddNewEvent_(newConfig);
                }
                else if (originalSensorType == newConfig.SupportedSensorType)
                {
                    // Same sensor type: the new ROI takes over the original id and replaces the
                    // dictionary entry. Example: an edited event whose ROI had id 7 writes its new
                    // region back under key 7.
                    if (newConfig.SupportedSensorType == SensorType.Roi && newConfig.Roi != null)
                    {
                        newConfig.Roi.Id = originalId;
                        newConfig.SensorId = originalId;

                        m_roiDictionary[newConfig.Roi.Id] = newConfig.Roi;
                    }
                    else if (newConfig.SupportedSensorType == SensorType.Beam && newConfig.Beam != null)
                    {
                        newConfig.Beam.Id = originalId;
                        newConfig.SensorId = originalId;

                        m_beamDictionary[newConfig.Beam.Id] = newConfig.Beam;
                    }
                }
                else if (originalSensorType == SensorType.Roi)
                {
                    // Sensor type changed: the old ROI is removed and a new beam is added with a
                    // fresh negative id. A change to any type other than beam only removes the
                    // ROI.
                    m_roiDictionary.Remove(originalId);

                    if (newConfig.SupportedSensorType == SensorType.Beam)
                    {
                        AddNewBeamToEvent_(newConfig, newConfig.Beam);
                    }
                }
                else if (originalSensorType == SensorType.Beam)
                {
                    // Same for a change away from a beam: the old beam is removed, and a new ROI
                    // is added only when the new type is ROI.
                    m_beamDictionary.Remove(originalId);

                    if (newConfig.SupportedSensorType == SensorType.Roi)
                    {
                        AddNewRoiToEvent_(newConfig, newConfig.Roi);
                    }
                }

                // When this returns false because a list has not been received yet, the user is
                // told and Cancel_ is called. The display is refreshed and the new configuration
                // selected either way.
                if (!SubmitDirectoryChanges_())
                {
                    DialogManager.ShowModalMessageBox((String)(Localization.GetString("AnalyticEventConfigurationSaveFailureMessage")), null,
                        DialogManager.Buttons.Ok, DialogManager.Icon.Alert);
                    Cancel_();
                }

                UpdateObservableCollection_();

                SelectedEventConfiguration = newConfig;
            }

            GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.ZoomedOut);
        }

        /// <summary>
        /// Gives the new event the next negative id (first -1, then -2) and adds it to the working
        /// list. Its ROI or beam, if any, gets its own placeholder id.
        /// </summary>
        private void AddNewEvent_(EventConfig newConfig)
        {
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
        /// Registers a new ROI with the next negative id and a GUID name.
        /// UpdateEventConfigurationList_ uses that name to find the ROI again once the saved list
        /// is reloaded. A null ROI is ignored, leaving the event without a sensor.
        /// </summary>
        private void AddNewRoiToEvent_(EventConfig newConfig, Roi roi)
        {
            if (roi == null)
            {
                return;
            }

            ++m_newRoiCount;
            roi.Id = -m_newRoiCount;
            roi.Name = Guid.NewGuid().ToString();

            newConfig.Roi = roi;

            // The dictionary key is newConfig.SensorId, which the Roi setter has just set to the
            // new negative roi.Id.
            m_roiDictionary[newConfig.SensorId] = newConfig.Roi;
        }

        /// <summary>
        /// Beam counterpart of AddNewRoiToEvent_ with its own counter, so a new ROI and a new beam
        /// can both hold -1 in their separate dictionaries.
        /// </summary>
        private void AddNewBeamToEvent_(EventConfig newConfig, Beam beam)
        {
            if (beam == null)
            {
                return;
            }

            ++m_newBeamCount;
            beam.Id = -m_newBeamCount;
            beam.Name = Guid.NewGuid().ToString();

            newConfig.Beam = beam;
            // As with ROIs, the key is newConfig.SensorId, which the Beam setter set to beam.Id.
            m_beamDictionary[newConfig.SensorId] = newConfig.Beam;
        }

        #endregion

        #region AnalyticSettingsHelper
        /// <summary>
        /// Stages of SubmitDirectoryChanges_. SensorsComitting means both sensor writes await their
        /// return, while RoisCommitted or BeamsCommitted means one sensor list is done.
        /// SensorsComitted means both are done, and EventsCommitting means the event write awaits
        /// its return. EventsComitted precedes the final prune and the return to Idle.
        /// </summary>
        public enum PageDirectoryState
        {
            Idle,
            SensorsComitting,
            RoisCommitted,
            BeamsCommitted,
            SensorsComitted,
            EventsCommitting,
            EventsComitted
        }
        #endregion

    }
}
