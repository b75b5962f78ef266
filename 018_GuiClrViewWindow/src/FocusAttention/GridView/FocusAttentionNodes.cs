/*
 * Holds the focus-attention diagram's items: group view models built by a nodes factory, each
 * holding camera tiles, with every tile also exposed as one flat GridItems sequence. The
 * constructor builds the items from the catalog's clusters and only then subscribes to the site
 * view manager and to authenticated-cluster changes. Update rebuilds everything between
 * StartedLoading and FinishedLoading. Incoming events and alarms are matched to tiles by device id
 * and applied subject to a priority check, and ending calls clear them by event or alarm id.
 */
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.ViewWindow.FocusAttention.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;

namespace GuiClr.ViewWindow.FocusAttention.GridView
{
    public class FocusAttentionNodes : ObservableGraphSourceBase<NodeViewModelBase, LinkViewModelBase<NodeViewModelBase>>, IFocusAttentionNodes, ISiteViewObserver, IDisposable
    {
        private ISystemCatalog m_systemCatalog;
        private ISiteViewManager m_siteViewManager;
        private readonly IFocusAttentionNodesFactory m_nodesFactory;

        /// <summary>
        /// Builds its own FocusAttentionNodesFactory from the given services and chains to the
        /// factory-taking constructor.
        /// </summary>
        public FocusAttentionNodes(ISystemCatalog systemCatalog, ISiteViewManager siteViewManager, IPermissionsManager permissionManager, IFocusAttentionImagePanelFactory imagePanelFactory, IFocusAttentionEventObserver observer, IFocusAttentionFilter filter)
            : this(systemCatalog, siteViewManager, 
                   new FocusAttentionNodesFactory(systemCatalog, siteViewManager, permissionManager, observer, imagePanelFactory, filter))
        {
        }

        /// <summary>
        /// A null catalog or site view manager falls back to the GuiManager singleton's instance.
        /// Because items load before events are attached, the first load raises neither
        /// StartedLoading nor FinishedLoading.
        /// </summary>
        public FocusAttentionNodes(ISystemCatalog systemCatalog, ISiteViewManager siteViewManager, IFocusAttentionNodesFactory factory) 
        {
            m_systemCatalog = systemCatalog ?? GuiManager.Instance.SystemCatalog;
            m_siteViewManager = siteViewManager ?? GuiManager.Instance.SiteViewManager;
            m_nodesFactory = factory;

            LoadItemsFromFactory_(m_systemCatalog.Clusters);
            AttachEvents_();
        }
        /// <summary>
        /// A deferred query over the groups' tile lists, so each enumeration reflects the groups
        /// present at that moment; it is reassigned on every load and set to null by Dispose.
        /// </summary>
        public IEnumerable<FocusAttentionNodeViewModel> GridItems { get; private set; }
        public event VoidHandler StartedLoading;
        public event VoidHandler FinishedLoading;
        /// <summary>
        /// Detaching and unsubscribing come first so no cluster change is handled during teardown.
        /// Groups and then any tiles held directly are removed and disposed, each loop working from
        /// a snapshot list because removal changes InternalItems.
        /// </summary>
        public new void Dispose()
        {
            m_siteViewManager?.Detach(this);

            if (m_systemCatalog != null)
            {
                m_systemCatalog.AuthenticatedClustersChanged -= OnAuthenticatedClustersChanged_;
            }

            m_siteViewManager = null;
            m_systemCatalog = null;
            m_nodesFactory.Dispose();

            var focusAttentionGroups = InternalItems.OfType<FocusAttentionGroupViewModel>().ToList();
            foreach(var focusAttentionGroup in focusAttentionGroups)
            {
                InternalItems.Remove(focusAttentionGroup);
                focusAttentionGroup.Dispose();
            }

            var focusAttentionNodes = InternalItems.OfType<FocusAttentionNodeViewModel>().ToList();
            foreach (var focusAttentionNode in focusAttentionNodes)
            {
                InternalItems.Remove(focusAttentionNode);
                focusAttentionNode.Dispose();
            }

            GridItems = null;

            base.Dispose();
        }

        private void AttachEvents_()
        {
            m_siteViewManager.Attach(this);
            m_systemCatalog.AuthenticatedClustersChanged += OnAuthenticatedClustersChanged_;
        }

        private void LoadItemsFromFactory_(IEnumerable<ClusterInfo> clusters)
        {
            var nodes = m_nodesFactory.CreateNodes(clusters);

            // A reload replaces every item. Groups from the previous load are disposed, with their
            // tiles, once they have been removed; the group's own Dispose is called, since the
            // base Dispose reached through IDisposable skips that cleanup.
            var previousGroups = InternalItems.OfType<FocusAttentionGroupViewModel>().ToList();
            InternalItems.Clear();
            foreach (var previousGroup in previousGroups)
            {
                previousGroup.Dispose();
            }
            foreach(var node in nodes)
            {
                AddNode(node);
            }

            GridItems = Items.OfType<FocusAttentionGroupViewModel>().SelectMany(item => { return item.InternalItems; });
        }

        /// <summary>
        /// Only removals are acted on: tiles whose device belongs to a removed cluster are removed
        /// and disposed, then every group left without tiles, and finally Update rebuilds all items
        /// from the current clusters. A change that only adds clusters leaves the items unchanged.
        /// </summary>
        private void OnAuthenticatedClustersChanged_(IEnumerable<ClusterInfo> pAddedClusters, IEnumerable<ClusterGid> pRemovedClusters)
        {
            if (pRemovedClusters.Any())
            {
                // ToList takes a snapshot because RemoveItem changes the collections that
                // GridItems reads from.
                foreach (var item in GridItems.Where(item => pRemovedClusters.Contains(item.DeviceId.ToClusterGid)).ToList())
                {
                    RemoveItem(item);
                    item.Dispose();
                }
                foreach (var item in Items.OfType<FocusAttentionGroupViewModel>().Where(item => { return !item.InternalItems.Any(); }).ToList())
                {
                    RemoveItem(item);
                    item.Dispose();
                }
                
                Update();
            }
        }

        /// <summary>
        /// A tile keeps its current event when that event's Priority is lower than the new one's;
        /// otherwise the new event is added and the tile marked active. Current 1 and new 3 leaves
        /// the tile as it is; current 3 and new 1, equal priorities, or a tile with no event accept
        /// it. A null tile is ignored.
        /// </summary>
        private void AddEventToNode_(FocusAttentionNodeViewModel node, IFocusAttentionEvent eventDetail)
        {
            if (node == null)
            {
                return;
            }

            var nodePriority = node.EventDetails?.Priority;
            var eventPriority = eventDetail?.Priority;

            if (nodePriority < eventPriority &&
                nodePriority != null &&
                eventPriority != null)
            {
                return;
            }

            node.IsActive = true;
            node.AddEventToNode(eventDetail);
        }

        /// <summary>
        /// Does nothing; rebuilding runs through Update.
        /// </summary>
        public void Attach()
        {

        }

        public void Update()
        {
            StartedLoading?.Invoke();
            LoadItemsFromFactory_(m_systemCatalog.Clusters);
            FinishedLoading?.Invoke();
        }

        /// <summary>
        /// Applies the event to the first tile with the same device id and returns that tile, or
        /// null when none matches; the tile is returned even when the priority check kept its
        /// current event.
        /// </summary>
        public FocusAttentionNodeViewModel AddEvent(IFocusAttentionEvent focusEvent)
        {
            var item = GridItems.FirstOrDefault(item => item?.DeviceId == focusEvent?.DeviceId);

            AddEventToNode_(item, focusEvent);

            return item;
        }

        /// <summary>
        /// Face alarms go to the tile of the event's own device; other alarms go to each associated
        /// camera's tile. The list holds every matching tile, including ones whose current event
        /// outranked the alarm, and is empty when nothing matches.
        /// </summary>
        public IList<FocusAttentionNodeViewModel> AddAlarm(AlarmEvent focusEvent)
        {
            if (focusEvent is FaceAlarmEvent faceEvent)
            {
                var node = AddEvent(faceEvent);
                if(node != null)
                {
                    return new List<FocusAttentionNodeViewModel>()
                    {
                        node
                    };
                }
                return new List<FocusAttentionNodeViewModel>();
            }

            var nodes = new List<FocusAttentionNodeViewModel>(focusEvent.AlarmInfo.AssociatedCameras.Count());
            foreach (var camera in focusEvent.AlarmInfo.AssociatedCameras)
            {
                var item = GridItems.FirstOrDefault(item => item?.DeviceId == camera);

                AddEventToNode_(item, focusEvent);

                if (item != null)
                {
                    nodes.Add(item);
                }
            }
            return nodes;
        }

        /// <summary>
        /// Alarm events are ended by their AlarmInfo id across all tiles; other events end only the
        /// first tile whose device id and current event id both match.
        /// </summary>
        public void EndEvent(IFocusAttentionEvent focusEvent)
        {
            if (focusEvent is AlarmEvent alarm)
            {
                EndAlarm(alarm.AlarmInfo);
                return;
            }

            var item = GridItems.Where(item => item?.EventDetails != null)
                                .Where(item => item?.EventDetails?.Id != null)
                                .FirstOrDefault(item => item.DeviceId == focusEvent.DeviceId && item.EventDetails.Id.Equals(focusEvent.Id));

            item?.EndEvent();
        }

        /// <summary>
        /// Ends every tile whose current event is an AlarmEvent with the same AlarmInfo id; a null
        /// alarm or id does nothing.
        /// </summary>
        public void EndAlarm(IAlarmInfo alarm)
        {
            if (alarm?.Id == null)
            {
                return;
            }

            var items = GridItems.Where(item => item?.EventDetails?.Id != null)
                                 .Where(item => item?.EventDetails as AlarmEvent is AlarmEvent focusAlarm && (focusAlarm.AlarmInfo.Id == alarm.Id));

            foreach (var item in items)
            {
                item.EndEvent();
            }
        }

        /// <summary>
        /// Appends straight to InternalItems with no further processing here.
        /// </summary>
        public override void AddNode(NodeViewModelBase node)
        {
            InternalItems.Add(node);
        }
    }
}
