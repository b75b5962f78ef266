/*
 * Turns the catalog's clusters into positioned diagram items: one group view model per site path,
 * or per part of a split path, each holding camera tiles laid out in a staggered grid. CreateNodes
 * keeps the clusters the user may view live and on maps, walks each logical site view to map every
 * eligible camera to its backslash-joined path, groups cameras by path and passes the groupings to
 * CreateEntities_. Layout moves shared running coordinates tile by tile inside a group;
 * CalculateNextGroupPosition_ then puts the next group beside the last one, or on a new row when
 * its estimated width would pass the active window's width less 350.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;
using System.Windows;
using GuiClr.Containers;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow.FocusAttention.GridView
{
    public class FocusAttentionNodesFactory : IFocusAttentionNodesFactory, IDisposable
    {
        private readonly Logger m_logger = new Logger("ViewWindow.FocusAttention.GridView.FocusAttentionNodesFactory");
        private IFocusAttentionEventObserver m_observer;
        private IFocusAttentionImagePanelFactory m_imagePanelFactory;
        private ISystemCatalog m_systemCatalog;
        private ISiteViewManager m_siteViewManager;
        private IFocusAttentionFilter m_filter;
        private IPermissionsManager m_permissionManager;
        public FocusAttentionNodesFactory(ISystemCatalog systemCatalog, ISiteViewManager siteViewManager, IPermissionsManager permissionManager, IFocusAttentionEventObserver observer, IFocusAttentionImagePanelFactory imagePanelFactory, IFocusAttentionFilter filter)
        {
            m_observer = observer;
            m_imagePanelFactory = imagePanelFactory;
            m_systemCatalog = systemCatalog ?? GuiManager.Instance.SystemCatalog;
            m_permissionManager = permissionManager ?? GuiManager.Instance.PermissionsManager;
            m_siteViewManager = siteViewManager ?? GuiManager.Instance.SiteViewManager;
            m_filter = filter;
        }

        /// <summary>
        /// Clusters must be authenticated, available and grant both CameraViewLive and MapView;
        /// they are visited in name order, and ones without a logical site view are skipped.
        /// Cameras are filed under the cluster's ParentName, or its Name when ParentName is empty.
        /// </summary>
        public List<NodeViewModelBase> CreateNodes(IEnumerable<ClusterInfo> clusters)
        {
            // Keyed by entity, so a camera reached through several paths keeps the path written
            // last.
            var nodes = new Dictionary<IEntityInfo, string>();
            var readableClusters = clusters.Where(cluster => cluster.IsAuthenticated &&
                                                  cluster.IsAvailable &&
                                                  m_permissionManager.IsAllowed(Privilege.CameraViewLive, cluster.Id) &&
                                                  m_permissionManager.IsAllowed(Privilege.MapView, cluster.Id))
                                           .OrderBy(item => item.Name);

            foreach (var cluster in readableClusters)
            {
                var siteView = m_siteViewManager.GetLogicalSiteView(cluster.Id);

                if (siteView == null)
                {
                    continue;
                }

                var parentItem = string.IsNullOrEmpty(cluster.ParentName) ? cluster.Name : cluster.ParentName;

                LoadItemsFromSite_(ref nodes, parentItem, siteView, m_systemCatalog);

            }

            // Each distinct path becomes one grouping whose key is the group label.
            IEnumerable<IGrouping<string, IEntityInfo>> groupItems =
                nodes.GroupBy(item => item.Value, item => item.Key);

            return CreateEntities_(groupItems, m_systemCatalog);
        }

        /// <summary>
        /// A named group appends a backslash and its name to the path (an unnamed group keeps the
        /// path) before visiting its children. A leaf is recorded only when its id is a DeviceGid
        /// resolving to a camera that is enabled or has recorded data; a camera in group Floor1 of
        /// site A is filed under A\Floor1.
        /// </summary>
        private void LoadItemsFromSite_(ref Dictionary<IEntityInfo, string> existingDictionary,
            string siteName,
            IHierarchicalObject element,
            ISystemCatalog systemCatalog)
        {
            if (element is SiteObjectGroup group)
            {
                var siteNameWithGroup = string.IsNullOrEmpty(group.Name) ? siteName : $"{siteName}\\{group.Name}";

                foreach (var item in group.Children)
                {
                    LoadItemsFromSite_(ref existingDictionary, siteNameWithGroup, item, systemCatalog);
                }
            }
            else if (element is SiteObject siteObject)
            {
                if (siteObject.Id is DeviceGid deviceId)
                {
                    var entity = systemCatalog.GetEntity(deviceId);

                    if (entity is IEntityInfoCamera camera)
                    {
                        if (entity.IsEnabled || camera.HasRecordedData)
                        {
                            existingDictionary[entity] = siteName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each tile step moves 32.15 right (three quarters of nodeWidth, rounded, plus 2) and
        /// alternately 18.1 down or up (half nodeHeight plus 1.5). The position variables are
        /// shared across groups: tiles start at each group's origin, and the largest X and Y
        /// reached feed the group width and the next group's placement.
        /// </summary>
        private List<NodeViewModelBase> CreateEntities_(IEnumerable<IGrouping<string, IEntityInfo>> groupItems, ISystemCatalog systemCatalog)
        {
            var nodeHeight = 33.2;
            var nodeWidth = 40.2;
            var nodeMultiplierX = Math.Round(nodeWidth / 4 * 3, 2) + 2;
            var nodeMultiplierY = Math.Round(nodeHeight / 2, 2) + 1.5;
            var overviewWindowWidth = GuiManager.Instance.ActiveWindow.GetActualWindowWidth() - 350;
            var groupCount = groupItems.Sum(item => item.Count());
            var renderedNodes = new List<NodeViewModelBase>();
            var itemBorderSize = 10d;
            var groupBorderSize = 10d;

            var nextXPosition = itemBorderSize;
            var nextYPosition = groupBorderSize;
            var nextXPositionGroup = itemBorderSize;
            var nextYPositionGroup = groupBorderSize;
            var largestXPositionGroup = itemBorderSize;
            var largestYPositionGroup = groupBorderSize;
            var groupsCreated = 0;
            foreach (var entities in groupItems)
            {
                groupsCreated++;
                int nodeYPositionUpDown = 1;
                // Each part from SplitGroup becomes its own group view model; the up/down
                // direction resets per grouping, not per part.
                var splittedGroups = entities.SplitGroup();

                var groupSplit = 0;
                foreach (var splittedGroup in splittedGroups)
                {
                    groupSplit++;

                    var maxCapacityPerColumn = GetCountItemsPerColumn_(splittedGroup.Count());
                    var nextGroupColumnCount = 0;
                    // Tile budget of the part laid out next, used to judge whether that part fits
                    // beside this one.
                    nextGroupColumnCount = NextGroupColumnCount_(
                                               groupItems,
                                                groupsCreated,
                                                splittedGroups,
                                                groupSplit,
                                                nextGroupColumnCount);

                    var capacityCounter = 1;
                    var suffix = splittedGroups.Count() > 1 ? (string)(Localization.GetString("FocusAttentionGroupSplit") % groupSplit % splittedGroups.Count()) : "";

                    //Single group viewmodel contains all nodes
                    var nodesGroup = new FocusAttentionGroupViewModel(entities.Key + suffix);
                    nodesGroup.Position = new Point(nextXPositionGroup, nextYPositionGroup);

                    foreach (var entity in splittedGroup)
                    {
                        // Filtered-out cameras advance neither the position nor the counter, so
                        // they leave no gap.
                        if (SkipNode_(entity))
                        {
                            continue;
                        }
                        var isEntityPresent = systemCatalog.IsEntityPresent(entity.Id);
                        // A tile is offline when its entity is disabled or its root reports
                        // offline.
                        var node = new FocusAttentionNodeViewModel(entity.Id, systemCatalog, nodesGroup.Details, m_imagePanelFactory)
                        {
                            DeviceId = entity.Id,
                            Position = new Point(nextXPosition, nextYPosition),
                            IsOffline = !entity.IsEnabled || IsCameraOffline_(entity, systemCatalog)
                        };
                        node.Subscribe(m_observer);
                        nodesGroup.AddItem(node);

                        // A row holds budget plus one tiles: steps happen while the counter is at
                        // most the budget, and the tile placed past it wraps. With 8 tiles the
                        // budget is 4: tiles 1 to 5 sit at x 10, 42.15, 74.3, 106.45, 138.6 and y
                        // 10, 28.1, 10, 28.1, 10, then tile 6 starts at x 10, y 46.2 after the
                        // 36.2 drop.
                        if (capacityCounter <= maxCapacityPerColumn)
                        {
                            nextXPosition = Math.Round(nextXPosition + nodeMultiplierX, 2);
                            nextYPosition = Math.Round(nextYPosition + nodeYPositionUpDown * nodeMultiplierY, 2);
                            nodeYPositionUpDown *= -1;
                            capacityCounter++;
                            
                            if(largestXPositionGroup < nextXPosition)
                            {
                                largestXPositionGroup = nextXPosition;
                            }
                        }
                        else
                        {
                            capacityCounter = 1;
                            nextXPosition = nextXPositionGroup;
                            nextYPosition = Math.Round(nextYPosition + nodeHeight + 3, 2);
                            if(largestYPositionGroup < nextYPosition)
                            {
                                largestYPositionGroup = nextYPosition;
                            }
                        }
                    }
                    /* Create overall group around items if item count greater than 0 */
                    if (nodesGroup.InternalItems.Count() > 0) 
                    {
                        nodesGroup.GroupActualWidth = largestXPositionGroup + nodeWidth - nextXPositionGroup;
                        renderedNodes.Add(nodesGroup);

                        CalculateNextGroupPosition_(
                            overviewWindowWidth, 
                            out nextXPosition, 
                            out nextYPosition, 
                            out nextXPositionGroup, 
                            ref nextYPositionGroup, 
                            ref largestXPositionGroup, 
                            ref largestYPositionGroup, 
                            nextGroupColumnCount);
                    }
                }

            }
            return renderedNodes;
        }
        /// <summary>
        /// True only when ShouldHideDeviceHexagons is set and an excluded DeviceGid matches the
        /// camera by device id string and server UUID string. SingleOrDefault throws when several
        /// excluded ids match; any exception logs a debug message and keeps the tile.
        /// </summary>
        private bool SkipNode_(IEntityInfo item)
        {
            try
            {
                // Needed to handle that the Filter does not work reliably
                return m_filter.ShouldHideDeviceHexagons &&
                    (Gid)m_filter.GidsToExclude
                        .OfType<DeviceGid>()
                        .SingleOrDefault(camera => camera.DeviceIdString == item.Id.DeviceIdString &&
                                                   camera.ToServerGid.UuidString() == item.Id.ToServerGid.UuidString()) != null;
            }
            catch
            {
                m_logger.Debug("DeviceGid found multiple times in FoA Filter GidsToExclude");
                return false;
            }
        }

        /// <summary>
        /// Starts a new row of groups when the last group's right edge plus 150 plus (next budget +
        /// 1) * 40.2, the next group's widest row, exceeds the width; the row starts at x 10, 150
        /// below the largest row Y recorded. Otherwise the next group starts 100 right of the last
        /// at the same y: width 1000, largest X 138.6, budget 4 gives 489.6, which fits, so x is
        /// 238.6.
        /// </summary>
        private static void CalculateNextGroupPosition_(
            double overviewWindowWidth,
            out double x,
            out double y,
            out double startingXPositionForGroup,
            ref double startingYPositionForGroup,
            ref double largestXPositionInGroup,
            ref double largestYPositionInRowOfGroups,
            int nextGroupColumnCount)
        {
            /* Next overall group area X larger than overview width: start a new row of groups */
            if (largestXPositionInGroup + 150d + ((nextGroupColumnCount + 1) * 40.2) > overviewWindowWidth)
            {
                x = 10d;
                y = largestYPositionInRowOfGroups + 150d;
                largestYPositionInRowOfGroups = y;
                startingYPositionForGroup = y;
            }
            else
            {
                x = largestXPositionInGroup + 100d;
                y = startingYPositionForGroup;
            }
            largestXPositionInGroup = x;
            startingXPositionForGroup = x;
            startingYPositionForGroup = y;
        }

        /// <summary>
        /// groupIndex and groupCount are 1-based counts of parts and groupings already started, so
        /// ElementAt with them picks the next part, or the next grouping's first part; after the
        /// last part of the last grouping the passed value, 0 at the only call, comes back.
        /// </summary>
        private int NextGroupColumnCount_(
            IEnumerable<IGrouping<string, IEntityInfo>> groupItems,
            int groupCount,
            IEnumerable<IEnumerable<IEntityInfo>> splittedGroups,
            int groupIndex,
            int nextGroupColumnCount)
        {
            if (groupIndex < splittedGroups.Count())
            {
                nextGroupColumnCount = GetCountItemsPerColumn_(splittedGroups.ElementAt(groupIndex).Count());
            }
            else if (groupCount < groupItems.Count())
            {
                nextGroupColumnCount = GetCountItemsPerColumn_(groupItems.ElementAt(groupCount).SplitGroup().ElementAt(0).Count());
            }
            return nextGroupColumnCount;
        }
        private bool IsCameraOffline_(IEntityInfo entityInfo, ISystemCatalog systemCatalog)
        {
            var rootEntityInfo = systemCatalog.GetRoot(entityInfo.Id);
            return DeviceOps.IsRootInfoOffline(rootEntityInfo);
        }

        /// <summary>
        /// Integer division: above 40 tiles a quarter, above 30 a third, otherwise half, and an odd
        /// result is raised to even so a full row's up and down steps cancel and it ends on its
        /// starting y. 45 gives 11, then 12; 3 gives 1, then 2; 1 gives 0, so its tile takes no
        /// step.
        /// </summary>
        private int GetCountItemsPerColumn_(int groupCount)
        {
            var maxCapacityPerColumn = groupCount > 40 ? groupCount / 4 : (groupCount > 30 ? groupCount / 3 : groupCount / 2);

            if (maxCapacityPerColumn % 2 != 0)
            {
                return maxCapacityPerColumn + 1;
            }
            return maxCapacityPerColumn;
        }

        /// <summary>
        /// Drops the references to the catalog, site view manager, image panel factory and
        /// observer; the filter and permissions manager are kept.
        /// </summary>
        public void Dispose()
        {
            m_systemCatalog = null;
            m_siteViewManager = null;
            m_imagePanelFactory = null;
            m_observer = null;
        }
    }
}
