/*
 * Provides the audio-input setup page for a device. A static availability check decides whether
 * the page is offered for a selected device. OnSelectObject_ then builds one MicrophoneItem per
 * audio input entity, binds each one to directory parameter proxies, and selects the first. The
 * page owns a LinksManager for the device's cluster, registered with AddVC_ and released in
 * OnClose_. Validate_ and the ValidateAdd handler check links through that manager, while Listen_
 * reads links from the system catalog to play the selected input through an image panel. OnCommit_
 * sends only the selected microphone's pending values, in one directory request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Diagnostics.CodeAnalysis;

using EagleClr;
using Localization = EagleClr.Localization;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.ImagePanel;
using GuiClr.Iotas;
using GuiClr.Res;
using String = System.String;

namespace GuiClr.Setup
{
    /// <summary>
    /// Event data for the static LinksTreeBehaviours.ValidateAdd event; in this code,
    /// OnValidateAdd_ only ever writes false to CanAdd, and only when the user declines to replace
    /// a conflicting link.
    /// </summary>
    public class ValidationEventArgs : EventArgs
    {
        public bool CanAdd { get; set; }
    }

    /// <summary>
    /// Setup page for configuring an individual audio input device.
    /// </summary>
    public class DeviceMicrophoneSettings : GidDirectorySetupPage
    {

        /// <summary>
        /// This page's setup page info
        /// </summary>
        public static ISetupPageInfo Info
        {
            get
            {
                // A new info object is built on every read, carrying the localized title, icon and
                // category plus OnSetupAvailabilityChanged_, which decides per selected Gid
                // whether the page is listed.
                return new SetupPageInfo<DeviceMicrophoneSettings>
                    (Localization.GetString("AudioSetupPageText"),
                    ResourceLoader.GetSvgSource("SvgIconsSetupMicrophone"),
                    Localization.GetString("SetupCategoryDeviceFeatures"),
                    OnSetupAvailabilityChanged_);
            }
        }

        public ClusterGid ClusterGid
        {
            get
            {
                return this.m_clusterGid;
            }
            set
            {
                SetValue_<ClusterGid>(ref this.m_clusterGid, value, () => this.ClusterGid);
            }
        }

        public LinksManager LinksManager
        {
            get
            {
                return this.m_linksManager;
            }
            set
            {
                SetValue_<LinksManager>(ref this.m_linksManager, value, () => this.LinksManager);
            }
        }

        public int ChannelIndex
        {
            get
            {
                // With zero or one microphone, or nothing selected, there is no channel to number,
                // so -1 is returned.
                if (Microphones.Count <= 1 || this.SelectedMicrophone == null)
                {
                    return -1;
                }
                // The index is 1-based: with three microphones and the second one selected,
                // IndexOf gives 1 and the property yields 2.
                return this.Microphones.IndexOf(this.SelectedMicrophone) + 1;
            }
        }

        public int NumChannels
        {
            get
            {
                return this.m_microphones.Count;
            }
        }

        public List<MicrophoneItem> Microphones
        {
            get
            {
                return this.m_microphones;
            }
            set
            {
                SetValue_<List<MicrophoneItem>>(ref this.m_microphones, value, () => this.Microphones);
            }
        }

        public MicrophoneItem SelectedMicrophone
        {
            get
            {
                return this.m_selectedMicrophone;
            }
            set
            {
                // Check for modified microphone
                if ((this.m_selectedMicrophone != value && this.m_selectedMicrophone != null && this.m_selectedMicrophone.RequiresCommit)
                    || this.m_linksManager.State == SetupDataSourceState.FatalError)
                {
					DialogManager.ShowModalMessageBox(
                        Localization.GetString("AudioSetupPageSwitchingChannelWarning"),
                        Localization.GetString("MainWindowTitle"),
                        DialogManager.Buttons.Ok, DialogManager.Icon.Error);

                    // The bound control has already shown the new choice, so notifications are
                    // raised later at ContextIdle priority, letting the binding read the unchanged
                    // selection back and revert the UI.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                        NotifyingDependencyObject.RaisePropertyChanged_<MicrophoneItem>(() => SelectedMicrophone);
                        NotifyingDependencyObject.RaisePropertyChanged_(() => ChannelIndex);
                    }), System.Windows.Threading.DispatcherPriority.ContextIdle, null);
                }
                else
                {
                    // ChannelIndex depends on the selection, so it needs its own notification;
                    // listening and audio input are stopped so that audio from the old channel
                    // does not carry over to the new one.
                    SetValue_<MicrophoneItem>(ref this.m_selectedMicrophone, value, () => this.SelectedMicrophone);
                    NotifyingDependencyObject.RaisePropertyChanged_(() => ChannelIndex);
                    this.IsListening = false;

                    // Disable input mixing across different microphone channels
                    m_imagePanel.AudioInputEnabled = false;
                }
            }
        }

        public bool IsListening
        {
            get
            {
                return this.m_bIsListening;
            }
            set
            {
                SetValue_<bool>(ref this.m_bIsListening, value, () => this.IsListening);
            }
        }

        public SetupAudioCaps AudioCaps
        {
            get
            {
                return this.m_audioCaps;
            }
            private set
            {
                SetValue_<SetupAudioCaps>(ref this.m_audioCaps, value, () => this.AudioCaps);
            }
        }

        public bool HasMicRecordCap
        {
            get
            {
                return this.m_bMicRecordCap;
            }
            private set
            {
                SetValue_<bool>(ref this.m_bMicRecordCap, value, () => this.HasMicRecordCap);
            }
        }

        public bool IsManualLinkingEnabled
        {
            get
            {
                // Manual linking is offered only when the root's setup caps lack
                // RequiresSystemAudioInputLink; before OnSelectObject_ sets AudioCaps, the default
                // value applies.
                return !this.m_audioCaps.HasFlag(SetupAudioCaps.RequiresSystemAudioInputLink);
            }
        }

        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            // Only available for device Gids
            if (info.gid.Type != GidType.Device)
            {
                return false;
            }
            
            var deviceGid = info.gid as DeviceGid;
            // Without a catalog root for the Gid, there is no model or entity list to check, so
            // the page is hidden.
            var device = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
            if (device == null)
            {
                // No valid root found
                return false;
            }

            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ConfigDevice, deviceGid))
            {
                // Only for users with this privilege
                return false;
            }

            var children = GuiManager.Instance.SystemCatalog.GetEntities(device.Id);
            // Only direct children of the root entity are counted: inner data streams for the root
            // check, and audio inputs for whether there is anything to configure.
            var innerStreamCount = children.Count(e => e.EntityType == EntityInfoType.InnerDataStream);
            var hasAnyAudInput = children.Any(e => e.EntityType == EntityInfoType.AudInput);

            // Page available only for root devices, with only one inner datastream
            if ((!deviceGid.IsRoot && innerStreamCount != 1)
                || !hasAnyAudInput)
            {
                return false;
            }

            // Models listed by GetSupportedToaSpeakersNoMicrophone report audio inputs but are
            // excluded, and a warning is logged each time the check runs for one.
            if (IsToaSpeakerNoMicrophone(device.Model))
            {
                m_logger.Warning("Correction: TOA speakers haven't microphone");
                return false;
            }

            return true;
        }

        protected override void OnSelectObject_()
        {
            // The page cannot work without a DeviceGid, so it closes instead of loading.
            if (this.SelectedObject.Type != GidType.Device)
            {
                // Should not happen, but just in case...
                this.CloseView_();
                return;
            }

            var deviceGid = this.SelectedObject as DeviceGid;
            this.ClusterGid = deviceGid.ToClusterGid;
            // The links manager must exist before SelectedMicrophone is assigned below, because
            // the setter reads its State.
            this.LinksManager = new LinksManager(this.ClusterGid);

            AddVC_(this.LinksManager);

            PageState = SetupDataSourceState.Loading;

            var rootGid = deviceGid.ToRootDeviceGid;

            // Find setup capabilities for this device
            var rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(rootGid);
            // With no root info, the method returns while PageState is still Loading and before
            // OpenView_ or the base call run, so the page never opens.
            if (rootInfo == null)
            {
                return;
            }
            if (rootInfo.SetupInfo != null)
            {
                this.AudioCaps = rootInfo.SetupInfo.AudioCaps;
            }

            // Find out if device server is capable of audio recording
            // Used to enable/disable record enabled setting
            var serverInfo = GuiManager.Instance.SystemCatalog.GetServer(rootGid.ToServerGid);
            // A missing server entry counts as no record capability, which also skips the media
            // server proxy for every microphone.
            HasMicRecordCap = serverInfo != null && serverInfo.Caps[ServerCap.MediaServerAudioRec];

            // Create, fill and attach microphones
            var entities = GuiManager.Instance.SystemCatalog.GetEntities(rootGid)
                .Where(e => e.EntityType == EntityInfoType.AudInput);

            foreach (var entity in entities)
            {
                var microphone = new MicrophoneItem(entity);
                m_microphones.Add(microphone);

                // Each input gets paths under its own device id, for example
                // Setup/Devices/<DeviceIdString>/Mic/AudioInVolume for the gain.
                string dirPath = k_rootPath + entity.Id.DeviceIdString;

                GidIotaParameterProxy sourceTypeIotaProxy;
                AttachToDirectory_(out sourceTypeIotaProxy,
                    new DirectoryEntryDescriptor(entity.Id, dirPath + "/Mic/AudioInSourceType"));

                GidIotaParameterProxy micGainIotaProxy;
                AttachToDirectory_(out micGainIotaProxy,
                    new DirectoryEntryDescriptor(entity.Id, dirPath + "/Mic/AudioInVolume"));

                GidIotaParameterProxy micNameIotaProxy;
                AttachToDirectory_(out micNameIotaProxy,
                    new DirectoryEntryDescriptor(entity.Id, dirPath + "/Mic/AudioInName"));

                GidIotaParameterProxy micEnableIotaProxy;
                AttachToDirectory_(out micEnableIotaProxy,
                    new DirectoryEntryDescriptor(entity.Id, dirPath + "/Mic/AudioInEnable"));

                // Media server path
                if (HasMicRecordCap)
                {
                    // dirPath is reused for the media server prefix only after the four Mic
                    // proxies are attached, so this order must stay.
                    dirPath = k_mediaServerPath + entity.Id.DeviceIdString;

                    GidIotaParameterProxy micEnableMediaServerRecordIotaProxy;
                    AttachToDirectory_(out micEnableMediaServerRecordIotaProxy,
                        new DirectoryEntryDescriptor(entity.Id, dirPath + "/AudioInRecordEnable"));

                    // RecordProxy is left unset when the server cannot record; anything that reads
                    // it must allow for that.
                    microphone.RecordProxy = micEnableMediaServerRecordIotaProxy;
                }
                
                
                microphone.SourceTypeProxy = sourceTypeIotaProxy;
                microphone.GainProxy = micGainIotaProxy;
                microphone.NameProxy = micNameIotaProxy;
                microphone.EnabledProxy = micEnableIotaProxy;

            }

            // Items were added to the existing list without going through the setter, so bindings
            // are told explicitly that Microphones changed.
            NotifyingDependencyObject.RaisePropertyChanged_(() => Microphones);
            // Selecting the first microphone, or null when there is none, goes through the setter
            // so ChannelIndex is notified and listening starts off.
            SelectedMicrophone = m_microphones.FirstOrDefault();

            // The handler is attached to a static event, so it must be detached in OnClose_, or
            // the closed page would keep receiving link validations.
            LinksTreeBehaviours.ValidateAdd += OnValidateAdd_;
            OpenView_();
            base.OnSelectObject_();
        }

        protected override void OnClose_()
        {
			// The links manager is removed from the page before it is disposed, then the image
			// panel and every microphone item are released.
			RemoveVC_(this.LinksManager);
            this.LinksManager.Dispose();
            this.m_imagePanel.Dispose();

            foreach (var microphone in m_microphones)
            {
                microphone.Dispose();
            }

            foreach (var microphone in m_microphones)
            {
                microphone.Dispose();
            }

            LinksTreeBehaviours.ValidateAdd -= OnValidateAdd_;

            base.OnClose_();
        }

        /// <summary>
        /// Acts as a toggle: a second call while listening turns the audio input off and returns.
        /// Otherwise it searches for a linked device that can carry the selected microphone's
        /// audio.
        /// </summary>
        private void Listen_()
        {
            // Different conditions must be met before unmuting
            // microphone audio through server.

            // Find a target device to stream to
            DeviceGid targetCameraGid = null;

            // Stop listening to the microphone if user pressed the toggle button again
            if (this.m_bIsListening)
            {
                IsListening = false;
                m_imagePanel.AudioInputEnabled = false;
                return;
            }

            // Get the linked device. It needs to be connected and enabled
            var microphone = this.SelectedMicrophone;
            if (microphone != null)
            {
                var linkKey = new LinkKey(microphone.Id, LinkType.InputCompositeAudio);
                var links = GuiManager.Instance.SystemCatalog.GetLinksWithSource(linkKey);
                // Every composite-audio link from the microphone is checked, and each connected,
                // enabled target overwrites the previous one, so the last matching link in catalog
                // order wins.
                foreach (var link in links)
                {
                    var deviceGid = link.Target as DeviceGid;
                    if (deviceGid == null)
                    {
                        continue;
                    }

                    var deviceRoot = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
                    var deviceEntity = GuiManager.Instance.SystemCatalog.GetEntity(deviceGid);
                    if (deviceRoot != null && deviceEntity != null
                        && deviceRoot.IsConnected && deviceEntity.IsEnabled)
                    {
                        targetCameraGid = deviceGid;
                    }
                }
            }

            // If there's no target camera found bail out
            if (targetCameraGid == null)
            {
				DialogManager.ShowModalMessageBox(
                    Localization.GetString("AudioSetupPageListenNoCamera"),
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                return;
            }

            // Enable listen pipeline from live stream
            IsListening = true;
            // The panel is pointed at the linked device's echo-cancelled stream, and only then is
            // audio input turned on.
            m_imagePanel.DeviceId = targetCameraGid;
            m_imagePanel.StreamMode = StreamMode.EchoCancelledNrDevice0;
            m_imagePanel.AudioInputEnabled = true;
        }

        protected override bool Validate_()
        {
            // Stops at the first enabled microphone that has no InputCompositeAudio link in the
            // page's LinksManager, naming it in the warning. A page whose enabled inputs are all
            // linked validates, as does an empty list.
            foreach (var item in this.Microphones)
            {
                var enabledIotaBool =
                    item.EnabledProxy.Value as IotaBool;
                var enabledIotaString =
                    item.NameProxy.Value as IotaString;

                bool bEnabled = enabledIotaBool.Value;
                string name = enabledIotaString.Value;

                if (bEnabled && !(this.LinksManager.GetLinksWithSource(new LinkKey(item.Id, LinkType.InputCompositeAudio))).Any())
                {
					DialogManager.ShowModalMessageBox(
                        Localization.GetString("AudioSetupPageEnabledNoMappingError") % name,
                        Localization.GetString("MainWindowTitle"),
                        DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
                    return false;
                }
            }

            return true;
        }

        void OnValidateAdd_(Link link, ValidationEventArgs validationEventArguments)
        {
            // A target may have only one source per link type, so an existing link to the same
            // target and type is a conflict.
            LinksManager manager = this.LinksManager;

            var conflictLinks = manager.GetLinksWithTarget(new LinkKey(link.Target, link.Type));

            var firstLink = conflictLinks.FirstOrDefault();
            if (firstLink == null)
            {
                // Link without conflict
                return;
            }

            var sameCamera = link.Target as DeviceGid;
            var oldSource = firstLink.Source as DeviceGid;
            var newSource = link.Source as DeviceGid;

            // Names fall back to empty strings whenever an endpoint is not a DeviceGid or is
            // missing from the catalog, so the message can still be formatted.
            string cameraName = String.Empty, oldSourceName = String.Empty, newSourceName = String.Empty;

            if (sameCamera != null && oldSource != null && newSource != null)
            {
                var oldMicEntity = GuiManager.Instance.SystemCatalog.GetEntity(sameCamera);
                var oldMicRoot = GuiManager.Instance.SystemCatalog.GetEntity(oldSource);
                var newMicRoot = GuiManager.Instance.SystemCatalog.GetEntity(newSource);

                if (oldMicEntity != null)
                {
                    cameraName = oldMicEntity.Name;
                }

                if (newMicRoot != null)
                {
                    newSourceName = newMicRoot.Name;
                }

                if (oldMicRoot != null)
                {
                    oldSourceName = oldMicRoot.Name;
                }
            }

            var r = DialogManager.ShowModalMessageBox(
                Localization.GetString("AudioSetupPageConflictMessage")
                % cameraName
                % oldSourceName
                % newSourceName,
                Localization.GetString("MainWindowTitle"),
                DialogManager.Buttons.Yes | DialogManager.Buttons.No,
                DialogManager.Icon.Error
                );

            // Only a false answer vetoes the add; CanAdd is otherwise left as the caller set it.
            if (r == false)
            {
                validationEventArguments.CanAdd = false;
                return;
            }

            // Remove old conflicting entry
            foreach (var conflictLink in conflictLinks)
            {
                manager.Remove(conflictLink.Id);
            }
        }

        /// <summary>
        /// Returns true when it has sent a request itself and false when it sent nothing.
        /// </summary>
        protected override bool OnCommit_(bool bIgnoreNonErrorResults)
        {
            var requestsList = new List<DirectoryEntry>();
            var requestPartialList = new List<DirectoryEntry>();

            // In general DirectoryVC handles the submit by itself, but it can't
            // guarantee that the same user doesn't change two different things in the same
            // channel but with different values. This check marshals the concurrency control.
            if (!m_bImmediateSubmit && m_directoryVC != null && m_selectedMicrophone != null)
            {
                // Only proxies of the selected microphone that still need commit are collected.
                // Proxies whose value was received go in the full list, and the others go in the
                // partial list.
                foreach (var iotaProxy in m_iotaParameterProxiesList.Cast<GidIotaParameterProxy>()
                    .Where(p => p.IotaGid == m_selectedMicrophone.Id && p.NeedsCommit))
                {
                    var entry = new DirectoryEntry
                    {
                        Path = iotaProxy.Path,
                        Attributes = new Dictionary<string, Iota> { { "val", iotaProxy.Value } }
                    };

                    if (iotaProxy.Received)
                    {
                        requestsList.Add(entry);
                    }
                    else
                    {
                        requestPartialList.Add(entry);
                    }

                    // The flag is cleared as each entry is queued, so the same change is not sent
                    // again on a later commit.
                    iotaProxy.NeedsCommit = false;
                }

                if (requestsList.Any() || requestPartialList.Any())
                {
                    m_directoryVC.Request(false, requestsList, requestPartialList, null, null);
                    return true;
                }
            }

            return false;
        }

        private static bool IsToaSpeakerNoMicrophone(string model)
        {
            // Membership is an exact, case-sensitive string match on the catalog model name.
            return GetSupportedToaSpeakersNoMicrophone().Contains(model);
        }

        private static List<string> GetSupportedToaSpeakersNoMicrophone()
        {
            return new List<string> { "IP-A1SC15" };
        }

        private ClusterGid m_clusterGid;
        private LinksManager m_linksManager;
        private SetupAudioCaps m_audioCaps;
        private bool m_bMicRecordCap;
        private ImagePanel.ImagePanel m_imagePanel;

        /// <summary>
        /// Filled in OnSelectObject_, and its items are disposed in OnClose_; NumChannels and
        /// ChannelIndex both read it.
        /// </summary>
        private List<MicrophoneItem> m_microphones = new List<MicrophoneItem>();
        private MicrophoneItem m_selectedMicrophone;
        private bool m_bIsListening;

        /// <summary>
        /// Prefixes joined with an entity's DeviceIdString to form directory paths; the media
        /// server prefix is used only when recording is supported.
        /// </summary>
        private const string k_rootPath = "Setup/Devices/";
        private const string k_mediaServerPath = "Setup/MediaServer/";

        private static Logger m_logger = new Logger(typeof(DeviceMicrophoneSettings).FullName);

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceMicrophoneSettings"/> class.
        /// </summary>
        public DeviceMicrophoneSettings()
        {
            // The image panel is created active with the page and is disposed in OnClose_; Listen_
            // sets its device and stream mode when listening starts.
            SetupButtons = SetupButtonType.Undo | SetupButtonType.Commit | SetupButtonType.Refresh;
            m_imagePanel = new ImagePanel.ImagePanel { Active = true };
        }
    }

}
