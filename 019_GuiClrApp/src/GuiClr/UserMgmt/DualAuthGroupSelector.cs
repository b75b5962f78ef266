/*
 * Backs a group selection view. It holds a copied list of candidate groups, the preselected
 * groups, a localized label built from the group name, a dual-auth flag and search text. The
 * default collection view over the copy is filtered by DisplayName prefix and sorted by
 * DisplayName. Properties notify through SetValue_, or through RaisePropertyChanged_ for the flag.
 * Every SearchText assignment refreshes that view, so the filter runs again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Data;

namespace GuiClr.UserMgmt
{
    public class DualAuthGroupSelector : ProxyBase
    {
        private IList<Group> m_selectedUsersAndGroups;
        private IList<Group> m_listedGroups;
        private bool m_bDualAuthEnabled;
        private string m_searchText;
        private string m_selectionLabel;

        public DualAuthGroupSelector(string groupName, IEnumerable<Group> candidateGroups, bool bDualAuthEnabled, IList<Group> preSelected)
        {
            ListedGroups = new List<Group>(candidateGroups);
            SelectedGroups = preSelected;

            FilteredGroups = CollectionViewSource.GetDefaultView(ListedGroups);
            // This must come after the view is created, because the SearchText setter calls
            // Refresh on FilteredGroups, which would still be null before.
            SearchText = "";
            SelectionLabel = (string) (EagleClr.Localization.GetString("GroupDualAuthSelectionLabel") % groupName);
            m_bDualAuthEnabled = bDualAuthEnabled;

            FilteredGroups.Filter = GroupsSearchFilter_;
            FilteredGroups.SortDescriptions.Add(new System.ComponentModel.SortDescription("DisplayName",
                System.ComponentModel.ListSortDirection.Ascending));
        }

        /// <summary>
        /// Drops anything that is not a Group and keeps every group while the search counts as
        /// empty. Otherwise it keeps names that start with SearchText, ignoring case under the
        /// invariant culture: with "ad", "Admins" stays and "Badges" goes.
        /// </summary>
        private bool GroupsSearchFilter_(object item)
        {
            var d = item as Group;
            if (d == null)
            {
                return false;
            }

            if (IsSearchTextEmpty())
            {
                return true;
            }

            return d.DisplayName.StartsWith(SearchText, StringComparison.InvariantCultureIgnoreCase);
        }

        private void OnSearchTextChanged_()
        {
            FilteredGroups.Refresh();
        }

        public bool IsSearchTextEmpty()
        {
            // Null, the empty string and the localized inactive-search placeholder all count as no
            // search, so the placeholder never acts as a prefix.
            return string.IsNullOrEmpty(SearchText) || SearchText == (string) EagleClr.Localization.GetString("SystemTreeInactiveSearchText");
        }

        public IList<Group> ListedGroups
        {
            get => m_listedGroups;
            set => SetValue_(ref m_listedGroups, value, () => ListedGroups);
        }

        public bool IsDualAuthEnabled
        {
            get => m_bDualAuthEnabled;
            set
            {
                if (m_bDualAuthEnabled == value)
                    return;

                m_bDualAuthEnabled = value;
                RaisePropertyChanged_(nameof(IsDualAuthEnabled));
            }
        }

        public string SelectionLabel
        {
            get => m_selectionLabel;
            set => SetValue_(ref m_selectionLabel, value, () => SelectionLabel);
        }

        public IList<Group> SelectedGroups
        {
            get => m_selectedUsersAndGroups;
            set => SetValue_(ref m_selectedUsersAndGroups, value, () => SelectedGroups);
        }

        public string SearchText
        {
            get => m_searchText;
            set
            {
                // Refresh runs on every assignment, even when the value is unchanged.
                SetValue_(ref m_searchText, value, () => SearchText);
                OnSearchTextChanged_();
            }
        }

        public ICollectionView FilteredGroups { get; set; }
    }
}
