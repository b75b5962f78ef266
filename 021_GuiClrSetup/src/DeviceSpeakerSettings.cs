/*
 * Backs a setup page that edits the speaker outputs of one device. When a device is selected, each
 * speaker entity of its root becomes a SpeakerItem bound to directory parameters for name, volume,
 * enable and recording, and the first one is selected. Volume range updates decide whether volume
 * can be edited. The links manager supplies the audio links that validation requires for every
 * enabled speaker. Commit sends only the selected speaker's changed parameters, and closing
 * disposes the links manager, the level wrapper and every speaker item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Linq.Expressions;
using GuiClr.Configs;
using GuiClr.Res;
using GuiClr.Client;
using GuiClr.Controls;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Iotas;
using EagleClr;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
	/// <summary>
	/// Device speaker settings page
	/// </summary>
	public class DeviceSpeakerSettings : GidDirectorySetupPage
	{
		/// <summary>
		/// constructor
		/// </summary>
		public DeviceSpeakerSettings()
		{
			SetupButtons = SetupButtonType.Ok|SetupButtonType.Cancel|SetupButtonType.Commit;
			m_bVolumeEnabled = true;

			// The wrapper reports levels to OnClientMicrophoneLevel_, is given the constructing
			// thread's dispatcher, and is disposed in OnClose_.
			m_lineLevelWrapper = new Client.LineLevelWrapper(OnClientMicrophoneLevel_,Dispatcher.CurrentDispatcher);
		}

		/// <summary>
		/// get info
		/// </summary>
		static public ISetupPageInfo Info
		{
			get
			{
				// The availability callback decides, for each selected object, whether this page
				// is offered at all.
				return new SetupPageInfo<DeviceSpeakerSettings>(Localization.GetString("DeviceSpeakerSetupPageText"),ResourceLoader.GetSvgSource("SvgIconsSetupSpeaker"),Localization.GetString("SetupCategoryDeviceFeatures"),OnSetupAvailabilityChanged_);
			}
		}

		/// <summary>
		/// cluster gid
		/// </summary>
		public ClusterGid ClusterGid
		{
			get { return m_clusterGid; }
			set { SetValue_(ref m_clusterGid,value,()=>ClusterGid); }
		}

		/// <summary>
		/// Microphone level
		/// </summary>
		public float MicrophoneLevel
		{
			get { return m_microphoneLevel; }
			set { SetValue_(ref m_microphoneLevel,value,() => MicrophoneLevel); }
		}

		/// <summary>
		/// links manager
		/// </summary>
		public LinksManager LinksManager
		{
			get { return m_linksManager; }
			set { SetValue_(ref m_linksManager,value,() => LinksManager); }
		}

		/// <summary>
		/// channel index
		/// </summary>
		public Int32 ChannelIndex
		{
			// Returns -1 when there is at most one speaker or none is selected, otherwise the
			// 1-based position; with three speakers and the second selected it yields 2.
			get { return Speakers.Count <= 1 || SelectedSpeaker == null ? - 1 : Speakers.IndexOf(SelectedSpeaker) + 1;}
		}

		/// <summary>
		/// number channels
		/// </summary>
		public Int32 NumChannels
		{
			get { return m_speakers.Count; }
		}

		/// <summary>
		/// speakers
		/// </summary>
		public List<SpeakerItem> Speakers
		{
			get { return m_speakers; }
			set { SetValue_(ref m_speakers,value,() => Speakers); }
		}

		/// <summary>
		/// selected device
		/// </summary>
		public SpeakerItem SelectedSpeaker
		{
			get { return m_selectedSpeaker; }
			set
			{
				// Because && binds tighter than ||, the switch is refused in two cases: a
				// different speaker is picked while the current one still requires commit, or the
				// links manager is committing, even if the same speaker is set again.
				bool bConfirmSwitch =
					m_selectedSpeaker != value &&
					m_selectedSpeaker != null &&
					m_selectedSpeaker.RequiresCommit ||
					m_linksManager.State == SetupDataSourceState.Commiting;

				if (bConfirmSwitch)
				{
					DialogManager.ShowModalMessageBox(Localization.GetString("DeviceSpeakerSetupPageSwitchingChannelWarning"),
																						Localization.GetString("MainWindowTitle"),
																						DialogManager.Buttons.Ok,
																						DialogManager.Icon.Warning);
					// The field stays unchanged; re-raising the notifications once the view goes
					// idle makes the bound selector show the kept speaker again instead of the one
					// the user picked.
					Application.Current.Dispatcher.BeginInvoke((Action)(() =>
					{
						RaisePropertyChanged_(() => SelectedSpeaker);
						RaisePropertyChanged_(() => ChannelIndex);
					}), DispatcherPriority.ContextIdle);
					return;
				}

				SetValue_(ref m_selectedSpeaker,value,() => SelectedSpeaker);
				// ChannelIndex derives from the selection, so it is notified with every accepted
				// change.
				RaisePropertyChanged_(() => ChannelIndex);
			}
		}

	    /// <summary>
        /// Determines whether [is manual linking enabled].
	    /// </summary>
	    public bool IsManualLinkingEnabled
	    {
	        get { return !SpeakerCaps.HasFlag(SetupSpeakerCaps.DisableManualLinking); }
	    }

		/// <summary>
		/// setup availability changed
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
		{
			// The page is offered only for a device whose root is known, whose setup directory the
			// user may read, that has a speaker entity, and, for a non-root device, that has
			// exactly one camera entity.
			if (info.gid.Type != GidType.Device)
				return false;

			DeviceGid deviceGid = info.gid as DeviceGid;
			IRootInfo rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
			if (rootInfo == null)
				return false;

			if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.DeviceSetupDirectoryGet,deviceGid))
				return false;

			// we allow only one-channel devices speakers now
			IEnumerable<IEntityInfo> ents = GuiManager.Instance.SystemCatalog.GetEntities(rootInfo.Id);
			int numCameraEntities = ents.Count(e=>e.EntityType==EntityInfoType.Camera);
			bool bHasSpeakersEntity = ents.Any(e=>e.EntityType==EntityInfoType.Speaker); 

			if (!deviceGid.IsRoot && numCameraEntities != 1)
				return false;

			if (!bHasSpeakersEntity)
				return false;

			return true;
		}

		/// <summary>
		/// called to select an object
		/// </summary>
		protected override void OnSelectObject_()
		{
			// Anything other than a device closes the page.
			if (SelectedObject.Type != GidType.Device)
			{
				CloseView_();
				return;
			}

			var dgid = SelectedObject as DeviceGid;
			ClusterGid = dgid.ToClusterGid;

			// A links manager is created for the device's cluster and registered with AddVC_;
			// OnClose_ removes and disposes it.
			LinksManager = new LinksManager(ClusterGid);
			AddVC_(LinksManager);
			PageState = SetupDataSourceState.Loading;

			var deviceGid = dgid.ToRootDeviceGid;
			var sc = GuiManager.Instance.SystemCatalog;
			IRootInfo rootInfo = sc.GetRoot(deviceGid);
			// Without a root entry the page stays in the loading state and neither opens the view
			// nor calls the base.
			if (rootInfo == null)
				return;

			if (rootInfo.SetupInfo != null)
			{
				AudioCaps = rootInfo.SetupInfo.AudioCaps;
				SpeakerCaps = rootInfo.SetupInfo.SpeakerCaps;
			}

			// Speakers are taken from the root device, so a child device lists all speakers of its
			// root.
			foreach (var ent in sc.GetEntities(deviceGid).Where(e=>e.EntityType==EntityInfoType.Speaker))
			{
				var channel = new SpeakerItem(ent);
				m_speakers.Add(channel);

				// Name, volume and enable live under the device's Spk node, while the record flag
				// lives under /Setup/MediaServer/ plus the device id.
				var path = k_rootPath + ent.Id.DeviceIdString;

				GidIotaParameterProxy nameProxy;
				AttachToDirectory_(out nameProxy,ent.Id,path + "/Spk/AudioOutName");
				GidIotaParameterProxy volumeProxy;
				AttachToDirectory_(out volumeProxy,ent.Id,path + "/Spk/AudioOutVolume");
				GidIotaParameterProxy enabledProxy;
				AttachToDirectory_(out enabledProxy,ent.Id,path + "/Spk/AudioOutEnable");

				var recordPath = "/Setup/MediaServer/" + ent.Id.DeviceIdString;
				GidIotaParameterProxy recordProxy;
				AttachToDirectory_(out recordProxy, ent.Id, recordPath + "/AudioOutRecordEnable");

				// Every speaker's volume proxy triggers the range check, which always reads the
				// selected speaker's range.
				volumeProxy.EntryReceived += VolumeEntryReceived_;
				channel.NameProxy = nameProxy;
				channel.VolumeProxy = volumeProxy;
				channel.EnabledProxy = enabledProxy;
				channel.RecordProxy = recordProxy;
			}
			RaisePropertyChanged_(() => Speakers);
			// FirstOrDefault leaves the selection null when the device has no speakers, which
			// makes ChannelIndex -1.
			SelectedSpeaker = Speakers.FirstOrDefault();
			OpenView_();

			base.OnSelectObject_();
		}

		protected void VolumeEntryReceived_()
		{
			// the volume can only be changed when the device reports a non-empty range
			// entries of other speakers may arrive first; wait until the selected speaker's range is known
			var minAttr = SelectedSpeaker == null ? null : SelectedSpeaker.VolumeProxy.GetAttribute("min") as IotaS32;
			// Until both min and max are present as IotaS32 attributes nothing changes, and the
			// constructor's default of enabled stands.
			var maxAttr = SelectedSpeaker == null ? null : SelectedSpeaker.VolumeProxy.GetAttribute("max") as IotaS32;
			if (minAttr == null || maxAttr == null)
				return;
			var rangeMin = minAttr.Value;
			var rangeMax = maxAttr.Value;

			// An empty range, for example min 0 and max 0, leaves nothing to adjust, so the volume
			// control is disabled.
			if (rangeMin == rangeMax)
			{
				VolumeEnabled = false;
			}
			else 
			{
				VolumeEnabled = true;
			}
			// The VolumeEnabled setter does not notify, so the change is announced here.
			RaisePropertyChanged_(() => VolumeEnabled);
		}

		private bool m_bVolumeEnabled;
		public bool VolumeEnabled
		{
			get { return m_bVolumeEnabled; }
			set { m_bVolumeEnabled = value; }
		}

		/// <summary>
		/// called when the page is deactivated
		/// </summary>
		protected override void OnClose_()
		{
			// LinksManager is null if no device was ever selected.
			if (LinksManager != null)
			{
				RemoveVC_(LinksManager);
				LinksManager.Dispose();
			}

			if(m_lineLevelWrapper != null)
				m_lineLevelWrapper.Dispose();

			foreach(SpeakerItem speakerItem in m_speakers)
				speakerItem.Dispose();

			base.OnClose_();
		}

		/// <summary>
		/// validate
		/// </summary>
		/// <returns></returns>
		protected override bool Validate_()
		{
			// Each enabled speaker must be the source of at least one audio link; the first one
			// without a link shows an error naming it and fails validation.
			foreach (var speaker in Speakers)
			{
				var enabled = speaker.EnabledProxy.Value as IotaBool;
				var name = speaker.NameProxy.Value as IotaString;
				bool bEnabled = enabled.Value;
				string strName = name.Value;
				if(bEnabled)
				{
					if(!LinksManager.GetLinksWithSource(new LinkKey(speaker.Id,LinkType.Audio)).Any())
					{
						DialogManager.ShowModalMessageBox(Localization.GetString("DeviceSpeakerSetupPageEnabledNoMappingError") % strName,
							Localization.GetString("MainWindowTitle"),DialogManager.Buttons.Ok,DialogManager.Icon.Error);
						return false;									
					}
				}
			}

			return true;
		}

		/// <summary>
		/// called to commit data
		/// </summary>
		/// <returns></returns>
		protected override bool OnCommit_(bool bIgnoreNonErrorResults)
		{
			var setEntries = new List<DirectoryEntry>(); 
			var createEntries = new List<DirectoryEntry>(); 

			// Pending changes are sent here only when immediate submit is off, a directory
			// connection exists and a speaker is selected; other speakers' pending values are not
			// included.
			if(!(m_bImmediateSubmit || m_directoryVC == null || m_selectedSpeaker == null))
			{
				var proxies =
					m_iotaParameterProxiesList.Cast<GidIotaParameterProxy>().Where(p  => p.IotaGid == m_selectedSpeaker.Id && p.NeedsCommit);

				foreach (var proxy in proxies)
				{
					var entry = new DirectoryEntry
					{
						Path = proxy.Path,
						Attributes = new Dictionary<string,Iota> { {"val", proxy.Value} }
					};

					// Proxies whose value was received from the device are set; those never
					// received are created.
					if (proxy.Received)
						setEntries.Add(entry);
					else
						createEntries.Add(entry);

					// The flag is cleared as the entry is queued, before the request is issued.
					proxy.NeedsCommit = false;
				}

				if(setEntries.Count>0 || createEntries.Count>0)
				{
					// Returns true only when a request was issued, and false when there was
					// nothing to send.
					m_directoryVC.Request(false,setEntries,createEntries,null,null);
					return true;
				}
			}

			return false;
		}

		private void OnClientMicrophoneLevel_(float level)
		{
			// Scales the wrapper's level by 100, so 0.42 becomes 42.
			MicrophoneLevel = level * 100.0f;
		}

		private SetupAudioCaps AudioCaps
		{
			get { return m_audioCaps; }
			set { SetValue_(ref m_audioCaps,value,()=>AudioCaps); }
		}

	    private SetupSpeakerCaps SpeakerCaps
	    {
	        get { return m_speakerCaps; }
            set { SetValue_(ref m_speakerCaps, value, () => SpeakerCaps); }
	    }

		/// <summary>
		/// Prefix for each speaker's device parameters; the device id and the Spk node follow it.
		/// </summary>
		private const string k_rootPath = "Setup/Devices/";

		private SpeakerItem            m_selectedSpeaker;
		private ClusterGid             m_clusterGid;
		private LinksManager           m_linksManager;
		/// <summary>
		/// Filled in OnSelectObject_ and disposed item by item in OnClose_; NumChannels is its
		/// count.
		/// </summary>
		private List<SpeakerItem>      m_speakers = new List<SpeakerItem>();
		private SetupAudioCaps         m_audioCaps;
		private SetupSpeakerCaps       m_speakerCaps;
		private Client.LineLevelWrapper m_lineLevelWrapper;
		private float                  m_microphoneLevel;
	}
}
