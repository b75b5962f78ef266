/*
 * Backs a setup page that lists camera links for the doors under a root door group and lets the
 * user add, edit, delete and save them. The page also offers a system tree door filter choice.
 * OnSetupAvailabilityChanged_ decides whether the page is offered at all. OnSelectObject_ then
 * builds the filter options, creates the filter reader and writer, and loads each door's existing
 * links into DoorLinks. Commands switch between the summary and the editor through
 * IsViewingSummary, and changes are committed through the LinksManager. Two flags coordinate the
 * shared state: m_bUpdating makes the link event handlers ignore changes while this page commits
 * its own, and m_bIsSetting stops the Door setter from picking a link while the Doors list is
 * being rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Client.SetupWindows;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Res;
using GuiClr.WpfBase.Enums;

using AccessControlDoorFilterReader = GuiClr.App.AccessControlDoorFilterReader;
using AccessControlDoorFilterWriter = GuiClr.App.AccessControlDoorFilterWriter;
using AccessControlGid = GuiClr.App.AccessControlGid;
using ClusterGid = GuiClr.App.ClusterGid;
using DataTrackingCategories = GuiClr.App.Enums.DataTrackingCategories;
using DeviceGid = GuiClr.App.DeviceGid;
using DoorNodeFilterChangedEventArgs = GuiClr.App.DoorNodeFilterChangedEventArgs;
using ISystemCatalog = GuiClr.App.ISystemCatalog;
using Link = GuiClr.App.Link;
using LinkKey = GuiClr.App.LinkKey;
using LinkType = GuiClr.App.LinkType;
using Privilege = GuiClr.App.Privilege;
using SystemTreeDoorFilterOption = GuiClr.App.SystemTreeDoorFilterOption;

namespace GuiClr.Setup
{
	public class DoorLinksSettings : DirectorySetupPage
	{
		#region Private Data

		// This is the node filter used in the directory service
		private static readonly string k_accessControlDoorNodeFilterPath = "/Setup/AccessControl/Shared/Filter";

		private static readonly Logger ms_logger = new Logger("GuiClr.Setup.DoorLinksSettings");

		/// <summary>
		/// Created in OnSelectObject_ only when the selected object is a door group; Save_ and
		/// DeleteLink_ commit through it.
		/// </summary>
		private LinksManager m_linksManager;
		private DoorLinkProxy m_selectedLink;
		/// <summary>
		/// Keyed by door, holding one proxy per door that has links; the constructor sets the
		/// ordering comparison.
		/// </summary>
		private ObservableMap<AccessControlGid, DoorLinkProxy> m_doorLinks = new ObservableMap<AccessControlGid, DoorLinkProxy>();

		/// <summary>
		/// Every change to this list sets Door to its first item, or to null when it is empty,
		/// through OnDoorsCollectionChanged_.
		/// </summary>
		private readonly ObservableCollection<AccessControlGid> m_doors = new ObservableCollection<AccessControlGid>();
		private AccessControlGid m_door;
		/// <summary>
		/// A proxy built from the selected link's entity and links when SelectedLink is set; the
		/// Door setter and OnCancel_ write it back into DoorLinks to undo edits.
		/// </summary>
		private DoorLinkProxy m_previousLinkProxy;
		private Command m_addLinkCommand     = null;
		private Command m_editLinkCommand    = null;
		private Command m_deleteLinkCommand   = null;
		private Command m_saveAndCloseCommand = null;
		private Command m_onCancelCommand    = null;
		private Command m_saveCommand = null;
		private Command m_doorLinksSettingsCloseCommand = null;

		/// <summary>
		/// Starts in the summary view; SwitchView_ flips it each time the editor opens or closes.
		/// </summary>
		private bool m_bIsViewingSummary = true;
		/// <summary>
		/// True when an existing link is opened with EditLink_, false when adding; OnCancel_ uses
		/// it to choose between reverting and discarding.
		/// </summary>
		private bool m_bIsEditing = false;
		/// <summary>
		/// Set around this page's own commits so that the LinksManager's echoed add, update and
		/// remove events are ignored.
		/// </summary>
		private bool m_bUpdating = false;
		/// <summary>
		/// Set while AddLink_ or EditLink_ rebuild Doors, and inside the Door setter, so that Door
		/// changes do not replace SelectedLink.
		/// </summary>
		private bool m_bIsSetting = false;

		// Panel that contains the combobox displaying the System Tree Door Filter options
		// Source: From Server information about what door filter options are supported
		private IEnumerable<Tuple<SystemTreeDoorFilterOption, string>> m_SystemTreeDoorFilterOptionTextList;
		// Source: From a UI control through a WPF binding
		private Tuple<SystemTreeDoorFilterOption, string> m_selectedSystemTreeDoorFilterOption;

		private ISystemCatalog m_systemCatalog = null;

		// This is responsible for reading the existing value inside Application Datastore. Handling when other clients change this value happens here.
		// Sends a signal to update UI
		private AccessControlDoorFilterReader m_filterReader = null;

		// This is responsible for sending set commands to the server
		private AccessControlDoorFilterWriter m_filterWriter = null;

		/// <summary>
		/// This field is static because the static availability callback sets it and
		/// OnSelectObject_ reads it later. OnSelectObject_ sets it again from the selected
		/// object before using it.
		/// </summary>
		private static ClusterGid m_clusterGid;
		/// <summary>
		/// True only when the user holds ChangeDevices on the cluster and at least one filter
		/// option exists; it also gates creation of the filter reader and writer.
		/// </summary>
		private bool m_canModifyDoorFilter;

		#endregion Private Data

		#region Public Interface

		public DoorLinksSettings()
			: this(GuiManager.Instance.SystemCatalog)
		{}

		/// <summary>
		/// Creates the commands that the view binds to and sets how DoorLinks orders its proxies.
		/// </summary>
		public DoorLinksSettings(ISystemCatalog systemCatalog)
			: base(false)
		{
			m_systemCatalog = systemCatalog; 
			m_addLinkCommand = new Command(AddLink_);
			m_editLinkCommand = new Command(EditLink_);
			m_deleteLinkCommand = new Command(DeleteLink_);
			m_saveAndCloseCommand = new Command(SaveAndClose_);
			m_onCancelCommand = new Command(OnCancel_);
			m_saveCommand = new Command(Save_);
			m_doorLinksSettingsCloseCommand = new Command(DoorLinksSettingsClose_);

			// Null proxies sort before all others, so comparing null with a proxy gives -1;
			// non-null pairs use DoorLinkProxy's own ordering.
			m_doorLinks.Comparison = (DoorLinkProxy d1, DoorLinkProxy d2) =>
			{
				if (d1 == null && d2 == null)
				{
					return 0;
				}
				if (d1 == null)
				{
					return -1;
				}
				if (d2 == null)
				{
					return 1;
				}
				return d1.CompareTo(d2);
			};
		}

		public IEnumerable<Tuple<SystemTreeDoorFilterOption, string>> SystemTreeDoorFilterOptions
		{
			get => m_SystemTreeDoorFilterOptionTextList;
			private set => SetValue_(ref m_SystemTreeDoorFilterOptionTextList, value, nameof(SystemTreeDoorFilterOptions));
		}

		public Tuple<SystemTreeDoorFilterOption, string> SelectedSystemTreeDoorFilterOption
		{
			get => m_selectedSystemTreeDoorFilterOption;
			set => SetValue_(ref m_selectedSystemTreeDoorFilterOption, value, () => SelectedSystemTreeDoorFilterOption);
		}

		/// <summary>
		/// Registers the page with its localized title, icon and category, and passes
		/// OnSetupAvailabilityChanged_ to decide where it appears.
		/// </summary>
		public static ISetupPageInfo Info =>
			new SetupPageInfo<DoorLinksSettings>(
							(string)Localization.GetString("DoorLinkSetupPageText"),
							ResourceLoader.GetSvgSource("SvgIconsSetupDoorLinks"),
							(string)Localization.GetString("SetupCategoryDeviceFeatures"),
							OnSetupAvailabilityChanged_);

		public bool IsViewingSummary
		{
			get { return m_bIsViewingSummary; }
			set { SetValue_(ref m_bIsViewingSummary, value, () => IsViewingSummary); }
		}

		public bool IsEditing
		{
			get => m_bIsEditing;
			private set => SetValue_(ref m_bIsEditing, value, () => IsEditing);
		}

		public ObservableMap<AccessControlGid, DoorLinkProxy> DoorLinks
		{
			get => m_doorLinks;
			set => SetValue_(ref m_doorLinks, value, () => DoorLinks);
		}

		/// <summary>
		/// The handler moves from the old link to the new one, so CanSave follows only the current
		/// selection.
		/// </summary>
		public DoorLinkProxy SelectedLink
		{
			get => m_selectedLink;
			set
			{
				if (m_selectedLink != null)
				{
					m_selectedLink.PropertyChanged -= OnSelectedLinkPropertyChanged_;
				}

				SetValue_(ref m_selectedLink, value, () => SelectedLink);

				if (m_selectedLink != null)
				{
					// A snapshot is taken on every selection; with no entity it is an empty proxy.
					m_previousLinkProxy = m_selectedLink.AccessControlEntity == null ? new DoorLinkProxy() : new DoorLinkProxy(m_selectedLink.AccessControlEntity, m_selectedLink.Links);
					m_selectedLink.PropertyChanged += OnSelectedLinkPropertyChanged_;
				}

				RaisePropertyChanged_(() => CanEditOrDelete);
			}
		}

		public AccessControlGid Door
		{
			get => m_door;
			// The dirty check runs before m_door changes, so the revert still uses the link of the
			// previously chosen door.
			set
			{
				// If the door was changed while a camera link was being edited, discard the edit
				if (m_selectedLink != null && m_selectedLink.IsDirty)
				{
					m_selectedLink.IsDirty = false;

					// revert possible changes made to a link
					if (DoorLinks.ContainsKey(m_selectedLink.AccessControlEntity))
					{
						// Puts the snapshot back only if the door already has an entry; a new,
						// unsaved proxy is simply dropped.
						DoorLinks[m_selectedLink.AccessControlEntity] = m_previousLinkProxy;
					}
				}
				SetValue_(ref m_door, value, () => Door);

				// Chooses the link for the new door: its existing proxy, a new proxy for that
				// door, or an empty proxy when the door is null.
				if (m_bIsSetting == false)
				{
					m_bIsSetting = true;
					if (m_door != null && DoorLinks.ContainsKey(m_door))
					{
						SelectedLink = DoorLinks[m_door];
					}
					else if (m_door != null)
					{
						SelectedLink = new DoorLinkProxy(m_door);
					}
					else
					{
						SelectedLink = new DoorLinkProxy();
					}

					m_bIsSetting = false;
				}

				RaisePropertyChanged_(() => SelectedLink);
				RaisePropertyChanged_(() => CanSave);
			}
		}

		public IList<AccessControlGid> Doors => m_doors;

		public bool CanEditOrDelete => SelectedLink != null;

		/// <summary>
		/// For example, a freshly added proxy with a door but no cameras cannot be saved until a
		/// camera is added and the proxy becomes dirty.
		/// </summary>
		public bool CanSave => SelectedLink != null && SelectedLink.AccessControlEntity != null && SelectedLink.Cameras.Any() && SelectedLink.IsDirty;

		public Command AddLinkCommand => m_addLinkCommand;

		public Command EditLinkCommand => m_editLinkCommand;

		public Command DeleteLinkCommand => m_deleteLinkCommand;

		public Command SaveAndCloseCommand => m_saveAndCloseCommand;

		public Command OnCancelCommand => m_onCancelCommand;

		public Command SaveCommand => m_saveCommand;

		public Command DoorLinksSettingsCloseCommand => m_doorLinksSettingsCloseCommand;

		public bool CanModifyDoorFilter
		{
			get => m_canModifyDoorFilter;
			private set => SetValue_(ref m_canModifyDoorFilter, value, nameof(CanModifyDoorFilter));
		}

		/// <summary>
		/// Undoes each subscription made in OnSelectObject_ before disposing the objects it
		/// created.
		/// </summary>
		public override void Dispose()
		{
			RemoveVC_(m_linksManager);

			// OnSelectObject_ creates m_linksManager only when the selected object was a door
			// group.
			if (m_linksManager != null)
			{
				m_linksManager.LinkAdded   -= OnLinkAddedOrUpdated_;
				m_linksManager.LinkUpdated -= OnLinkAddedOrUpdated_;
				m_linksManager.LinkRemoved -= OnLinkRemoved_;

				m_linksManager.Dispose();
			}

			if (m_doors != null)
			{
				m_doors.CollectionChanged -= OnDoorsCollectionChanged_;
			}

			if (m_filterReader != null)
			{
				m_filterReader.DoorNodeFilterValueChanged -= OnDoorNodeFilterValueChanged;
				m_filterReader.Dispose();
			}

			m_filterWriter?.Dispose();

			base.Dispose();
		}

		#endregion Public Interface

		#region Private Support Functions
		private void OnSelectedLinkPropertyChanged_(object sender, PropertyChangedEventArgs e)
		{
			RaisePropertyChanged_(() => CanSave);
		}

		/// <summary>
		/// Runs on clear and add alike, so clearing makes Door null and adding one door selects
		/// that door.
		/// </summary>
		private void OnDoorsCollectionChanged_(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
		{
			Door = m_doors.FirstOrDefault();
		}

		private void SwitchView_()
		{
			IsViewingSummary = !IsViewingSummary;
		}

		// This is used to add a link
		private void AddLink_()
		{
			m_bIsSetting = true;
			Doors.Clear();
			m_bIsSetting = false;
			SelectedLink = new DoorLinkProxy();

			SwitchView_();
		}

		private void DeleteLink_()
		{
			// The user is asked first; answering No leaves everything unchanged.
			if(DialogManager.ShowModalMessageBox(Localization.GetString("DeleteDoorCameraLinkText"), 
																Localization.GetString("DeleteDoorCameraLinkCaption"), 
																DialogManager.Buttons.YesNo, 
																DialogManager.Icon.Question) == false)
			{
				return;
			}

			if (SelectedLink == null)
			{
				return;
			}

			// Removes every link of the selected door, commits, then drops the door's entry;
			// m_bUpdating keeps OnLinkRemoved_ from changing proxies during the commit.
			m_bUpdating = true;
			DoorLinkProxy selected = new DoorLinkProxy(SelectedLink.AccessControlEntity, SelectedLink.Links);
			foreach (Link link in selected.Links)
			{
				m_linksManager.Remove(link.Id);
			}
			m_linksManager.CommitChanges(true);
			m_doorLinks.Remove(selected.AccessControlEntity);
			m_bUpdating = false;
		}

		// This is used to edit a link
		private void EditLink_()
		{
			m_bIsSetting = true;
			Doors.Clear();
			if (SelectedLink != null && SelectedLink.AccessControlEntity != null)
			{
				Doors.Add(SelectedLink.AccessControlEntity);
			}
			m_bIsSetting = false;
			IsEditing = true;

			SwitchView_();
		}

		private void DoorLinksSettingsClose_()
		{
			// Writes the chosen filter option to the server before the window closes.
			m_filterWriter?.SetDoorFilterValue(SelectedSystemTreeDoorFilterOption.Item1);
			Close();
		}

		/// <summary>
		/// In edit mode a dirty link is replaced by its snapshot; in add mode the door list and
		/// selection are cleared. Both end in the summary view.
		/// </summary>
		private void OnCancel_()
		{
			// if the door was changed, reset it to the previous state
			if (IsEditing && SelectedLink != null && SelectedLink.IsDirty)
			{
				DoorLinks[Door] = m_previousLinkProxy;
			}

			// if a link was added without cameras, cancel it
			if (IsEditing == false)
			{
				Doors.Clear();
				SelectedLink = null;
			}

			IsEditing = false;
			SwitchView_();
		}

		/// <summary>
		/// Compares the proxy's links with the catalog's camera links for the door by Id. For
		/// example, catalog {A, B} and proxy {B, C} gives C to add and A to remove; B is not sent
		/// again.
		/// </summary>
		private void Save_()
		{
			if (SelectedLink == null)
			{
				return;
			}

			m_bUpdating = true;
			// Add new links and remove links that have been removed from the proxy link
			IEnumerable<Link> existingLinks = GuiManager.Instance.SystemCatalog.GetLinksWithSource(new LinkKey(SelectedLink.AccessControlEntity, LinkType.SiteViewCamera));
			IEnumerable<Link> addUpdateLinks = SelectedLink.Links.Where(l => existingLinks.All(link => link.Id != l.Id));
			IEnumerable<Link> linksToBeRemoved = existingLinks.Where(l => SelectedLink.Links.All(link => link.Id != l.Id));
			foreach (Link link in addUpdateLinks)
			{
				m_linksManager.AddUpdate(link);
			}
			foreach (Link link in linksToBeRemoved)
			{
				m_linksManager.Remove(link.Id);
			}
			m_linksManager.CommitChanges(true);

			// The saved links are stored as a new proxy, which is also made the selection so that
			// a fresh snapshot is taken.
			DoorLinkProxy saved = new DoorLinkProxy(SelectedLink.AccessControlEntity, SelectedLink.Links);
			DoorLinks[SelectedLink.AccessControlEntity] = saved;
			SelectedLink = saved;
			m_bUpdating = false;
			RaisePropertyChanged_(() => CanSave);
		}

		/// <summary>
		/// IsEditing is cleared before saving; the view then returns to the summary.
		/// </summary>
		private void SaveAndClose_()
		{
			IsEditing = false;
			Save_();
			SwitchView_();
		}

		/// <summary>
		/// Maps the server's filter value to one of the offered options, falling back to the first
		/// option when it is not offered, and records a tracking event for the known values.
		/// </summary>
		private void OnDoorNodeFilterValueChanged(object sender, DoorNodeFilterChangedEventArgs e)
		{
			Tuple<SystemTreeDoorFilterOption, string> option = m_SystemTreeDoorFilterOptionTextList.FirstOrDefault(tuple => e.FilterOption == tuple.Item1);
			if (option == null)
			{
				option = SystemTreeDoorFilterOptions.FirstOrDefault();
				ms_logger.Warning("Door Filter is currently set to an invalid option. Setting to " + option.Item2);
			}
			SelectedSystemTreeDoorFilterOption = option;

			DataTrackingActions recordAction = DataTrackingActions.UnknownAction;

			switch (SelectedSystemTreeDoorFilterOption.Item1)
			{
				case SystemTreeDoorFilterOption.Hide:
					recordAction = DataTrackingActions.HideDoorsInSystemTree;
					break;
				case SystemTreeDoorFilterOption.ShowLinked:
					recordAction = DataTrackingActions.ShowLinkedDoorsInSystemTree;
					break;
				case SystemTreeDoorFilterOption.ShowAll:
					recordAction = DataTrackingActions.ShowAllDoorsInSystemTree;
					break;
				default:
					ms_logger.Error("Unknown door node filter type from the server");
					break;
			}

			// An unknown value is logged above and no tracking event is recorded.
			if (recordAction != DataTrackingActions.UnknownAction)
			{
				GuiManager.Instance.DataTrackingFacade.RecordEvent(recordAction, DataTrackingCategories.SystemTree);
			}
		}
		#endregion Private Support Functions

		// Called to determine if the Access Control Door Links setup page should appear in the legacy nav pane
		protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
		{
			if (info.gid.Type != GidType.DoorGroup)
			{
				return false;
			}
			AccessControlGid rootDoorGid = info.gid as AccessControlGid;
			if (rootDoorGid == null)
			{
				return false;
			}

			//The setup window is for a particular cluster
			m_clusterGid = info.gid.ToClusterGid;
			// if no servers are available for this cluster, return false
			var supportedServer = GuiManager.Instance.SystemCatalog.GetServers(m_clusterGid).FirstOrDefault();
			if (supportedServer == null)
			{
				return false;
			}

			return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageAccessControl, m_clusterGid) &&
				   GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ChangeAccessControl, m_clusterGid) &&
				   supportedServer.AccessControlCaps.HasFlag(AccessControlCaps.Enabled) &&
				   rootDoorGid.IsRoot;
		}

		// Derived from the parent class of DirectorySetupPage, called when the setup window is initialized and opens a connection to the directory view
		// Setup the door filter combobox
		protected override void OnSelectObject_()
		{
			m_clusterGid = SelectedObject.ToClusterGid;

			// The capabilities of all servers are ANDed, so only options every server supports
			// remain. For example, Hide|ShowLinked and ShowLinked|Show leave only ShowLinked.
			var doorFilterCapabilities = GuiManager.Instance.SystemCatalog
				.GetServers(m_clusterGid)
				.Select(serverInfo => serverInfo.AccessControlDoorFilterCaps)
				.Aggregate((commonCapabilities, serverDoorFilterCapabilities) =>
					serverDoorFilterCapabilities & commonCapabilities);

			SystemTreeDoorFilterOptions = GenerateDoorFilterOptions_(doorFilterCapabilities);
			// The first option is shown until the reader reports the stored value through
			// OnDoorNodeFilterValueChanged.
			SelectedSystemTreeDoorFilterOption = SystemTreeDoorFilterOptions.FirstOrDefault();
			CanModifyDoorFilter =
					(GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ChangeDevices, m_clusterGid) 
				&&
				SystemTreeDoorFilterOptions.Any());

			if (CanModifyDoorFilter)
			{
				// The reader and writer are created once and reused if this method runs again.
				if (m_filterReader == null)
				{
					ms_logger.Info("Opening directory view for door filter");
					m_filterReader = new AccessControlDoorFilterReader(m_clusterGid);
					m_filterReader.DoorNodeFilterValueChanged += OnDoorNodeFilterValueChanged;
				}

				if (m_filterWriter == null)
				{
					m_filterWriter = new AccessControlDoorFilterWriter(m_clusterGid);
				}
			}

			// First, check to see if the selected object is a door group
			// If it is, launch the window, and if not, close it
			if (SelectedObject.Type != GidType.DoorGroup)
			{
				CloseView_();
			}
			else
			{
				// If the selected object is a door group, fetch any links involving this door group

				// Create the LinksManager for this door group
				m_linksManager = new LinksManager(SelectedObject.ToClusterGid);
				AddVC_(m_linksManager);

				// First, we collect all the doors under the selected doors
				IEnumerable<IAccessControlEntityStatus> doors = GuiManager.Instance.SystemCatalog.GetAccessControlEntityStatuses(SelectedObject as AccessControlGid)
					.Where(e => e.EntityType == AccessControlEntityStatusType.Door);

				// Only doors that already have at least one camera link get an entry in DoorLinks.
				foreach (IAccessControlEntityStatus door in doors)
				{
					IEnumerable<Link> links = m_systemCatalog.GetLinksWithSource(new LinkKey(door.Id, LinkType.SiteViewCamera));

					if (links.Any())
					{
						DoorLinkProxy link = new DoorLinkProxy(door.Id, links);
						DoorLinks[door.Id] = link;
					}
				}

				// Subscribe to events from the LinksManager
				m_linksManager.LinkAdded += OnLinkAddedOrUpdated_;
				m_linksManager.LinkUpdated += OnLinkAddedOrUpdated_;
				m_linksManager.LinkRemoved += OnLinkRemoved_;

				// Doors is watched only after the existing links are loaded.
				if (m_doors != null)
				{
					m_doors.CollectionChanged += OnDoorsCollectionChanged_;
				}
			}
		}

		/// <summary>
		/// Ignores the page's own commits and any link that is not a camera link from an access
		/// control source to a device. A link with a known Id replaces the old copy; otherwise it
		/// is appended to the door's proxy.
		/// </summary>
		private void OnLinkAddedOrUpdated_(Link link)
		{
			if (m_bUpdating || link == null)
			{
				return;
			}

			if (link.Type != LinkType.SiteViewCamera)
			{
				return;
			}

			AccessControlGid accessControlGid = link.Source as AccessControlGid;
			if (accessControlGid == null)
			{
				return;
			}

			if ((link.Target as DeviceGid) == null)
			{
				return;
			}

			if (DoorLinks.ContainsKey(accessControlGid))
			{
				// A link for a door already listed replaces any link with the same Id in that
				// door's proxy, or is appended. Otherwise a new entry is created.
				Link existingLink = DoorLinks[accessControlGid].Links.FirstOrDefault(l => l.Id == link.Id);
				if (existingLink != null)
				{
					DoorLinks[accessControlGid].Links.Remove(existingLink);
				}
				DoorLinks[accessControlGid].Links.Add(link);
			}
			else
			{
				DoorLinks[accessControlGid] = new DoorLinkProxy(accessControlGid, link);
			}
		}

		/// <summary>
		/// Removes the link with this Id from every proxy; a door's proxy stays in DoorLinks even
		/// when its last link is removed.
		/// </summary>
		private void OnLinkRemoved_(GuiClr.App.LinkGid link)
		{
			if (m_bUpdating)
			{
				return;
			}

			foreach (DoorLinkProxy d in DoorLinks)
			{
				Link removedLink = d.Links.FirstOrDefault(l => l.Id == link);
				if (removedLink != null)
				{
					d.Links.Remove(removedLink);
				}
			}
		}

		/// <summary>
		/// Yields one option per supported capability, always in the order Hide, ShowLinked,
		/// ShowAll, each paired with its localized text.
		/// </summary>
		private IEnumerable<Tuple<SystemTreeDoorFilterOption, string>> GenerateDoorFilterOptions_
		(
			AccessControlDoorFilterCaps doorFilterCapabilities
		)
		{
			if (doorFilterCapabilities.HasFlag(AccessControlDoorFilterCaps.Hide))
			{
				yield return new Tuple<SystemTreeDoorFilterOption, string>
					(
					SystemTreeDoorFilterOption.Hide,
					Localization.GetString("HideAllSiteViewDoorsText")
					);
			}

			if (doorFilterCapabilities.HasFlag(AccessControlDoorFilterCaps.ShowLinked))
			{
				yield return new Tuple<SystemTreeDoorFilterOption, string>
					(
					SystemTreeDoorFilterOption.ShowLinked,
					Localization.GetString("ShowLinkedSiteViewDoorsText")
					);
			}

			if (doorFilterCapabilities.HasFlag(AccessControlDoorFilterCaps.Show))
			{
				yield return new Tuple<SystemTreeDoorFilterOption, string>
					(
					SystemTreeDoorFilterOption.ShowAll,
					Localization.GetString("ShowAllSiteViewDoorsText")
					);
			}
		}
	}
}
