/*
 * Backs a user-and-group picker as a DependencyObject. The constructor copies the entries, starts
 * an empty selection and builds the default view over the copy, filtered by UserName prefix,
 * sorted by UserName and grouped by IsGroup. SearchText is a dependency property whose change
 * callback refreshes that view. WPF runs the callback only when the value really changes, so
 * assigning the same text again does not refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace GuiClr.UserMgmt
{
    public class UserGroupSelector : DependencyObject
    {
        public static readonly DependencyProperty UsersGroupsProperty =
            DependencyProperty.Register("UsersGroups", typeof(IList<UserGroup>), typeof(UserGroupSelector),
                new UIPropertyMetadata());

        public static readonly DependencyProperty SelectedUsersGroupsProperty =
            DependencyProperty.Register("SelectedUsersGroups", typeof(IList<UserGroup>), typeof(UserGroupSelector),
                new UIPropertyMetadata());

        /// <summary>
        /// The "" default keeps SearchText non-null until it is set. IsSearchTextEmpty reads its
        /// Length, so a null value would throw there.
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty =
            DependencyProperty.Register("SearchText", typeof(string), typeof(UserGroupSelector),
                new UIPropertyMetadata("", OnSearchTextChanged_));

        public UserGroupSelector(IEnumerable<UserGroup> usersGroups)
        {
            UsersGroups = new List<UserGroup>(usersGroups);
            SelectedUsersGroups = new List<UserGroup>();

            FilteredUsersGroups = CollectionViewSource.GetDefaultView(UsersGroups);
            FilteredUsersGroups.Filter = UsersGroupsSearchFilter_;
            FilteredUsersGroups.SortDescriptions.Add(new System.ComponentModel.SortDescription("UserName",
                System.ComponentModel.ListSortDirection.Ascending));
            // Splits the view into one group per IsGroup value, with entries inside each group
            // sorted by UserName.
            FilteredUsersGroups.GroupDescriptions.Add(new PropertyGroupDescription("IsGroup"));
        }

        /// <summary>
        /// Drops items that are not UserGroup and keeps all of them while the search counts as
        /// empty. Otherwise it keeps entries whose UserName starts with SearchText, ignoring case
        /// under the invariant culture.
        /// </summary>
        private bool UsersGroupsSearchFilter_(object item)
        {
            var d = item as UserGroup;
            if (d == null)
            {
                return false;
            }

            if (IsSearchTextEmpty())
            {
                return true;
            }

            return d.UserName.StartsWith(SearchText, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Static because dependency property callbacks are registered once per type. It finds the
        /// instance through d and ignores any other object.
        /// </summary>
        private static void OnSearchTextChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var selector = d as UserGroupSelector;
            if (selector == null)
            {
                return;
            }

            selector.FilteredUsersGroups.Refresh();
        }

        public bool IsSearchTextEmpty()
        {
            return SearchText.Length == 0 || SearchText == (string) EagleClr.Localization.GetString("SystemTreeInactiveSearchText");
        }

        public IList<UserGroup> UsersGroups
        {
            get => (IList<UserGroup>) GetValue(UsersGroupsProperty);
            set => SetValue(UsersGroupsProperty, value);
        }

        public IList<UserGroup> SelectedUsersGroups
        {
            get => (IList<UserGroup>) GetValue(SelectedUsersGroupsProperty);
            set => SetValue(SelectedUsersGroupsProperty, value);
        }

        public string SearchText
        {
            get => (string) GetValue(SearchTextProperty);
            set => SetValue(SearchTextProperty, value);
        }

        public ICollectionView FilteredUsersGroups { get; set; }
    }
}
