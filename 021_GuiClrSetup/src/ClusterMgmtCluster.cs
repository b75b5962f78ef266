/*
 * Wraps one ClusterInfo as a row in the cluster-management tree. The row holds the cluster's
 * servers as ClusterMgmtServer children in a sortable ObservableMap, and keeps them in step with
 * the system catalog through per-cluster events that Initialize_ subscribes and Dispose removes.
 * Site-family actions (set parent, leave parent, revoke a child) run as commands: each shows
 * dialogs, then calls ClusterManager, whose result callbacks raise ParentAdded/ParentRemoved or
 * show an error. Dropping ServerInfo or ClusterInfo data on the row starts a server merge or a
 * parent-site join after a chain of checks, and m_joiningServerInfo blocks a second merge while
 * one is pending.
 */
using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;
using GuiClr;
using GuiClr.App;
using GuiClr.Behaviours;
using GuiClr.Configs;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Setup;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows;

namespace GuiClr.Setup
{	// ClusterMgmtCluster

	/// <summary>
	/// Drag and drop reaches the same private handlers by two routes: the IDropTargetObject methods
	/// and DragTargetCommand.
	/// </summary>
	public class ClusterMgmtCluster : IClusterMgmtProxy, 
		INotifyPropertyChanged, IDisposable, 
		IVisibleObject, IEnumerableParent, IObjectRowTraits, IDropTargetObject
	{
		#region methods
		#region constructors
		/// <summary>
		/// The three commands must exist before Initialize_ runs, because Initialize_ calls
		/// UpdateSiteFamilySetupCommands_, which sets Available on each of them.
		/// </summary>
		public ClusterMgmtCluster(ClusterInfo clusterInfo)
		{
			m_clusterInfo = clusterInfo;
			m_setParentCommand = new Command(OnJoinParentSite_);
			m_removeParentCommand = new Command(OnLeaveParentSite_);
			m_removeChildCommand = new Command(OnRevokeChildSiteAccess_);

			Initialize_();
		} // ()

		/// <summary>
		/// Removes the two handlers that Initialize_ attached under this cluster's id, so the
		/// catalog stops calling into this row.
		/// </summary>
		public virtual void Dispose()
		{
			m_catalog
				.ClusteredServerInfoListChanged
				[m_clusterInfo.Id] -= OnClusteredServerInfoListChanged_;
			m_catalog.ClusterInfoChanged[m_clusterInfo.Id] -= OnClusterInfoChanged_;
		} // ()
		#endregion // constructors

		/// <summary>
		/// Null-conditional, so a row built from a null ClusterInfo reports a null Gid instead of
		/// throwing.
		/// </summary>
		public Gid Gid => m_clusterInfo?.Id;

		public bool IsSelected
		{
			get => m_bIsSelected;
			set
			{
				if (value != m_bIsSelected)
				{
					m_bIsSelected = value;
					OnPropertyChanged_(nameof(IsSelected));
				} // if
			}
		} // IsSelected

		/// <summary>
		/// Treats both null and empty as no info; the SiteFamilyInfo setter raises both
		/// notifications so bindings on either property refresh together.
		/// </summary>
		public bool HasSiteFamilyInfo => !string.IsNullOrEmpty(m_siteFamilyInfo);

		public string SiteFamilyInfo
		{
			get => m_siteFamilyInfo;
			set
			{
				if (value != m_siteFamilyInfo)
				{
					m_siteFamilyInfo = value;
					OnPropertyChanged_(nameof(SiteFamilyInfo));
					OnPropertyChanged_(nameof(HasSiteFamilyInfo));
				} // if
			}
		} // SiteFamilyInfo

		/// <summary>
		/// A null ParentClusterId means the site has no parent; HasParent, CanSetParent and
		/// CanRemoveParent all rely on that.
		/// </summary>
		public ClusterGid ParentClusterId => m_clusterInfo.ParentId;

		public IEnumerable<ClusterGid> ChildClusterIds => m_clusterInfo.ChildIds;

		public string Name => m_clusterInfo?.Name ?? "";

		public bool IsManuallyAdded => m_bIsManuallyAdded;
		
		/// <summary>
		/// Comparing with true turns the bool? from a null ClusterInfo into false.
		/// </summary>
		public bool IsAuthenticated => m_clusterInfo?.IsAuthenticated == true;
		
		/// <summary>
		/// Recomputed on each read from authentication and the per-cluster ManageClusterSetup
		/// permission; OnClusterInfoChanged_ announces changes through PropertyChanged and
		/// IsVisibleChanged.
		/// </summary>
		public bool IsVisible
		{
			get =>
				IsAuthenticated &&
				GuiManager.Instance.PermissionsManager.IsAllowed(
					Privilege.ManageClusterSetup, m_clusterInfo.Id);
		} // IsVisible

		public bool HasParent => m_clusterInfo.ParentId != null;

		#region events
		public event BoolHandler IsVisibleChanged;
		#endregion // events

		#region IClusterMgmtProxy implementation
		/// <summary>
		/// A cluster row reports these two states as constant false.
		/// </summary>
		public bool IsDisconnected => false;

		public bool IsErrored => false;

		/// <summary>
		/// The result arrives later in OnClusterManagerManualForgetResult_, which logs out of this
		/// cluster on success.
		/// </summary>
		public void ForgetCluster()
		{
			m_clusterManager.ForgetManualCluster(
				m_clusterInfo.Id, error => OnClusterManagerManualForgetResult_(error));
		} // ForgetCluster ()
		#endregion // IClusterMgmtProxy implementation

		#region commands
		/// <summary>
		/// Builds a new Command on every read, with no plain execute action, the drop handler and
		/// the validity check.
		/// </summary>
		public Command DragTargetCommand =>
			new Command(null, OnDragDrop_, OnIsDragValid_);

		public Command SetParentCommand => m_setParentCommand;

		public Command RemoveParentCommand => m_removeParentCommand;

		public Command RemoveChildCommand => m_removeChildCommand;

		/// <summary>
		/// Checks the ManageClusterSetup privilege without a cluster id, unlike IsVisible, and
		/// requires at least one child id.
		/// </summary>
		public bool CanRemoveChild =>
			GuiManager.Instance.PermissionsManager.IsAllowed(
				Privilege.ManageClusterSetup) &&
			ChildClusterIds.Any();

		public bool CanRemoveParent =>
			GuiManager.Instance.PermissionsManager.IsAllowed(
				Privilege.ManageClusterSetup) &&
			ParentClusterId != null;
		
		/// <summary>
		/// Only a standalone site, with no parent and no children, qualifies, and every one of its
		/// servers must have ClusterCont; a site with no servers passes, since All is true on an
		/// empty sequence.
		/// </summary>
		public bool CanSetParent =>
			GuiManager.Instance.PermissionsManager.IsAllowed(
				Privilege.ManageClusterSetup) &&
			ParentClusterId == null &&
			!ChildClusterIds.Any() &&
			GuiManager.Instance.SystemCatalog.GetServers(m_clusterInfo.Id)
				.All(s => s.Caps[ServerCap.ClusterCont]);

		/// <summary>
		/// Called from Initialize_ and on every ClusterInfo change, so command availability and the
		/// label follow the latest parent and child ids.
		/// </summary>
		private void UpdateSiteFamilySetupCommands_()
		{
			m_removeChildCommand.Available = CanRemoveChild;
			m_removeParentCommand.Available = CanRemoveParent;
			m_setParentCommand.Available = CanSetParent;

			// Children are checked first, so a site that has both a parent and children gets the
			// parent-site label.
			if (ChildClusterIds.Any())
			{	// This is a parent site
				SiteFamilyInfo =
					Localization.GetString("ClusterMgmtSiteFamilyInfoParentSite");
			} // if
			else if (ParentClusterId != null)
			{	// This is a child site
				SiteFamilyInfo =
					Localization.GetString("ClusterMgmtSiteFamilyInfoChildSite");
			} // else if
			else
			{
				SiteFamilyInfo = string.Empty;
			} // else
		} // UpdateSiteFamilySetupCommands_ ()
		#endregion // commands

		/// <summary>
		/// Exposed as a non-generic IEnumerable for the tree; it holds catalog servers plus any
		/// clusters added through AddChild.
		/// </summary>
		public IEnumerable Children => m_children;

		#region Revoke child site access
		private void OnRevokeChildSiteAccess_()
		{
			RevokeChildSiteAccess_(ChildClusterIds, m_clusterInfo);
		} // OnRevokeChildSiteAccess_ ()

		/// <summary>
		/// Lists every child id with its last-known name, lets the user pick one, confirms, and
		/// then sends a leave request for that child from this parent; the callback gets the ids
		/// captured here.
		/// </summary>
		private void RevokeChildSiteAccess_(
			IEnumerable<ClusterGid> childClusterIds, ClusterInfo parentCluster)
		{
			if (parentCluster == null)
				return;

			var settings = new RevokeAccessSettings(
				childClusterIds
					.Select(c => new ClusterGidProxy(
						c, ClusterOps.GetLastKnownChildSiteName(parentCluster, c)))
					.ToList());
			if (!DialogManager.ShowModal(settings))
				return;

			var childCluster = settings.SelectedCluster;
			// Both a cancelled selection and a selection equal to this cluster's own id end the
			// action.
			if (childCluster == null || childCluster.Id == m_clusterInfo.Id)
				return;

			if (childCluster == null)
				return;

			if (!DialogManager.ShowModalMessageBox(
				Localization.GetString("ClusterMgmtSiteSetupConfirmRevokeAccess") %
					childCluster.Name %
					parentCluster.Name,
				Localization.GetString("MainWindowTitle"),
				DialogManager.Buttons.YesNo, DialogManager.Icon.Question))
			{	// didn't accept
				return;
			} // if

			// This is the same manager call LeaveParentSite_ makes from the child's side, so
			// revoking and leaving share one request shape and one result handler.
			m_clusterManager.LeaveParentSite(
				childCluster.Id,
				parentCluster.Id,
				error => OnClusterManagerLeaveParentResult_(
					error, childCluster.Id, parentCluster.Id));
		} // RevokeChildSiteAccess_ ()
		#endregion // Revoke child site access

		#region Leave parent site
		private void OnLeaveParentSite_()
		{
			LeaveParentSite_(m_clusterInfo, ParentClusterId);
		} // OnLeaveParentSite_ ()

		/// <summary>
		/// Both arguments are required. The prompt names the parent through
		/// ClusterOps.GetLastKnownParentSiteName rather than a catalog lookup.
		/// </summary>
		private void LeaveParentSite_(ClusterInfo childCluster, ClusterGid parentId)
		{
			if (childCluster == null || parentId == null)
				return;

			if (!DialogManager.ShowModalMessageBox(
				Localization.GetString("ClusterMgmtSiteSetupConfirmRemoveParent") %
					childCluster.Name %
					ClusterOps.GetLastKnownParentSiteName(childCluster),
				Localization.GetString("MainWindowTitle"),
				DialogManager.Buttons.YesNo, DialogManager.Icon.Question))
			{	// didn't accept
				return;
			} // if

			m_clusterManager.LeaveParentSite(
				childCluster.Id,
				parentId,
				error =>
					OnClusterManagerLeaveParentResult_(error, childCluster.Id, parentId));
		} // LeaveParentSite_ ()
		#endregion // Leave parent site

		#region Join parent site
		private void OnJoinParentSite_()
		{
			JoinParentSite_(m_clusterInfo);
		} // OnJoinParentSite_ ()

		/// <summary>
		/// Has two entry points. From the command, parentCluster is null, and the candidates are
		/// every catalog cluster that ClusterOps.IsJoinParentPermitted allows. From a drop onto
		/// this row, the exact parent is passed and filtering is skipped. For example, if the
		/// catalog has three clusters and only one passes the check, the dialog lists that one.
		/// </summary>
		private void JoinParentSite_(ClusterInfo childCluster, ClusterInfo parentCluster = null)
		{
			IList<ClusterInfo> possibleClusters = null;
			if (parentCluster == null)
			{
				possibleClusters = m_catalog.Clusters
					.Where(c => ClusterOps.IsJoinParentPermitted(childCluster, c))
					.ToList();

				// An empty candidate list ends the action with an error, before any dialog opens.
				if (!possibleClusters.Any())
				{	// There are no valid sites to set a parent
					DialogManager.ShowModalMessageBox(
						Localization.GetString("ClusterMgmtSiteSetupErrorNoParentSiteToJoin"),
						Localization.GetString("MainWindowTitle"),
						DialogManager.Buttons.OK, DialogManager.Icon.Error);
					return;
				} // if
			} // if
			else
			{	// Send exact parent cluster
				possibleClusters = new List<ClusterInfo>{ parentCluster };
			} // else
			
			var settings = new ChildSiteSettings(childCluster, possibleClusters,
				new List<Privilege>{ Privilege.ManageClusterSetup });

			if (!DialogManager.ShowModal(settings))
				return;
			if (settings.SelectedCluster == null || settings.SelectedRank == null)
				return;
			
			if (!DialogManager.ShowModalMessageBox(
				Localization.GetString("ClusterMgmtSiteSetupConfirmSetParent") %
					childCluster.Name %
					settings.SelectedCluster.Name,
				Localization.GetString("MainWindowTitle"),
				DialogManager.Buttons.YesNo, DialogManager.Icon.Question))
			{	// didn't accept
				return;
			} // if

			// The parameter is reassigned to the dialog's choice so the result callback captures
			// the cluster actually chosen.
			parentCluster = settings.SelectedCluster;
			if (parentCluster == null)
				return;
			var rank = settings.SelectedRank;
			// No addresses are passed here; a HostNotFound result makes
			// OnClusterManagerJoinParentResult_ retry through ManualJoinParentSite_ with an
			// address the user enters.
			m_clusterManager.JoinParentSite(
				childCluster, parentCluster,
				rank, null, null,
				error => OnClusterManagerJoinParentResult_(
					error, childCluster, parentCluster, rank));
		} // JoinParentSite_ ()

		/// <summary>
		/// Repeats the join with the single endpoint typed into FindServerForm and the same
		/// callback. Another HostNotFound therefore opens the form again, until the user cancels or
		/// a different result arrives.
		/// </summary>
		private void ManualJoinParentSite_(
			ClusterInfo childCluster, ClusterInfo parentCluster, RankProxy rank)
		{
			var form = new FindServerForm(false,
				Localization.GetString("ClusterMgmtSiteSetupManualConnectTitle"));

			if (!DialogManager.ShowModal(form))
				return;

			// form.Port is a decimal; decimal.ToInt32 truncates any fraction and throws
			// OverflowException outside the int range.
			var addresses = new List<DnsEndPoint>() {
				new DnsEndPoint(form.Host, decimal.ToInt32(form.Port))};
			m_clusterManager.JoinParentSite(
				childCluster, parentCluster,
				rank, addresses, null,
				error => OnClusterManagerJoinParentResult_(
					error, childCluster, parentCluster, rank));
		} // ManualJoinParentSite_ ()

		#endregion // Join parent site

		/// <summary>
		/// Keyed by the child's Gid, the same key RemoveChild and the catalog handlers use.
		/// </summary>
		public void AddChild(IClusterMgmtProxy child)
		{
			m_children.Add(child.Gid, child);
		} // AddChild ()

		/// <summary>
		/// Looks the child up by childId, removes it under its own Gid, and returns the found
		/// instance to the caller.
		/// </summary>
		public IClusterMgmtProxy RemoveChild(ClusterGid childId)
		{
			IClusterMgmtProxy retChild;
			if (m_children.TryGetValue(childId, out retChild))
				m_children.Remove(retChild.Gid);

			return retChild;
		} // RemoveChild ()

		/// <summary>
		/// Replaces the map's Comparison for the chosen column; unknown property names fall back to
		/// sorting by name. In pairs mixing a server and a cluster, the cluster is placed after the
		/// server in every column and direction, because those results are not multiplied by sd.
		/// </summary>
		public void SortChildren(
			string propertyName, ListSortDirection direction)
		{
			// sd flips the sign for descending order: a server comparison that yields -1 becomes
			// 1.
			int sd = (direction == ListSortDirection.Ascending) ? 1 : -1;
			switch (propertyName)
			{
				case nameof(ClusterMgmtServer.Status):
					m_children.Comparison =
						(c1, c2) =>
						{
							// Only two servers are compared by Status.
							if (c1 is ClusterMgmtServer && c2 is ClusterMgmtServer)
							{
								ClusterMgmtServer s1 = c1 as ClusterMgmtServer;
								ClusterMgmtServer s2 = c2 as ClusterMgmtServer;
								return s1.Status.CompareTo(s2.Status) * sd;
							} // if
							else if (c1 is ClusterMgmtCluster && c2 is ClusterMgmtCluster)
							{
								return c1.Name.CompareTo(c2.Name);
							} // else if
							else if (c1 is ClusterMgmtCluster)
							{	// don't sort by server status - always push to bottom
								return 1;
							} // else if

							// Reached when c1 is a server and c2 is not, so the server sorts
							// before the other item.
							return -1;
						}; // m_children.Comparison = ( , )
					break;
				case nameof(ClusterMgmtServer.Address):
					m_children.Comparison =
						(c1, c2) =>
						{
							// Null items sort before non-null items when ascending and after them
							// when descending.
							if (c1 == null && c2 == null)
								return 0;
							else if (c1 == null)
								return -1 * sd;
							else if (c2 == null)
								return 1 * sd;

							if (c1 is ClusterMgmtServer && c2 is ClusterMgmtServer)
							{
								var s1 = c1 as ClusterMgmtServer;
								var s2 = c2 as ClusterMgmtServer;
								IAppEndpoint ep1 = s1.Address;
								IAppEndpoint ep2 = s2.Address;
								if (ep1 == null && ep2 == null)
									return 0;
								else if (ep1 == null)
									return -1 * sd;
								else if (ep2 == null)
									return 1 * sd;

								// Endpoints that resolve to an IP address are compared with
								// IPAddressComparer and rank before hostname-only endpoints in
								// ascending order. For example, an IP endpoint against a bare host
								// gives -1 * sd.
								System.Net.IPAddress addr1 = ep1.ToIpAddress();
								System.Net.IPAddress addr2 = ep2.ToIpAddress();
								bool bIp1 = (addr1 != null);
								bool bIp2 = (addr2 != null);
								var comparer = new EagleCs.IPAddressComparer();
								if (bIp1 && bIp2)
									return comparer.Compare(addr1, addr2) * sd;
								else if (bIp1)
									return -1 * sd;
								else if (bIp2)
									return 1 * sd;

								// Both endpoints are non-null by this point, so the Host strings
								// decide.
								if (ep1 != null && ep2 != null)
									return ep1.Host.CompareTo(ep2.Host) * sd;
								else if (ep1 != null)
									return -1 * sd;

								return 1 * sd;
							} // if
							else if (c1 is ClusterMgmtCluster && c2 is ClusterMgmtCluster)
							{
								return c1.Name.CompareTo(c2.Name);
							} // else if
							else if (c1 is ClusterMgmtCluster)
							{	// don't sort by address - always push to bottom
								return 1;
							} // else if

							return -1;
						}; // m_children.Comparison = ( , )
					break;
				case nameof(ClusterMgmtServer.Version):
					m_children.Comparison =
						(c1, c2) =>
						{
							if (c1 is ClusterMgmtServer && c2 is ClusterMgmtServer)
							{
								ClusterMgmtServer s1 = c1 as ClusterMgmtServer;
								ClusterMgmtServer s2 = c2 as ClusterMgmtServer;
								return s1.Version.CompareTo(s2.Version) * sd;
							} // if
							else if (c1 is ClusterMgmtCluster && c2 is ClusterMgmtCluster)
							{
								return c1.Name.CompareTo(c2.Name);
							} // else if
							else if (c1 is ClusterMgmtCluster)
							{	// don't sort by server version - always push to bottom
								return 1;
							} // else if

							return -1;
						}; // m_children.Comparison = ( , )
					break;
				default:	// by default sort by name
					m_children.Comparison =
						(c1, c2) =>
						{
							// Items of the same kind compare by Name in the requested direction.
							if (c1 is ClusterMgmtServer && c2 is ClusterMgmtServer)
							{
								return c1.Name.CompareTo(c2.Name) * sd;
							} // else if
							else if (c1 is ClusterMgmtCluster && c2 is ClusterMgmtCluster)
							{
								return c1.Name.CompareTo(c2.Name) * sd;
							} // else if

							if (c1 is ClusterMgmtCluster)
								return 1;
							else
								return -1;
						}; // m_children.Comparison = ( , )
					break;
			} // switch
		} // SortChildren ()
		#endregion // methods

		#region event handlers
		#region ClusterManager events
		/// <summary>
		/// On success, ParentRemoved is raised with the ids captured when the request was made, and
		/// subscribers update the tree. Any failure code shows one general message.
		/// </summary>
		private void OnClusterManagerLeaveParentResult_(
			EagleClr.Error error, ClusterGid childId, ClusterGid parentId)
		{
			if (error == EagleClr.Error.Success)
			{	// worked
				// Find the cluster and refresh
				if (ParentRemoved != null)
					ParentRemoved(childId, parentId);
				return;
			} // if

			DialogManager.ShowModalMessageBox(
				Localization.GetString("ClusterMgmtSiteSetupRemoveParentErrorGeneral"),
				null, DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
		} // OnClusterManagerLeaveParentResult_ ()

		/// <summary>
		/// On success, ParentAdded is raised; HostNotFound goes to the manual-address path; three
		/// specific codes get tailored messages; every other code gets a general error.
		/// </summary>
		private void OnClusterManagerJoinParentResult_(
			EagleClr.Error error, ClusterInfo childCluster, ClusterInfo parentCluster, RankProxy rank)
		{
			if (error == EagleClr.Error.Success)
			{	// worked
				// Find the cluster and refresh
				if (ParentAdded != null)
					ParentAdded(childCluster.Id, parentCluster.Id);
				return;
			} // if

			// The manual path reuses this handler, so its result lands back here.
			if (error == EagleClr.Error.HostNotFound)
			{	// It wasn't autodiscovered so try a manual one
				ManualJoinParentSite_(childCluster, parentCluster, rank);
				return;
			} // if
			else if (error == EagleClr.Error.LicenseViolation)
			{
				DialogManager.ShowModalMessageBox(
					Localization.GetString("ClusterMgmtSetupCannotSetParent") %
						childCluster.Name %
						parentCluster.Name,
					Localization.GetString("ClusterMgmtSetupPageStatusErrorLicenseViolation"),
					DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
			} // else if
			else if (error == EagleClr.Error.AccessDenied)
			{
				DialogManager.ShowModalMessageBox(
					Localization.GetString("ClusterMgmtSiteSetupSetParentErrorAccessDenied") %
						childCluster.Name %
						parentCluster.Name,
					Localization.GetString("ClusterMgmtSetupCannotSetParent") %
						childCluster.Name %
						parentCluster.Name,
					DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
			} // else if
			else if (error == EagleClr.Error.MismatchedNonceOrId)
			{
				DialogManager.ShowModalMessageBox(
					Localization.GetString("ClusterMgmtSetupCannotJoinSiteLicenseError"),
					Localization.GetString("ClusterMgmtSetupCannotSetParent") %
						childCluster.Name %
						parentCluster.Name,
					DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
			} // else if
			else
			{	// Some error happened
				DialogManager.ShowModalMessageBox(
					Localization.GetString("ClusterMgmtSiteSetupSetParentErrorGeneral"),
					null, DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
			} // else
		} // OnClusterManagerJoinParentResult_ ()

		/// <summary>
		/// On success, logs out of this cluster id; m_clusterInfo is read when the callback runs,
		/// not when the request was made.
		/// </summary>
		private void OnClusterManagerManualForgetResult_(EagleClr.Error error)
		{
			if (error == EagleClr.Error.Success)
			{	// worked
				GuiManager.Instance.LoginManager.Logout(m_clusterInfo.Id);
				return;
			} // if

			DialogManager.ShowModalMessageBox(
				Localization.GetString("ServerMgmtForgetClusterError"),
				null, DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
		} // OnClusterManagerManualForgetResult_ ()
		#endregion // ClusterManager events

		#region IDropTargetObject implementation
		public bool IsDragValid(Behaviours.DropArgs dropArgs)
		{
			return OnIsDragValid_(dropArgs);
		} // IsDragValid ()

		public void DragDrop(Behaviours.DropArgs dropArgs)
		{
			OnDragDrop_(dropArgs);
		} // DragDrop ()

		/// <summary>
		/// Takes object so that DragTargetCommand can use it as well. Only DropArgs carrying
		/// ServerInfo or ClusterInfo data are accepted.
		/// </summary>
		private bool OnIsDragValid_(object obj)
		{
			if (!(obj is Behaviours.DropArgs))
				return false;

			Behaviours.DropArgs dropArgs = (Behaviours.DropArgs)obj;
			if (dropArgs.DragData.GetDataPresent(typeof(ServerInfo)) ||
				dropArgs.DragData.GetDataPresent(typeof(ClusterInfo)))
			{
				return true;
			} // if

			return false;
		} // OnIsDragValid_ ()

		private void OnDragDrop_(object obj)
		{
			if (!(obj is Behaviours.DropArgs))
				return;

			Behaviours.DropArgs dropArgs = (Behaviours.DropArgs)obj;
			var serverInfo =
				dropArgs.DragData.GetData(typeof(ServerInfo)) as ServerInfo;
			var clusterInfo =
				dropArgs.DragData.GetData(typeof(ClusterInfo)) as ClusterInfo;
			// ServerInfo is checked first, so data carrying both formats goes down the
			// server-merge path.
			if (serverInfo != null)
			{
				OnJoinServer_(serverInfo);
			} // if
			else if (clusterInfo != null)
			{
				OnJoinCluster_(clusterInfo);
			} // else if
		} // OnDragDrop_ ()

		/// <summary>
		/// The dropped cluster is the prospective child and this row is the parent. A refused join
		/// shows a separate message when a site is dropped on itself.
		/// </summary>
		private void OnJoinCluster_(ClusterInfo childInfo)
		{
			if (ClusterOps.IsJoinParentPermitted(childInfo, m_clusterInfo))
			{	// join as parent site
				JoinParentSite_(childInfo, m_clusterInfo);
			} // if
			else
			{
				string errorMessage;
				if (childInfo.Id.Equals(m_clusterInfo.Id))
				{	// drop site onto itself?
					errorMessage = Localization.GetString(
						"ClusterMgmtSetupCannotSetParentToItself") %
							m_clusterInfo.Name;
				} // if
				else
				{
					errorMessage = Localization.GetString(
						"ClusterMgmtSetupCannotSetParent") %
							childInfo.Name %
							m_clusterInfo.Name;
				} // else
								
				DialogManager.ShowModalMessageBox(errorMessage,
					null,
					DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
			} // else
		} // OnJoinCluster_ ()

		/// <summary>
		/// Runs an ordered chain of checks before any merge: merge already pending, same site,
		/// compatibility, privilege when this site has children, license info present, old 5.x
		/// licenses, dropped server's site has no children, cluster size, that site has no parent,
		/// no claimed or claiming cloud entry. Most failures show a message and return; missing
		/// license info returns silently.
		/// </summary>
		private void OnJoinServer_(IServerInfo serverInfo)
		{
			if (m_joiningServerInfo != null)
			{
				DialogManager.ShowModalMessageBox(
					Localization.GetString("ClusterMgmtSetupErrorInProgress"),
					null, DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
				return;
			} // if
			// Dropping a server whose id maps to this cluster's own id does nothing.
			if (m_clusterInfo.Id == serverInfo.Id.ToClusterGid)
				return;

			if (ClusterOps.IsCompatible(serverInfo, m_clusterInfo))
			{
				// A site that already has children accepts only a server that holds
				// CanBeJoinedToCluster.
				if (!GuiManager.Instance.PermissionsManager.IsAllowed(
					Privilege.CanBeJoinedToCluster, serverInfo.Id) &&
					m_clusterInfo.ChildIds.Count() > 0)
				{
					DialogManager.ShowModalMessageBox(
						Localization.GetString("ClusterMgmtSetupCannotJoinParent") %
							m_clusterInfo.Name %
							serverInfo.Name,
						Localization.GetString(
							"ClusterMgmtSetupPageStatusErrorLicenseViolation"),
						DialogManager.Buttons.OK, DialogManager.Icon.Error, false);

					return;
				}
				else
				{
					SiteLicensesInfoManager siteLicensesInfoManager =
						GuiManager.Instance.SiteLicensesInfoManager;

					SiteLicensesInfo serverSiteLicensesInfo =
						siteLicensesInfoManager.GetSiteLicensesInfo(
							serverInfo.Id.ToClusterGid);
					SiteLicensesInfo clusterSiteLicensesInfo =
						siteLicensesInfoManager.GetSiteLicensesInfo(
							m_clusterInfo.Id);

					if (serverSiteLicensesInfo == null ||
						clusterSiteLicensesInfo == null)
					{
						return;
					}

					// The old-license block applies only when the dropped server and every server
					// of this cluster have SecuritySupportBasic, and the
					// AllowClusterWith5xLicenseSite config item can switch it off.
					var allSecuritySupported =
						serverInfo.Caps[ServerCap.SecuritySupportBasic] &&
						GuiManager.Instance
							.SystemCatalog
							.GetServers(m_clusterInfo.Id).All(
								s => s.Caps[ServerCap.SecuritySupportBasic]);

					var ingoreOldLicense =
						GuiManager
							.Instance
							.ConfigItemManager
							.GetBoolConfigItem(ConfigItemNames.AllowClusterWith5xLicenseSite);

					if (allSecuritySupported && !ingoreOldLicense)
					{
						if (serverSiteLicensesInfo.Old5xLicenses.Count > 0 ||
							clusterSiteLicensesInfo.Old5xLicenses.Count > 0)
						{
							DialogManager.ShowModalMessageBox(
								Localization.GetString(
									"ClusterMgmtSetupCannotJoinSiteBeforeLicenseUpgrade") %
										serverInfo.Name %
										m_clusterInfo.Name,
								Localization.GetString(
									"ClusterMgmtSetupPageStatusErrorLicenseViolation"),
								DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
							return;
						} // if
					} // if
					

					// The site the dropped server currently belongs to, found by converting its
					// server id to a cluster id.
					ClusterInfo serverClusterInfo =
						GuiManager.Instance.SystemCatalog.GetCluster(
							serverInfo.Id.ToClusterGid);
					if (serverClusterInfo.ChildIds.Count() > 0)
					{
						DialogManager.ShowModalMessageBox(
							Localization.GetString(
								"ClusterMgmtSetupCannotLeaveParent") %
									serverClusterInfo.Name %
									serverInfo.Name,
								Localization.GetString(
									"ClusterMgmtSetupPageStatusErrorJoinError"),
							DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
						return;
					} // if
					
					string errorMessage;
					if (!m_clusterManager.CheckClusterSize(m_clusterInfo, 
						serverInfo, out errorMessage))
					{
						DialogManager.ShowModalMessageBox(
							errorMessage,
							Localization.GetString(
								"ClusterMgmtSetupPageStatusErrorJoinError"),
							DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
						return;
					} // if

					if (serverClusterInfo.ParentId != null)
					{
						DialogManager.ShowModalMessageBox(
							Localization.GetString(
								"ClusterMgmtSetupCannotJoinChildToOtherServers") %
									serverInfo.Name %
									m_clusterInfo.Name,
								Localization.GetString(
									"ClusterMgmtSetupPageStatusErrorJoinError"),
							DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
						return;
					} // if

					// Deferred query; Any runs it and stops at the first Claimed or Claiming
					// entry.
					var claimedInfos =
						from cloudInfo in GuiManager.Instance.SystemCatalog.GetCloudInfos(
							serverClusterInfo.Id)
						where (cloudInfo.Status == CloudStatus.Claimed ||
							cloudInfo.Status == CloudStatus.Claiming)
						select cloudInfo;

					if (claimedInfos.Any())
					{
						DialogManager.ShowModalMessageBox(
							Localization.GetString(
								"ClusterMgmtSetupCannotJoinClaimedSite") %
									serverClusterInfo.Name,
							Localization.GetString(
								"ClusterMgmtSetupPageStatusErrorJoinError"),
							DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
						return;
					} // if

					// See if the versions are the same
					bool bSameVersion =
						ClusterOps.AreAllServersSameVersion(m_clusterInfo, serverInfo);
					string sameVersionErrorMessage = string.Empty;
					if (!bSameVersion)
					{ 
						sameVersionErrorMessage =
							Localization.GetString(
								"ClusterMgmtSetupServerMergeVersionDifferenceWarning") %
									serverInfo.Name %
									m_clusterInfo.Name;
					} // if

					// A version difference does not block the merge. It fills the warning slot of
					// the prompt and switches the icon to Warning; with the same version, the slot
					// gets an empty string.
					var errorString =
						Localization.GetString(
							"ClusterMgmtSetupServerMergeWarning") % 
								sameVersionErrorMessage %
								serverInfo.Name;
					
					if (DialogManager.ShowModalMessageBox(
						errorString, null,
						DialogManager.Buttons.YesNo,
						bSameVersion ?
							DialogManager.Icon.Information : DialogManager.Icon.Warning))
					{	// Join
						// Set before JoinServer so that a drop made while the request is pending
						// hits the in-progress guard. OnClusterManagerServerJoinResult_ clears it
						// on every outcome.
						m_joiningServerInfo = serverInfo;
						m_clusterManager.JoinServer(
							serverInfo.Id,
							m_clusterInfo.Id,
							OnClusterManagerServerJoinResult_);
						return;
					} // if
					else
					{
						return;
					} // else
				} // else
			} // if
			else
			{	// ClusterMgmtServer is incompatible
				DialogManager.ShowModalMessageBox(
					Localization.GetString("ClusterMgmtSetupServerIncompatibleMerge") %
						serverInfo.Name %
						m_clusterInfo.Name,
					null,
					DialogManager.Buttons.OK, DialogManager.Icon.Error, false);
			} // else
		} // OnJoinServer_ ()
		#endregion // IDropTargetObject implementation

		#region Daemon events
		/// <summary>
		/// A null ClusterInfo leaves the row with no children and no subscriptions. Otherwise the
		/// children start in ascending name order, the current servers are loaded, and only then
		/// are the catalog handlers attached to apply later changes.
		/// </summary>
		private void Initialize_()
		{
			if (m_clusterInfo == null)
				return;
			
			// Initialize sorting
			m_children.Comparison = (s1, s2) => s1.Name.CompareTo(s2.Name);

			// Add cluster masters
			foreach (IServerInfo server in m_catalog.GetServers(m_clusterInfo.Id))
			{
				// Servers are keyed by their own Id, and OnClusteredServerInfoListChanged_ removes
				// them by the same ServerGid.
				m_children.Add(server.Id, new ClusterMgmtServer(server));
			} // foreach

			UpdateIsManuallyAddedState_();
			UpdateSiteFamilySetupCommands_();

			m_catalog.ClusteredServerInfoListChanged[m_clusterInfo.Id] +=
				OnClusteredServerInfoListChanged_;
			m_catalog.ClusterInfoChanged[m_clusterInfo.Id] +=
				OnClusterInfoChanged_;
		} // Initialize_ ()

		/// <summary>
		/// Maps each known error code to a localized message. Several branches name the joining
		/// server, so m_joiningServerInfo is cleared only after the message is built.
		/// </summary>
		private void OnClusterManagerServerJoinResult_(EagleClr.Error error)
		{
			if (error == EagleClr.Error.Success)
			{	// worked
				m_joiningServerInfo = null;
				return;
			} // if

			string errorString = String.Empty;
			if (error == EagleClr.Error.NotPossible)
			{	// Can't add self to self
				errorString = Localization.GetString(
					"ClusterMgmtSetupErrorNotPossible");
			} // if
			else if (error == EagleClr.Error.NotInitialized)
			{	
				errorString = Localization.GetString(
					"ClusterMgmtSetupErrorNotInitialized");
			} // else if
			else if (error == EagleClr.Error.InvalidArgument)
			{	// Client not authenticated to control server
				errorString = Localization.GetString(
					"ClusterMgmtSetupErrorInvalidArgument");
			} // else if
			else if (error == EagleClr.Error.InProgress)
			{	// Already in progress
				errorString = Localization.GetString(
					"ClusterMgmtSetupErrorInProgress");
			} // else if
			else if (error == EagleClr.Error.NotSupported)
			{	// Can't migrate Control -> Worker
				errorString = Localization.GetString(
					"ClusterMgmtSetupErrorIncompatible");
			} // else if
			else if (error == EagleClr.Error.NotAvailable)
			{	// Has left the cluster
				errorString = Localization.GetString(
					"ClusterMgmtSetupErrorRemoved");
			} // else if
			else if (error == EagleClr.Error.ServerRequirementsUnsatisfied)
			{	// Prerequisite DaemonStatus is not satisfied
				errorString = Localization.GetString(
					"ClusterMgmtSetupErrorRequirementsUnsatisfied");
			} // else if
			else if (error == EagleClr.Error.LicenseViolation)
			{
				errorString = Localization.GetString(
					"ClusterMgmtSetupErrorLicenseViolation");

			}// else if
			else if (error == EagleClr.Error.NotReady)
			{
				errorString = Localization.GetString(
					"ClusterMgmtSetupErrorNotReadyUnavaibleServers") %
						m_joiningServerInfo.Name % m_clusterInfo.Name %
						m_clusterInfo.Name;

			}
			else if (error == EagleClr.Error.NonceValueNotSet)
			{	// Server is not migrated to Nonce2
				errorString = Localization.GetString(
					"ClusterMgmtSetupErrorConflictingLdapDomains");
			} // else if
			else if (error == EagleClr.Error.HostNotFound)
			{	// Server cannot be found
				errorString = Localization.GetString(
					"ClusterMgmtSetupErrorNoRoute") %
						m_joiningServerInfo.Name % m_clusterInfo.Name;
			} // if
			else if (error == EagleClr.Error.AccessDenied)
			{	// Failed to join to access denied
				errorString = Localization.GetString(
					"ClusterMgmtSetupPageStatusErrorAccessDenied") %
						m_joiningServerInfo.Name % m_clusterInfo.Name;
			} // else if
			else
			{	// Some error happened
				errorString = Localization.GetString(
					"ClusterMgmtSetupErrorGeneral");
			} // else

			// The dialog appears only when the chosen text is not empty; the reset that follows
			// runs in both cases.
			if (errorString != string.Empty)
			{
				DialogManager.ShowModalMessageBox(errorString,
					null, DialogManager.Buttons.OK, DialogManager.Icon.Error,
					false);
			} // if
			m_joiningServerInfo = null;
		} // OnClusterManagerServerJoinResult_ ()

		private void OnClusterInfoChanged_(ClusterInfo clusterInfo)
		{
			if (clusterInfo == null)
				return;

			// The old authentication state is captured before the swap, so ParentVisibilityChanged
			// fires only when authentication flips, while IsVisibleChanged fires on every update.
			var wasAuthed = m_clusterInfo.IsAuthenticated;
			m_clusterInfo = clusterInfo;
			OnPropertyChanged_(nameof(Name));
			OnPropertyChanged_(nameof(IsAuthenticated));
			OnPropertyChanged_(nameof(IsVisible));
			OnPropertyChanged_(nameof(ParentClusterId));
			OnPropertyChanged_(nameof(ChildClusterIds));
			OnPropertyChanged_(nameof(HasParent));
			// Runs after m_clusterInfo is replaced, so the Can* checks read the new parent and
			// child ids.
			UpdateSiteFamilySetupCommands_();

			if (ParentVisibilityChanged != null && wasAuthed != m_clusterInfo.IsAuthenticated)
				ParentVisibilityChanged(clusterInfo.Id, IsVisible);

			if (IsVisibleChanged != null)
				IsVisibleChanged(IsVisible);
		} // OnClusterInfoChanged_ ()

		/// <summary>
		/// Removals are applied before additions, so a server listed in both ends up present as a
		/// freshly built ClusterMgmtServer; the manual flag is then recomputed.
		/// </summary>
		private void OnClusteredServerInfoListChanged_(
			IEnumerable<IServerInfo> addedServers,
			IEnumerable<ServerGid> removedServers)
		{
			foreach (var serverId in removedServers)
			{
				m_children.Remove(serverId);
			} // foreach
			
			foreach (var serverInfo in addedServers)
			{
				m_children.Add(
					serverInfo.Id, new ClusterMgmtServer(serverInfo));
			} // foreach
			
			UpdateIsManuallyAddedState_();
		} // OnClusteredServerInfoListChanged_ ()

		/// <summary>
		/// True when no server child is auto-discovered, including when there are none. For
		/// example, two servers with one auto-discovered give false.
		/// </summary>
		private void UpdateIsManuallyAddedState_()
		{
			m_bIsManuallyAdded = !((IEnumerable)m_children)
				.OfType<ClusterMgmtServer>()
				.Any(s => s.IsAutoDiscovered);
			OnPropertyChanged_(nameof(IsManuallyAdded));
		} // UpdateIsManuallyAddedState_ ()
		#endregion // Daemon events
		#endregion // event handlers

		#region events
		public delegate void ChildParentGidHandler(
			ClusterGid childId, ClusterGid parentId);
		public event ChildParentGidHandler ParentAdded;
		public event ChildParentGidHandler ParentRemoved;
		public delegate void ParentVisibilityChangedHandler(
			ClusterGid clusterId, bool visible);
		public event ParentVisibilityChangedHandler ParentVisibilityChanged;
		#endregion // events

		#region INotifyPropertyChanged implementation
		/// <summary>
		/// The notification helper behind every property-change event above; it does nothing when
		/// no handler is attached.
		/// </summary>
		private void OnPropertyChanged_(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		} // OnPropertyChanged_ ()

		public event PropertyChangedEventHandler PropertyChanged;
		#endregion // INotifyPropertyChanged implementation

		#region IObjectRowTraits implementation
		/// <summary>
		/// Rows get 2 units of space above and below; PaddingWithChildren has no top space and 15
		/// units below.
		/// </summary>
		public Thickness Padding => new Thickness(0, m_verticalPadding,
			0, m_verticalPadding);

		public Thickness PaddingWithChildren => new Thickness(0, 0,
			0, m_bottomPadding);
		#endregion // IObjectRowTraits implementation

		#region fields
		const double m_verticalPadding = 2.0;
		const double m_bottomPadding = 15.0;

		/// <summary>
		/// Non-null only between a confirmed JoinServer request and its result callback.
		/// </summary>
		IServerInfo m_joiningServerInfo;
		ClusterInfo m_clusterInfo;
		/// <summary>
		/// Field initializers run before the constructor body, so the catalog and the cluster
		/// manager are already set when Initialize_ runs.
		/// </summary>
		ISystemCatalog m_catalog = GuiManager.Instance.SystemCatalog;
		/// <summary>
		/// Holds the server children and any clusters added through AddChild, keyed by Gid; the
		/// Comparison assigned to it sets the display order.
		/// </summary>
		ObservableMap<Gid, IClusterMgmtProxy> m_children =
			new ObservableMap<Gid, IClusterMgmtProxy>();
		ClusterManager m_clusterManager = GuiManager.Instance.ClusterManager;
		bool m_bIsManuallyAdded;
		bool m_bIsSelected;
		Command m_setParentCommand;
		Command m_removeParentCommand;
		Command m_removeChildCommand;
		string m_siteFamilyInfo;
		#endregion // fields
	} // ClusterMgmtCluster
} // GuiClr.Setup
