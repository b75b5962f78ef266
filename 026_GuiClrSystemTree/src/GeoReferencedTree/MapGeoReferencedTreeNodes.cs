/*
 * Tree nodes for building and level folders in the geo-referenced tree. The shared base joins a
 * map actions observable on construction and leaves it on disposal. It carries a show-on-map flag
 * set by the mode-preparation methods, is always visible and never draggable, and exposes a
 * show-on-map command that does nothing by default. When shown on map, the building and level
 * subclasses resolve a building gid and a level gid from the site object hierarchy and ask the map
 * facade to show that building at that level.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Commands;
using GuiClr.Containers;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace GuiClr.SystemTree.GeoReferencedTree
{
    public class GeoSiteGroupTreeNode : SiteGroupTreeNode, IMapTreeNode, IMapLocatable
    {
        #region member variables

        // We make it a member here instead of using from the base class
        // so base class doesn't implement IMapTreeNode and IMapLocatable
        // which will also introduce the drag and drop events into it
        IMapActionsObservable m_mapActionsObservable;
        /// <summary>
        /// False until a mode-preparation method or the setter changes it, so a command built
        /// before then is unavailable.
        /// </summary>
        bool m_isShowOnMapEnabled;
        #endregion member variables

        public ClusterGid ClusterId
        {
            get
            {
                // Null when the node has no site object; otherwise the cluster of the site
                // object's gid.
                return m_siteObject?.Id.ToClusterGid;
            }
        }

        public GeoSiteGroupTreeNode(
            IViewState viewState,
            SiteObjectGroup siteGroup,
            IMapActionsObservable mapActionsObservable,
            IGeoNodeTreeFactory nodeFactory)
            : base(viewState, siteGroup, nodeFactory)
        {
            m_mapActionsObservable = mapActionsObservable;
            // The observable must be non-null here, or the constructor throws; Dispose performs
            // the matching Detach.
            m_mapActionsObservable.Attach(this);
        }

        public AwaitableDelegateCommand<object> ShowOnMapCommand
        {
            get
            {
                // A new command is built on each get, and Available copies the flag at that
                // moment, so a command taken earlier does not follow later changes.
                var command = new AwaitableDelegateCommand<object>(this.ShowOnMap_)
                {  
                    Text = Localization.GetString("ShowOnMapFromTree"),
                    Available = IsShowOnMapEnabled
                };

                return command;
            }
        }

        public bool IsShowOnMapEnabled
        {
            get
            {
                return m_isShowOnMapEnabled;
            }
            set
            {
                SetValue_(ref m_isShowOnMapEnabled, value, nameof(IsShowOnMapEnabled));
            }
        }

        public virtual void PrepareForEditMode(ClusterGid clusterId)
        {
            // In edit mode, only nodes of the edited cluster stay enabled and can be shown on map.
            IsTreeNodeEnabled = this.ClusterId == clusterId;
            IsShowOnMapEnabled = this.ClusterId == clusterId;
        }

        public virtual void PrepareForMonitorMode()
        {
            IsTreeNodeEnabled = true;
            IsShowOnMapEnabled = true;
        }

        public virtual void PrepareForCreationMode(ClusterGid clusterGid)
        {
            // Creation mode keeps nodes of the given cluster enabled but turns show-on-map off for
            // every node.
            IsTreeNodeEnabled = this.ClusterId == clusterGid;
            IsShowOnMapEnabled = false;
        }

        // We use object type here because this commands we need are using Location as parameter type
        // and therefore I cannot use object type here without using the type cast
        // this is ok though because we know which object due to this method
        // will be shown on map
        protected virtual Task ShowOnMap_(object data)
        {
            // We will override this method in subclasses when we have
            // functionality for them
            return Task.CompletedTask;
        }

        #region "protected" member functions

        protected override void UpdateVisibility_()
        {
            IsVisible = true;
        }

        #endregion "protected" member functions

        #region public member functions

        public override bool IsDraggable
        {
            get
            {
                return false;
            }
        }

        public override void Dispose()
        {           
            // The node leaves the observable before any teardown. A second Dispose skips the
            // detach through the null check.
            m_mapActionsObservable?.Detach(this);
            m_mapActionsObservable = null;

            base.Dispose();

            // Children are disposed after the base disposal and then cleared, followed by a
            // property-changed notice for Children.
            foreach (var node in this.Children.OfType<TreeNode>())
            {
                node.Dispose();
            }

            this.Children.Clear();
            this.RaisePropertyChanged_(nameof(Children));
        }
        #endregion public member functions
        
    }

    public class GeoBuildingTreeNode : GeoSiteGroupTreeNode
    {
        public GeoBuildingTreeNode(
            IViewState viewState,
            SiteObjectGroup siteGroup,
            IMapActionsObservable mapActionsObservable,
            IGeoNodeTreeFactory nodeFactory) :
            base(viewState, siteGroup, mapActionsObservable, nodeFactory)
        {
        }

        protected override void LoadNodeType_()
        {
            // Without a site object, the base decides the node type.
            if (m_siteObject is null)
            {
                base.LoadNodeType_();
                return;
            }

            NodeType = NodeType.MapBuilding;
        }

        protected override async Task ShowOnMap_(object data)
        {
            // The level shown is the first child group; for buildings from the geo site view
            // factory, that is the lowest-ordinal level. A building with no levels, or with ids of
            // other types, shows nothing.
            if (this.SiteObjectGroup.Id is MapBuildingGid buildingId &&
                this.SiteObjectGroup.Children.FirstOrDefault() is SiteObjectGroup levelObject &&
                levelObject.Id is MapLevelGid levelId)
            {
                await GuiManager.Instance.MapFacade.ShowBuildingOnMap(buildingId, levelId);
            }
        }
    }

    public class GeoLevelTreeNode : GeoSiteGroupTreeNode
    {
        public GeoLevelTreeNode(
            IViewState viewState,
            SiteObjectGroup siteGroup,
            IMapActionsObservable mapActionsObservable,
            IGeoNodeTreeFactory nodeFactory) :
            base(viewState, siteGroup, mapActionsObservable, nodeFactory)
        {
        }

        protected override void LoadNodeType_()
        {
            if (m_siteObject is null)
            {
                base.LoadNodeType_();
                return;
            }

            NodeType = NodeType.MapLevel;
        }

        protected override async Task ShowOnMap_(object data)
        {
            // The building comes from the parent group, so a level with no parent, or whose parent
            // id is not a building gid, shows nothing.
            if (
                this.SiteObjectGroup.Parent is SiteObjectGroup parentObject &&
                parentObject.Id is MapBuildingGid buildingId &&
                this.SiteObjectGroup.Id is MapLevelGid levelId
            )
            {
                await GuiManager.Instance.MapFacade.ShowBuildingOnMap(buildingId, levelId);
            }
        }
    }
}
