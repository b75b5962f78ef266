/*
 * Holds the state behind a device-picking popup: the checked Gids, the entity types, device
 * states, minimum privileges and view type to show, and whether the tree should refresh. The
 * checked Gids sit in an observable collection. Its change event keeps the update command enabled
 * only while at least one Gid is checked. Running the update command raises DevicesUpdated with
 * that collection and then closes the popup passed as the command parameter. Dispose detaches the
 * collection handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using GuiClr.App;
using GuiClr.SystemTree;

namespace GuiClr.Search
{
    public class DeviceSelectionPopup : ProxyBase, IDisposable
    {
        private readonly ObservableCollection<Gid> m_checkedObjects;
        private readonly Command m_updateCommand;
        private readonly EntityTypes m_entityTypes;

        private DeviceStates m_deviceStatesToShow;
        private Privilege m_minimumPrivileges;
        private bool m_shouldRefreshTree;

        public event GidListHandler DevicesUpdated;

        private SystemViewType m_viewType = SystemViewType.Optimized;

        public delegate void GidListHandler(IEnumerable<Gid> gids);


        protected DeviceSelectionPopup(EntityTypes entityTypes, IEnumerable<Gid> checkedObjects)
        {
            m_entityTypes = entityTypes;

            // The incoming sequence is copied into a new collection, so later changes to the
            // caller's sequence are not seen here.
            m_checkedObjects = new ObservableCollection<Gid>(checkedObjects);
            m_checkedObjects.CollectionChanged += OnDevicesCollectionChanged_;

            // The starting enabled state is set here because the change handler only runs on later
            // edits; an empty starting list leaves the command disabled.
            m_updateCommand = new Command(null, OnUpdate_) {Enabled = CheckedObjects.Any()};
        }


        public void Dispose()
        {
            m_checkedObjects.CollectionChanged -= OnDevicesCollectionChanged_;
        }


        public IList<Gid> CheckedObjects
        {
            get { return m_checkedObjects; }
        }


        public Privilege MinimumPrivileges
        {
            get { return m_minimumPrivileges; }
            set { SetValue_(ref m_minimumPrivileges, value, () => MinimumPrivileges); }
        }


        public DeviceStates DeviceStatesToShow
        {
            get { return m_deviceStatesToShow; }
            set { SetValue_(ref m_deviceStatesToShow, value, () => DeviceStatesToShow); }
        }


        public EntityTypes EntitiesToShow
        {
            get { return m_entityTypes; }
        }


        public SystemViewType ViewType
        {
            get { return m_viewType; }
            set { SetValue_(ref m_viewType, value, () => ViewType); }
        }


        public bool ShouldRefreshTree
        {
            get { return m_shouldRefreshTree; }
            set { SetValue_(ref m_shouldRefreshTree, value, () => ShouldRefreshTree); }
        }


        public ICommand CloseCommand
        {
            // A new command is built on each read; it holds no state of its own and closes
            // whatever popup it is given.
            get { return new Command(null, OnClose_); }
        }


        private void OnClose_(object obj)
        {
            // Only a CalloutPopup parameter is acted on; a null or other parameter makes the call
            // do nothing.
            var popup = obj as Controls.CalloutPopup;
            if (popup != null)
            {
                popup.IsOpen = false;
            }
        }


        public ICommand UpdateCommand
        {
            get { return m_updateCommand; }
        }


        private void OnUpdate_(object obj)
        {
            if (DevicesUpdated != null)
            {
                // Subscribers receive the live collection, not a snapshot, so later checks and
                // unchecks show through the list they were given.
                DevicesUpdated(m_checkedObjects);
            }
            // Closing comes after the event, so handlers run while the popup is still open.
            OnClose_(obj);
        }


        private bool CanUpdate_(object obj)
        {
            return CheckedObjects.Any();
        }


        protected virtual void OnDevicesCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Virtual, so an override that skips the base call leaves the update command's enabled
            // state unchanged after edits.
            m_updateCommand.Enabled = CheckedObjects.Any();
        }
    }
}
