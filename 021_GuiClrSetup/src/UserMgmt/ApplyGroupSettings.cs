/*
 * View model for applying chosen groups to chosen sites. The constructor copies the given groups
 * and lists the clusters where the user holds GroupUpdate, leaving out the user manager's own
 * cluster. Each list gets a sorted, filtered default view. Changing a search text refreshes its
 * view. CanApplyGroups is recomputed on any selection change and is true only when at least one
 * group and one site are selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;

using EagleClr;


using GuiClr.App;
using GuiClr.UserMgmt;

namespace GuiClr.Setup.UserMgmt {
	public class ApplyGroupSettings : ProxyBase {
		public string GroupSearchText {
			get { return m_groupSearchText; }
			set {
				// Refresh makes the view run GroupsSearchFilter_ again with the new text.
				SetValue_(ref m_groupSearchText, value, "GroupSearchText");
				SortedGroups.Refresh();
			}
		}

		public string SiteSearchText {
			get { return m_siteSearchText; }
			set {
				SetValue_(ref m_siteSearchText, value, "SiteSearchText");
				SortedSites.Refresh();
			}
		}

		public ObservableCollection<GroupProxy> Groups {
			get { return m_groups; }
			set { SetValue_(ref m_groups, value, "Groups"); }
		}

		public ObservableCollection<ClusterInfo> Sites {
			get { return m_sites; }
			set { SetValue_(ref m_sites, value, "Sites"); }
		}

		public ObservableCollection<GroupProxy> SelectedGroups {
			get { return m_selectedGroups; }
			set { SetValue_(ref m_selectedGroups, value, "SelectedGroups"); }
		}

		public ObservableCollection<ClusterInfo> SelectedSites {
			get { return m_selectedSites; }
			set { SetValue_(ref m_selectedSites, value, "SelectedSites"); }
		}

		/// <summary>
		/// Hold the collections' default views, set in the constructor; filtering is applied to
		/// these views, not to Groups and Sites.
		/// </summary>
		public ICollectionView SortedGroups { get; set; }

		public ICollectionView SortedSites { get; set; }

		public bool CanApplyGroups {
			get { return m_canApplyGroups; }
			set { SetValue_(ref m_canApplyGroups, value, "CanApplyGroups"); }
		}

		public ApplyGroupSettings(UserManager userMgr,
			IList<GroupProxy> groups) {
			IList<ClusterInfo> sites;
			{
				Groups = new ObservableCollection<GroupProxy>(groups);
				SelectedGroups = new ObservableCollection<GroupProxy>();
				SelectedGroups.CollectionChanged +=
					OnSelectionChanged_;

				IPermissionsManager permMgr =
					GuiManager.Instance.PermissionsManager;
				// The current user manager's own cluster is excluded, and so is any cluster where
				// the user lacks GroupUpdate.
				sites = GuiManager.Instance.SystemCatalog.Clusters.Where(c =>
					permMgr.IsAllowed(Privilege.GroupUpdate, c.Id) &&
					c.Id != userMgr.ClusterGid).ToList();
			}
			Sites = new ObservableCollection<ClusterInfo>(sites);
			SelectedSites = new ObservableCollection<ClusterInfo>();
			// Both selection lists share one handler, so adding or removing in either one
			// recomputes CanApplyGroups.
			SelectedSites.CollectionChanged +=
				OnSelectionChanged_;

			SortedGroups = CollectionViewSource.GetDefaultView(Groups);
			SortedSites = CollectionViewSource.GetDefaultView(Sites);
			// Groups are sorted by DisplayName, while GroupsSearchFilter_ matches against Name.
			SortedGroups.SortDescriptions.Add(
				new SortDescription("DisplayName", ListSortDirection.Ascending));
			SortedGroups.Filter = GroupsSearchFilter_;
			SortedSites.SortDescriptions.Add(
				new SortDescription("Name", ListSortDirection.Ascending));
			SortedSites.Filter = SitesSearchFilter_;
		}

		private void OnSelectionChanged_(object sender,
			NotifyCollectionChangedEventArgs e) {
			CanApplyGroups = SelectedGroups.Count > 0 &&
				SelectedSites.Count > 0;
		}

		/// <summary>
		/// Items that are not GroupProxy are hidden. A case-insensitive prefix match applies, so
		/// "ad" keeps "Admins" but not "Readers".
		/// </summary>
		private bool GroupsSearchFilter_(object obj) {
			GroupProxy group = obj as GroupProxy;
			if (group == null) { return false; }
			return (IsSearchTextEmpty_(GroupSearchText) ||
				group.Name.StartsWith(GroupSearchText,
				StringComparison.InvariantCultureIgnoreCase));
		}

		private bool SitesSearchFilter_(object obj) {
			ClusterInfo cluster = obj as ClusterInfo;
			if (cluster == null) { return false; }
			return (IsSearchTextEmpty_(SiteSearchText) ||
				cluster.Name.StartsWith(SiteSearchText,
				StringComparison.InvariantCultureIgnoreCase));
		}

		/// <summary>
		/// Text equal to the localized inactive-search placeholder counts as empty, so showing the
		/// placeholder hides no items.
		/// </summary>
		private bool IsSearchTextEmpty_(string searchText) {
			return (string.IsNullOrEmpty(searchText) ||
				searchText == Localization.GetString(
				"SystemTreeInactiveSearchText"));
		}

		private ObservableCollection<GroupProxy> m_groups;
		private ObservableCollection<ClusterInfo> m_sites;
		private ObservableCollection<GroupProxy> m_selectedGroups;
		private ObservableCollection<ClusterInfo> m_selectedSites;
		private bool m_canApplyGroups;
		/// <summary>
		/// Starts empty, so both filters pass every item until text is entered.
		/// </summary>
		private string m_groupSearchText = "";
		private string m_siteSearchText = "";
	}
}
