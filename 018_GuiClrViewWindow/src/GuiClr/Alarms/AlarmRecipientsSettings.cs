/*
 * Keeps the full list of alarm recipients plus a filtered, sorted and grouped view showing only
 * the selected ones, for binding. Update rebuilds the list from a user manager, adding users first
 * and then groups. Selection changes through SelectAll, SetSelectedUsersGroups, a user-picker
 * dialog command and a remove command, which refresh the view after changing it.
 * GetSelectedUsersGroups turns the selected recipients back into AlarmUser entries with their
 * delays. Only the two commands raise UsersChanged.
 */
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.UserMgmt;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace GuiClr.Alarms
{
    public class AlarmRecipientsSettings : DependencyObject
    {
        /// <summary>
        /// Raised after the add or remove command changes the selection; Update, SelectAll and
        /// SetSelectedUsersGroups do not raise it.
        /// </summary>
        public event VoidHandler UsersChanged;

        public static readonly DependencyProperty AllRecipientsProperty = DependencyProperty.Register("AllRecipients",
                                                                        typeof(ObservableCollection<AlarmRecipient>),
                                                                        typeof(AlarmRecipientsSettings),
                                                                        new UIPropertyMetadata(null));

        /// <summary>
        /// Default view over the collection created in the constructor. Its filter reads
        /// IsSelected, and changing that property does not re-run the filter, so every selection
        /// change must be followed by Refresh or the view shows stale entries.
        /// </summary>
        private readonly ICollectionView m_selectedRecipients;

        public AlarmRecipientsSettings()
        {
            AllRecipients = new ObservableCollection<AlarmRecipient>();

            // GetDefaultView returns the shared default view, so any other binding to this
            // collection sees the same filter, sort and grouping.
            m_selectedRecipients = CollectionViewSource.GetDefaultView(AllRecipients);
            m_selectedRecipients.Filter = SelectedRecipientsFilter_;
            // Sorting and grouping use property names as strings; renaming UserName or IsGroup on
            // AlarmRecipient would stop them matching.
            m_selectedRecipients.SortDescriptions.Add(new SortDescription("UserName", ListSortDirection.Ascending));
            m_selectedRecipients.GroupDescriptions.Add(new PropertyGroupDescription("IsGroup"));
        }

        /// <summary>
        /// Gets or sets the list of all possible alarm recipients.
        /// </summary>
        public ObservableCollection<AlarmRecipient> AllRecipients
        {
            get { return (ObservableCollection<AlarmRecipient>)GetValue(AllRecipientsProperty); }
            set { SetValue(AllRecipientsProperty, value); }
        }

        /// <summary>
        /// Create an icommand for adding user recipients.
        /// </summary>
        public ICommand AddRecipientsCommand
        {
            get
            {
                // A new Command is built on every read of the property, so two reads give two
                // different instances.
                return new Command(OnSelectUsers_);
            }
        }
        /// <summary>
        /// Create an icommand for removing user recipients.
        /// </summary>
        public ICommand RemoveRecipientsCommand
        {
            get
            {
                // This handler takes the command parameter, which is expected to be the list of
                // items chosen for removal.
                return new Command(null, OnDeselectUsers_);
            }
        }

        public void SelectAll()
        {
            // Marks every recipient selected without touching its delay, then refreshes so the
            // view shows them all; UsersChanged is not raised.
            foreach (AlarmRecipient r in AllRecipients)
            {
                r.IsSelected = true;
            }

            m_selectedRecipients.Refresh();
        }

        public IList<AlarmUser> GetSelectedUsersGroups()
        {
            // Each selected recipient becomes an AlarmUser with its Gid and current delay, in
            // AllRecipients order (users before groups after Update); the list is empty when
            // nothing is selected.
            return AllRecipients.Where(r => r.IsSelected).Select(r => new AlarmUser(r.Gid, r.TimeDelay)).ToList();
        }

        /// <summary>
        /// Only adds selections: recipients absent from usersGroups keep their current state, and
        /// entries whose Id matches no recipient are ignored. A match by Gid receives that entry's
        /// Timeout, and with duplicate ids the first entry wins.
        /// </summary>
        public void SetSelectedUsersGroups(IList<AlarmUser> usersGroups)
        {
            // select the specified users
            foreach (AlarmRecipient recipient in AllRecipients)
            {
                if (usersGroups.Any(u => u.Id.Equals(recipient.Gid)))
                {
                    AlarmUser user = usersGroups.FirstOrDefault(u => u.Id.Equals(recipient.Gid));

                    if (user != null)
                    {
                        recipient.IsSelected = true;
                        // The stored delay keeps only the Hours and Minutes parts of Timeout,
                        // since the TimeDelay setter drops days and seconds.
                        recipient.TimeDelay = user.Timeout;
                    }
                }
            }

            m_selectedRecipients.Refresh();
        }

        /// <summary>
        /// Discards all recipients together with their selections, then adds one recipient per user
        /// followed by one per group, each carrying the given edit flag. Previous selections are
        /// lost, so SetSelectedUsersGroups has to run after Update to restore them.
        /// </summary>
        public void Update(UserManager manager, bool canEditAlarmWaitTimes)
        {
            AllRecipients.Clear();
            IEnumerable<User> users = manager.Users;
            IEnumerable<Group> groups = manager.Groups;

            // Add all users.
            foreach (var user in users)
            {
                AllRecipients.Add(new AlarmRecipient(user.DisplayName, user.FirstName, user.LastName)
                {
                    Gid = user.Id,
                    CanEditTimeDelay = canEditAlarmWaitTimes
                });
            }

            // Add all groups.
            foreach (var group in groups)
            {
                AllRecipients.Add(new AlarmRecipient(group.DisplayName)
                {
                    Gid = group.Id,
                    IsGroup = true,
                    CanEditTimeDelay = canEditAlarmWaitTimes
                });
            }

            m_selectedRecipients.Refresh();
        }

        /// <summary>
        /// Offers only the recipients not yet selected in a modal UserGroupSelector. On
        /// confirmation each chosen entry is matched back to a recipient by Gid and selected,
        /// keeping any delay it had. Cancelling changes nothing and raises no event.
        /// </summary>
        private void OnSelectUsers_()
        {
            List<UserGroup> unselectedUsers = new List<UserGroup>();

            // Gather all unselected recipients.
            foreach (AlarmRecipient user in AllRecipients.Where(r => !r.IsSelected))
            {
                UserGroup u = new UserGroup(user.UserName, user.FirstName, user.LastName)
                {
                    Gid = user.Gid,
                    IsGroup = user.IsGroup
                };

                unselectedUsers.Add(u);
            }

            // Show the dialog.
            UserGroupSelector dialog = new UserGroupSelector(unselectedUsers);

            if (DialogManager.ShowModal(dialog))
            {
                // Select the users that have been chosen.
                foreach (UserGroup user in dialog.SelectedUsersGroups)
                {
                    AlarmRecipient recipient = AllRecipients.FirstOrDefault(r => r.Gid == user.Gid);

                    // Chosen entries without a matching Gid are skipped.
                    if (recipient != null) recipient.IsSelected = true;
                }

                m_selectedRecipients.Refresh();
                OnUserListChanged_();
            }
        }

        /// <summary>
        /// A parameter that is not an IList&lt;object&gt; is ignored, and so are items that are not
        /// AlarmRecipient. Each item must match some recipient by UserName and some recipient by
        /// Gid (not necessarily the same one). The recipient found by Gid is then deselected, which
        /// also zeroes its delay.
        /// </summary>
        private void OnDeselectUsers_(object userList)
        {
            // Remove the selected users.
            IList<object> selectedUsers = userList as IList<object>;
            if (selectedUsers == null) return;

            foreach (object item in selectedUsers)
            {
                AlarmRecipient ar = item as AlarmRecipient;
                if (ar == null) continue;

                if (AllRecipients.Any(u => u.UserName.Equals(ar.UserName)))
                {
                    AlarmRecipient user = AllRecipients.FirstOrDefault(u => u.Gid.Equals(ar.Gid));

                    if (user != null)
                    {
                        user.IsSelected = false;
                    }
                }
            }

            m_selectedRecipients.Refresh();

            OnUserListChanged_();
        }

        /// <summary>
        /// The filter for the selected users list. Filters all selected users from all recipients.
        /// </summary>
        /// <param name="item">The AlarmRecipient to filter.</param>
        /// <returns>True if the recipient is selected. Otherwise false.</returns>
        private bool SelectedRecipientsFilter_(object item)
        {
            AlarmRecipient recipient = item as AlarmRecipient;
            return recipient != null && recipient.IsSelected;
        }

        /// <summary>
        /// Raise the UsersChanged event.
        /// </summary>
        private void OnUserListChanged_()
        {
            if (UsersChanged != null) UsersChanged();
        }
    }
}
