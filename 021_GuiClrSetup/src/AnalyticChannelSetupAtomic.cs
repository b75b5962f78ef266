/*
 * Lets the user create, edit and delete atomic analytic event configurations for one device, and
 * keeps them in a serialized list stored under a directory path. When the directory reports a new
 * list, OnEventListReceived_ deserializes it, drops excluded entries and rebuilds the page only if
 * the list differs from the last loaded snapshot. The add/edit dialog and delete both change
 * m_eventConfigList in place. They then call SubmitDirectoryChanges_, which writes the list back
 * only when it differs from that snapshot. OnDirectoryValueChanged_ separately gathers event names
 * seen in received lists so the dialog can check new names against them. The selected
 * configuration drives the image overlay, showing its ROI or beam region.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EagleClr;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.Setup
{
    public class AnalyticChannelSetupAtomic : AnalyticChannelSetupBase<AnalyticChannelSetupAtomic, AtomicEventConfig, AtomicEventConfigList>
    {
        #region Static Properties

        /// <summary>
        /// Page descriptor handed to the setup framework; the title gets an " (Atomic)" suffix only
        /// while the event receipt overlay flag is set in the client settings. Availability is
        /// decided by OnAnalyticsSettingsAvailabilityChanged_.
        /// </summary>
        public static ISetupPageInfo Info
        {
            get
            {
                string debugString = GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.EventReceiptOverlay) ? " (Atomic)" : "";
                return GetInfo_(OnAnalyticsSettingsAvailabilityChanged_, debugString);
            }

        }

        #endregion Static Properties

        public override AtomicEventConfig SelectedEventConfiguration
        {
            set
            {
                // Change notifications are raised before the overlay work, so bindings update even
                // when no overlay exists.
                m_selectedEventConfiguration = value;
                RaisePropertyChanged_("SelectedEventConfiguration");
                RaisePropertyChanged_("IsEventSelected");

                if (Overlay == null)
                    return;
                if (value != null)
                {
                    // A missing ROI or beam only logs a warning and leaves whatever the overlay
                    // was showing; other sensor types, and a null selection, switch the overlay to
                    // Undefined.
                    if (m_selectedEventConfiguration.SupportedSensorType == SensorType.Rectangle)
                    {
                        if (m_selectedEventConfiguration.Roi != null)
                            Overlay.ReloadRoi(m_selectedEventConfiguration.Roi.AnalyticRegion);
                         else
                            ms_logger.Warning($"Analytic Event Configuration '{m_selectedEventConfiguration.Name}' does not contain a valid ROI");
                        
                    }
                    else if (m_selectedEventConfiguration.SupportedSensorType == SensorType.Beam)
                    {
                        if (m_selectedEventConfiguration.Beam != null)
                            Overlay.ReloadBeam(m_selectedEventConfiguration.Beam.AnalyticRegion);
                        else
                            ms_logger.Warning($"Analytic Event Configuration '{m_selectedEventConfiguration.Name}' does not contain a valid Beam");
                    }
                    else
                    {
                        Overlay.ViewingMode = AnalyticRegionType.Undefined;
                    }
                }
                else
                {
                    Overlay.ViewingMode = AnalyticRegionType.Undefined;
                }
            }
            get { return m_selectedEventConfiguration; }
        }

        /// <summary>
        /// Shows the page only for a non-root device in a cluster without mixed server versions,
        /// where the user has the Configuration privilege on the root device and the root is in the
        /// system catalog. It also needs one of the two Atomic capability checks to pass, plus
        /// server rule support or the server Object capability. For example, a device passing the
        /// Atomic check on a server with neither fails at the last step.
        /// </summary>
        protected static bool OnAnalyticsSettingsAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid.Type != GidType.Device)
                return false;

            if (info.mixedServerVersions)
                return false;

            // Type was already checked as Device, but the cast can still yield null, which also
            // hides the page.
            var device = info.gid as DeviceGid;

            if (device == null)
                return false;

            if (device.IsRoot)
                return false;

            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.Configuration, device.ToRootDeviceGid))
                return false;
            var root = GuiManager.Instance.SystemCatalog.GetRoot(device);
            if (null == root)
                return false;

            // to be shown, need atomic analytics cap either on device or server, plus server ability to process AERs
            if (!(DeviceOps.HasOnlyDeviceAnalyticsCap(device, SetupAnalyticCaps.Atomic) || DeviceOps.HasOnlyServerAnalyticsCap(device, SetupAnalyticCaps.Atomic)))
                return false;

            return (DeviceOps.HasServerAnalyticRuleSupport(device) || DeviceOps.HasServerAnalyticsCap(device, SetupAnalyticCaps.Object));
        }

        protected override void AttachServerSettingsToDirectories_(string path)
        {
            // The list handler is attached only when AttachToDirectory_ reports success, so
            // m_proxyEventList must be null-checked elsewhere.
            if (AttachToDirectory_(out m_proxyEventList, path + k_eventsPath))
                m_proxyEventList.ValueChanged += OnEventListReceived_;
        }

        public override void Dispose()
        {
            // Unsubscribe before base disposal so no list update reaches a disposed page.
            if (m_proxyEventList != null)
                m_proxyEventList.ValueChanged -= OnEventListReceived_;
            base.Dispose();
        }

        /// <summary>
        /// Deletion clears the selection first, which also resets the overlay. It then submits the
        /// shortened list and rebuilds the view, which reselects the first remaining event.
        /// </summary>
        protected override void DeleteEventConfiguration_()
        {
            if (SelectedEventConfiguration == null)
                return;

            m_eventConfigList.EventList.Remove(m_selectedEventConfiguration);

            SelectedEventConfiguration = null;

            SubmitDirectoryChanges_();
            UpdateEventConfigurationList_();
        }

        protected override void OnDirectoryValueChanged_(string path, Iota value, bool bIsLastChange)
        {
            // Only values under the atomic events path are considered; a non-null value of another
            // type is logged and ignored.
            if (path.Contains(k_eventsPath))
            {
                var iota = value as IotaExtended;
                if (iota == null)
                {
                    if(value != null)
                        ms_logger.Warning($"Unexpected type returned ('{value.Type}')");
                    return;
                }
                var received_list = Serializer.Deserialize<AtomicEventConfigList>(iota.Value, new SerializationContext(m_clusterGid));
                if (received_list != null)
                {
                    // Names only accumulate here and are never removed. Except also removes
                    // duplicates, so a name received twice is stored once.
                    m_previouslyConfiguredNames.AddRange(received_list.EventList.Where(eventConfig => !eventConfig.IsExcludedFromConfig).Select(eventConfig => eventConfig.Name).Except(m_previouslyConfiguredNames));
                }
            }

        }

        private void OnEventListReceived_()
        {
            // Ignores updates until the proxy holds an IotaExtended. The iota is kept because
            // SubmitEventConfigDirectoryChanges_ writes the new stream back into this same object.
            if (!(m_proxyEventList?.Value is IotaExtended iota))
                return;

            m_iotaEventList = iota;
            m_eventConfigList = Serializer.Deserialize<AtomicEventConfigList>(m_iotaEventList.Value, new SerializationContext(SelectedObject.ToClusterGid));

            ms_logger.Debug($"Loading the following Events: {m_eventConfigList}");
            if (m_eventConfigList != null)
            {
                // Excluded entries are filtered out before the comparison, so they neither count
                // as changes nor appear in the list.
                m_eventConfigList.EventList = m_eventConfigList.EventList.Where(e => !e.IsExcludedFromConfig).ToList();
                if (!m_eventConfigList.Equals(m_loadedEventConfigList))
                {
                    // The clone is the baseline that SubmitEventConfigDirectoryChanges_ compares
                    // against to decide whether anything needs saving.
                    m_loadedEventConfigList = m_eventConfigList.Clone() as AtomicEventConfigList;
                    UpdateEventConfigurationList_();
                }
            }
        }
        /// <summary>
        /// Returns false only when nothing has been loaded yet. Commit_ runs only when the list was
        /// actually written, not when the save was skipped as unchanged.
        /// </summary>
        private bool SubmitDirectoryChanges_()
        {
            if (!SubmitEventConfigDirectoryChanges_())
                return false;

            if (!m_eventUpdateSkipped)
                Commit_(false);

            return true;
        }
        private bool SubmitEventConfigDirectoryChanges_()
        {
            // All three are set only after a list has been received; before that, nothing can be
            // saved.
            if (m_eventConfigList == null || m_proxyEventList == null || m_iotaEventList == null)
                return false;
            m_eventUpdateSkipped = false;
            if (m_loadedEventConfigList.Equals(m_eventConfigList))
            {

                ms_logger.Debug("Skipping saving the following Events: [" + String.Join(", ", m_eventConfigList.EventList) + "]");
                m_eventUpdateSkipped = true;
            }
            else
            {
                ms_logger.Debug("Saving the following Events: [" + String.Join(", ", m_eventConfigList.EventList) + "]");

                // The list is serialized into the kept iota, which is then reassigned to the proxy
                // to push it to the directory.
                var memoryStream = new MemoryStream();
                Serializer.SerializeAll(memoryStream, m_eventConfigList, new SerializationContext(SelectedObject.ToClusterGid));
                m_iotaEventList.Value = memoryStream;
                m_proxyEventList.Value = m_iotaEventList;
            }
            return true;
        }
        /// <summary>
        /// Rebuilds the per-device name list (distinct names) that the dialog receives as
        /// ExcludedNames, refreshes the bound collection, sorts by name and selects the first
        /// entry. For example, with "Zone" and "Area", "Area" is selected. An empty list clears the
        /// selection.
        /// </summary>
        private void UpdateEventConfigurationList_()
        {
            if (m_eventConfigList == null)
                return;

            m_previouslyConfiguredNamesDevice.Clear();
            m_previouslyConfiguredNamesDevice.AddRange(m_eventConfigList.EventList.Select(eventConfig => eventConfig.Name).Distinct());

            UpdateObservableCollection_();

            m_eventConfigList.EventList.Sort((e1, e2) => e1.Name.CompareTo(e2.Name));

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
        /// A null existingConfig means add: the dialog result is appended. For an existing entry
        /// the list is submitted without further change here.
        /// </summary>
        protected override void LaunchEventConfigDialog_(AtomicEventConfig existingConfig)
        {
            var dialog = new AnalyticEventConfigurationAtomic(m_analyticRuleDescriptions)
            {
                AnalyticCaps = m_analyticCaps,
                Device = DisplayDevice,
                ConfiguredNames = m_previouslyConfiguredNames,
                ExcludedNames = m_previouslyConfiguredNamesDevice,
                Configuration = existingConfig
            };


            var title = Localization.GetString("AnalyticEventConfigurationAddPanelTitle");
            if (DialogManager.ShowModal(dialog, title))
            {
                var newConfig = dialog.Configuration;
                if (existingConfig == null)
                {
                    m_eventConfigList.EventList.Add(newConfig);
                }

                // If the save fails, the user is told and Cancel_ is invoked. The collection
                // refresh and selection below still run either way.
                if (!SubmitDirectoryChanges_())
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("AnalyticEventConfigurationSaveFailureMessage"), null, DialogManager.Buttons.OK, DialogManager.Icon.Error);
                    Cancel_();
                }
                UpdateObservableCollection_();

                SelectedEventConfiguration = newConfig;
            }
            // Zoom is cancelled whether the dialog was accepted or dismissed.
            GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.CancelZoom);
        }

        #region Private Fields

        private const string k_eventsPath = "/Analytics/AtomicEvents";
        private bool m_eventUpdateSkipped = false;
        private IotaParameterProxy m_proxyEventList;
        private IotaExtended m_iotaEventList;
        #endregion Private Fields

    }
}
