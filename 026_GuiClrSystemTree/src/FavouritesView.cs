/*
 * System view that lists the favourite site objects as tree nodes. Its view state is forced to
 * show all entity types and device states. The first nodes come from the current favourites list,
 * and later changes are applied as removals by Gid followed by additions. Objects the factory
 * cannot turn into nodes are left out.
 */
using GuiClr.App;
using GuiClr.Containers;
using System.Collections.Generic;

namespace GuiClr.SystemTree
{
    // system tree view of the favourite site objects
    internal class FavouritesView : SystemView
    {
        /// <summary>
        /// A single factory creates every node this view builds.
        /// </summary>
        public NodeTreeFactory NodeTreeFactory { get; } = new NodeTreeFactory();

        public FavouritesView(IViewState state)
            : base(SetInitialState_(state))
        {
            // hook favourites notifications
            GuiManager.Instance.FavouritesVC.FavouritesListChanged += OnFavouritesListChanged_;
            CreateChildNodes_();
        }

        // certain view types require specific things
        private static IViewState SetInitialState_(IViewState state)
        {
            // A null state is replaced by a new ViewState, while a given state is changed in
            // place, so the caller's object also ends up showing everything.
            var ret = state ?? new ViewState();
            ret.EntitiesToShow = EntityTypes.all;
            ret.StatesToShow = DeviceStates.all;
            return ret;
        }

        private void OnFavouritesListChanged_(IEnumerable<SiteObject> addedSiteObjects, IEnumerable<Gid> removedSiteObjects)
        {
            // remove the removed favourites, then add the added ones
            if (removedSiteObjects != null)
            {
                foreach (var gid in removedSiteObjects)
                {
                    // Removals run before additions, so an object that appears in both lists ends
                    // up present.
                    RemoveNode_(gid);
                }
            }
            if (addedSiteObjects != null)
            {
                foreach (SiteObject siteObject in addedSiteObjects)
                {
                    TreeNode node = NodeTreeFactory.CreateSiteNodeFromSiteObject(siteObject, State);
                    if (node != null) // handle unsupported node types (webpages)
                        AddNode_(node);
                }
            }
        }
        // create a node for each favourite
        protected override void CreateChildNodes_()
        {
            // Favourites the factory returns null for get no node.
            foreach (SiteObject siteObject in GuiManager.Instance.FavouritesVC.Favourites)
            {
                TreeNode favouriteNode = NodeTreeFactory.CreateSiteNodeFromSiteObject(siteObject, State);
                if (favouriteNode != null)
                    AddNode_(favouriteNode);
            }
        }
    }
}
