/*
 * View model for searching recorded-video access events. The user picks sources and a time range;
 * Search_ turns them into filters on an EventAuditVC and starts a query. Results appear through a
 * virtualized collection that pages through an EventVideoAccessItemProvider. The panel holds a
 * reference count on its EventAuditVC and listens to its querying and count changes to drive
 * IsSearching, HasEvents and EventCount. Acting as the observer of fetched events, it recomputes
 * in Update whether any event is checked, and AddCommand queues the checked events for export.
 */
namespace GuiClr.Audit
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using GuiClr.App;
    using EagleCs;
    using GuiClr.Collections;
    using GuiClr.App.Enums;
    using static GuiClr.Behaviours.ListViewSortingBehaviours;
    using GuiClr.Controls;
    using GuiClr;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;

    public class EventVideoViewerPanel : ProxyBase, IObserver
    {
        /// <summary>
        /// Events are requested from the provider 20 at a time, and the timeout constant is passed
        /// alongside the page size to the virtualized collection.
        /// </summary>
        private static readonly int k_pageSize = 20;
        private static readonly int k_pageTimeoutMs = 100000;
        private bool m_bIsSearching = false;
        private bool m_bHasEvents = false;
        private bool m_canExport;
        private VirtualizedCollection<VideoAccessEvent> m_events;
        private EventVideoAccessItemProvider m_provider;
        /// <summary>
        /// The default range covers the 30 minutes before the panel was constructed and is never
        /// refreshed afterwards.
        /// </summary>
        private TimeRange m_timeRange = new TimeRange(DateTime.Now.AddMinutes(-30), DateTime.Now);
        private ObservableCollection<Gid> m_selectedSources = new ObservableCollection<Gid>();
        private EventAuditVC m_eventVC = new EventAuditVC();
        private IGuiManagerBase m_guiManager;

        public EventVideoViewerPanel(IGuiManagerBase guiManager)
        {
            // The reference taken here is released in Dispose, just before the EventAuditVC is
            // disposed.
            m_eventVC.IncreaseRefCount();
            m_eventVC.QueryingChanged += OnQueryingChanged_;
            m_eventVC.EventCountChanged += OnEventCountChanged_;

            // The panel passes itself as the observer that gets attached to every event the
            // provider fetches.
            m_provider = new EventVideoAccessItemProvider(m_eventVC,this);
            m_provider.ItemsChanged += OnEventItemProviderItemsChanged_;
            m_events = new VirtualizedCollection<VideoAccessEvent>(m_provider, k_pageSize, k_pageTimeoutMs);

            m_selectedSources.CollectionChanged += OnSelectedSourcesChanged_;

            // With no manager given, the shared GuiManager instance supplies the login sessions
            // that Search_ reads.
            m_guiManager = guiManager ?? GuiManager.Instance;
        }

        public void Update()
        {
            // Export becomes possible as soon as any event in the collection is checked; the check
            // walks the whole virtualized collection.
            CanExport = (Events.Any(eventWrapper => eventWrapper.Data.IsChecked));
        }

        public bool IsQuerying
        {
            get
            {
                return m_eventVC.IsQuerying;
            }
        }

        public bool IsSearching
        {
            get { return m_bIsSearching; }
            private set
            {
                SetValue_(ref m_bIsSearching, value, () => IsSearching);
            }
        }

        public bool CanExport
        {
            get { return m_canExport; }
            private set { SetValue_(ref m_canExport, value, () => CanExport); }
        }

        public bool HasEvents
        {
            get
            {
                return m_bHasEvents;
            }
            // Unlike the other setters, this one raises a change notice even when the value is
            // unchanged.
            private set
            {
                m_bHasEvents = value;
                RaisePropertyChanged_("HasEvents");
            }
        }

        public bool HasSources
        {
            get { return m_selectedSources.Count > 0; }
        }

        public TimeRange TimeRange
        {
            get
            {
                return m_timeRange;
            }
            set
            {
                m_timeRange = value;
                RaisePropertyChanged_("TimeRange");
            }
        }

        public uint EventCount
        {
            get { return m_eventVC.EventCount; }
        }

        public VirtualizedCollection<VideoAccessEvent> Events
        {
            get
            {
                return m_events;
            }
        }

        public ObservableCollection<Gid> SelectedSources
        {
            get
            {
                return m_selectedSources;
            }
        }

        /// <summary>
        /// Each read builds a fresh Command around the matching private method.
        /// </summary>
        public Command SearchCommand
        {
            get { return new Command(Search_); }
        }

        public Command CancelCommand
        {
            get { return new Command(Cancel_); }
        }

        public Command SortCommand
        {
            get
            {
                return new Command(null, SortEvents_);
            }
        }

        public Command AddCommand
        {
            get
            {
                return new Command(AddVideoClips_);
            }
        }

        private void OnEventItemProviderItemsChanged_()
        {
            RaisePropertyChanged_(() => Events);
        }

        private void OnEventCountChanged_()
        {
            RaisePropertyChanged_("EventCount");
            // A count change can only turn HasEvents on; only Search_ turns it off.
            if (m_eventVC.EventCount > 0)
            {
                HasEvents = true;
            }
        }

        private void OnQueryingChanged_(bool bIsQuerying)
        {
            RaisePropertyChanged_("IsQuerying");
            // When a query ends, HasEvents is set to true even if the query found no events.
            if (!bIsQuerying)
            {
                IsSearching = false;
                HasEvents = true;
            }
            else
            {
                IsSearching = true;
            }
        }

        private void Search_()
        {
            // Clearing before the filters are set removes the previous search's results ahead of
            // the new query.
            HasEvents = false;
            m_eventVC.Clear();

            // Only show recorded-video access events for now
            m_eventVC.FilteredTypes = new ObservableCollection<EventType> { EventType.UserAccessVideoRecorded };
            if (null != m_selectedSources)
            {
                List<Gid> rootGids = new List<Gid>();
                // A device source contributes both its root device gid and its own gid, so one
                // selected device yields two filter entries. Entries are not de-duplicated.
                foreach (var sourceGid in m_selectedSources)
                {
                    if (sourceGid is DeviceGid)
                    {
                        rootGids.Add((sourceGid as DeviceGid).ToRootDeviceGid);
                    }
                    rootGids.Add(sourceGid);
                }
                m_eventVC.FilteredObjects = rootGids;
            }

            // The SortedSet keeps each cluster once, so a server and a device in the same cluster
            // produce a single entry.
            SortedSet<ClusterGid> clusterGids = new SortedSet<ClusterGid>();
            foreach (var sourceGid in m_selectedSources)
            {
                switch (sourceGid.Type)
                {
                    case GidType.Cluster:
                        clusterGids.Add(sourceGid as ClusterGid);
                        break;
                    case GidType.Server:
                        clusterGids.Add((sourceGid as ServerGid).ToClusterGid);
                        break;
                    case GidType.Device:
                        clusterGids.Add((sourceGid as DeviceGid).ToClusterGid);
                        break;
                    default:
                        break;
                }
            }

            List<UserGid> userGids = new List<UserGid>();
            // One user id is collected for each distinct cluster, taken from that cluster's login
            // session, and the list becomes the query's user filter.
            foreach (var clusterGid in clusterGids)
            {
                var loginSessionInfo = m_guiManager.LoginManager.GetLoginSessionInfo(clusterGid);
                userGids.Add(loginSessionInfo.UserId);
            }
            m_eventVC.FilteredUser = userGids;

            m_eventVC.StartQuery(clusterGids, TimeRange.StartTime, TimeRange.EndTime);
        }

        private void Cancel_()
        {
            m_eventVC.CancelQuery();
        }

        private void SortEvents_(object tuple)
        {
            ListViewSortTuple listViewSortTuple = tuple as ListViewSortTuple;
            if (listViewSortTuple == null)
            {
                return;
            }

            bool bSortAscending = (listViewSortTuple.SortDirection == ListSortDirection.Ascending);

            // Only columns that carry a SortableHeaderTuple are sorted; any other column object is
            // ignored without error.
            SortableHeaderTuple columnTuple = listViewSortTuple.ColumnObject as SortableHeaderTuple;
            if (columnTuple != null)
            {
                // Args is guaranteed to be an EventSortType if sorting is enabled, enforced by XAML
                var sortType = (EventSortType)columnTuple.SortObject;
                m_eventVC.Sort(sortType, bSortAscending);
            }
        }

        private void OnSelectedSourcesChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            // HasSources is computed from the collection count, so every add or remove has to
            // re-announce it.
            RaisePropertyChanged_("HasSources");
        }

        private async void AddVideoClips_()
        {
            var clipInfoList = new List<GuiClr.App.ClipInfo>();
            // Each checked event becomes one clip on its single device, covering that event's own
            // start and end times.
            foreach (var eventWrapper in m_events)
            {
                VideoAccessEvent videoEvent = eventWrapper.Data;
                if (videoEvent.IsChecked)
                {
                    var timeRange = new TimeRange(videoEvent.StartTime, videoEvent.EndTime);
                    clipInfoList.Add(new GuiClr.App.ClipInfo(new List<DeviceGid> { videoEvent.DeviceId }, timeRange));
                }
            }

            // Clips are queued on the export queue of GuiManager.Instance and tagged as coming
            // from event search results. If nothing is checked, an empty list is passed.
            await GuiManager.Instance.ExportManager.ExportQueue.AddAsync(clipInfoList, ExportEntryPoint.EventSearchResult);
        }

        public void Dispose()
        {
            // The provider is detached and disposed first, so it stops listening to the
            // EventAuditVC before that object is disposed below.
            if (m_provider != null)
            {
                m_provider.ItemsChanged -= OnEventItemProviderItemsChanged_;
                m_provider.Dispose();
            }

            if (m_eventVC != null)
            {
                // Any running query is cancelled before the handlers are removed and the reference
                // taken in the constructor is released.
                m_eventVC.CancelQuery();
                m_eventVC.QueryingChanged -= OnQueryingChanged_;
                m_eventVC.EventCountChanged -= OnEventCountChanged_;
                m_eventVC.DecreaseRefCount();
                m_eventVC.Dispose();
            }
            m_selectedSources.CollectionChanged -= OnSelectedSourcesChanged_;
            m_events.Dispose();
        }
    }
}
