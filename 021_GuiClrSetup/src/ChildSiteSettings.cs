using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using GidSet = System.Collections.Generic.IEnumerable<GuiClr.App.ClusterGid>;

using EagleClr;

using GuiClr.App;
using GuiClr.UserMgmt;
using GuiClr.Utils;
using GuiClr.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Picks the site to join under and the rank to join with. Ranks are loaded from a user manager
    /// for the selected site, and that manager is replaced whenever the selection changes.
    /// </summary>
    public class ChildSiteSettings : ClusterSelectionForm
    {
		private RankProxy m_selectedRank;
		private ObservableCollection<RankProxy> m_availableRanks = new ObservableCollection<RankProxy>();
		private UserManager m_userMgr;

		public ChildSiteSettings(ClusterInfo info, IList<ClusterInfo> parentList, IList<Privilege> privileges)
			: base()
		{
			// Info is the currently configured parent. The list is the list of candidate parents. In order to
			// support the case where we make a change and saved it, then click the setup button again, we need
			// to make sure the current parent is in the list of candidate parents. Init_ handles the existence
			// check. This would also to help us filter the list of candidates if we don't have the requisite
			// permission for the selected cluster.
			m_clusterInfo = info;
			// A null info leaves the form uninitialised, with no selection handler and no
			// candidate list.
			if (m_clusterInfo == null)
				return;

			// Subscribed before Init_ so that any selection made during initialisation creates the
			// user manager.
			SelectedClusterChanged += SelectedClusterChanged_;
			Init_(parentList, /* delayed = */ true);
		}

		public override void Dispose()
		{
			// Events are detached before disposing so late callbacks never reach a disposed
			// manager.
			SelectedClusterChanged -= SelectedClusterChanged_;
			if (m_userMgr != null)
			{
				m_userMgr.HierarchyChanged -= OnRankHierarchyChanged_;
				m_userMgr.AllLoaded -= OnUserManagerLoaded_;
				m_userMgr.Dispose();
			}
			base.Dispose();
		}

		/// <summary>
		/// Initializes the rank selection once the user manager has completed loading
		/// any prexisting cluster users. This ensures the selection is correctly seeded
		/// if there was preexisting information available.
		/// </summary>
		private void OnUserManagerLoaded_(Error error, ClusterGid clusterId)
		{
			// The hierarchy argument is unused, so null is enough to rebuild the rank list.
			OnRankHierarchyChanged_(null);
		}

		/// <summary>
		/// Handles changes to the rank hierarchy, generally from the available parent
		/// site. The rank list combo will follow the permissions changes of this
		/// parent.
		/// </summary>
		private void OnRankHierarchyChanged_(RankProxy hierarchy)
		{
			// A new collection replaces the old one, so bindings see a single change notification.
			AvailableRanks = new ObservableCollection<RankProxy>(m_userMgr.GetRankList(false));

			// This needs to be "for free" updated as the available list changes due to my own
			// permission changes (e.g., adding a new parent) but we need to be careful not
			// to just force it to whatever available rank item index 0 is, in case there was
			// already some other existing configuration
			if (SelectedRank == null)
				SelectedRank = AvailableRanks.FirstOrDefault();
		}

		/// <summary>
		/// Handles adding and removing available cluster options based on what was just added / removed
		/// in the system catalog.
		/// </summary>
		protected override void OnClusterInfoListChanged_(IEnumerable<ClusterInfo> addedClusters, IEnumerable<ClusterGid> removedClusters)
		{
			foreach (var info in removedClusters)
			{
				// Removal is keyed by gid. Added clusters pass the exclusion check before they are
				// inserted under their id.
				m_availableClusters.Remove(info);
			}
			foreach (var info in addedClusters)
			{
				// Must exclude the cluster we are currently configuring from the list
				// of available clusters. Also need to exclude clusters that this cluster
				// is currently the parent of.
				if ((m_clusterInfo.Id != info.Id) && ClusterOps.IsJoinParentPermitted(m_clusterInfo, info)
					&& IsValidCluster_(info.Id))
					m_availableClusters.Add(info.Id, new ClusterInfoWrapper(info));
			}
		}

		/// <summary>
		/// Watches for changes to the selected site, and updates the rank proxy
		/// appropriately
		/// </summary>
		private void SelectedClusterChanged_()
		{
			// The old manager must be unhooked and disposed first, or its events would refill
			// ranks for a site that is no longer selected.
			if (m_userMgr != null)
			{
				m_userMgr.HierarchyChanged -= OnRankHierarchyChanged_;
				m_userMgr.AllLoaded -= OnUserManagerLoaded_;
				m_userMgr.Dispose();
			}

			SelectedRank = null;
			AvailableRanks = new ObservableCollection<RankProxy>();

			if (SelectedCluster != null)
			{
				m_userMgr = new UserManager(SelectedCluster.Id, false, CreationOptions.Hierarchy);
				m_userMgr.HierarchyChanged += OnRankHierarchyChanged_;
				m_userMgr.AllLoaded += OnUserManagerLoaded_;
			}
		}

		//-------------------------------------------------------------------------------------------------
		/// <summary>
		/// Clean up before leaving ...
		/// </summary>
		/// 
		public override void Close()
		{
			// By not saving the selection we are indicating that we want the
			// highest level admin
			if (!m_bSaveSelection)
			{
				// With both selections cleared, CanAcceptChanges_ reports false afterwards.
				m_selectedRank = null;
				m_selectedCluster = null;
			}
			
			base.Close();
		}

		public ObservableCollection<RankProxy> AvailableRanks
		{
			get
			{
				return m_availableRanks;
			}
			set
			{
				SetValue_(ref m_availableRanks, value, () => AvailableRanks);
			}
		}

		public RankProxy SelectedRank
		{
			get
			{
				return m_selectedRank;
			}
			set
			{
				SetValue_(ref m_selectedRank, value, () => SelectedRank);
				// OK availability depends on the rank, so the command is re-queried.
				RaisePropertyChanged_(nameof(OkCommand));
			}
		}

		//-------------------------------------------------------------------------------------------------
		/// <summary>
		/// Used to abort certain actions ...
		/// </summary>
		/// 
		protected override bool CanAcceptChanges_(Object args)
		{
			return m_selectedCluster != null &&
				   m_selectedRank != null;
		}
		
		public bool CanEditRankHierarchy
		{
			get
			{
                // True only when the user holds both privileges on the selected site and that site
                // has no parent.
                if (SelectedCluster == null)
                    return false;

                var info = GuiManager.Instance.SystemCatalog.GetCluster(SelectedCluster.Id);
                if (info == null)
                    return false;

                return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManagerSiteDefinitions, SelectedCluster.Id)
					&& GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ViewUserList, SelectedCluster.Id)
                    && info.ParentId == null;
			}
		}

		public ICommand EditRankHierarchyCommand
		{
			get
			{
				return new Command(OnEditRankHierarchy_);
			}
		}

		private void OnEditRankHierarchy_()
		{
			var dialog = new RankHierarchySettings(SelectedCluster.Id, m_userMgr);
			// The dialog is shown only when there are nodes, but it is disposed in either case.
			if (dialog.NodeList != null && dialog.NodeList.Any())
				DialogManager.ShowModal(dialog);
			dialog.Dispose();
		}
    }
}
