/*
 * Computes the difference between two generations of a site object tree. LoadChanges compares the
 * children of two site objects by Id, leaving out the skipped items, and records removed, added
 * and moved children and renamed groups. It then recurses into every group present in both
 * generations. Results accumulate in the public lists across calls and recursion, and AddRange can
 * merge nested results into them. RemoveNotAvailableChildren collects the children the node
 * factory would not create. The skipped-item lists are read by LoadChanges, so they must be filled
 * before it runs.
 */
namespace GuiClr.SystemTree.SiteViewCreation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GuiClr.App;

    /// <summary>
    /// Defines the <see cref="SiteViewChanges" />.
    /// </summary>
    public class SiteViewChanges
    {
        /// <summary>
        /// Defines the siteObjectComparer.
        /// </summary>
        private readonly IEqualityComparer<SiteObject> m_siteObjectComparer;

        /// <summary>
        /// Defines the m_nodeFactory.
        /// </summary>
        private readonly INodeTreeFactory m_nodeFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="SiteViewChanges"/> class.
        /// </summary>
        /// <param name="nodeFactory">The nodeFactory<see cref="INodeTreeFactory"/>.</param>
        /// <param name="siteObjectComparer">The siteObjectComparer<see cref="IEqualityComparer{SiteObject}"/>.</param>
        public SiteViewChanges(INodeTreeFactory nodeFactory, IEqualityComparer<SiteObject> siteObjectComparer = null)
        {
            // The default comparer matches objects by Id, so an object counts as the same across
            // generations when its Id is unchanged, whatever its reference.
            m_siteObjectComparer = siteObjectComparer ?? new SiteObjectComparer();
            m_nodeFactory = nodeFactory;
            UpdatedItems = new List<SiteViewChange>();
            RemovedItems = new List<SiteViewChange>();
            AddedItems = new List<SiteViewChange>();
            MovedItems = new List<SiteViewChange>();
            OriginalSkippedItems = new List<SiteObject>();
            UpdatedSkippedItems = new List<SiteObject>();
        }

        /// <summary>
        /// Gets the RemovedItems.
        /// </summary>
        public List<SiteViewChange> RemovedItems { get; }

        /// <summary>
        /// Gets the AddedItems.
        /// </summary>
        public List<SiteViewChange> AddedItems { get; }

        /// <summary>
        /// Gets the MovedItems.
        /// </summary>
        public List<SiteViewChange> MovedItems { get; }

        /// <summary>
        /// Gets the UpdatedItems.
        /// </summary>
        public List<SiteViewChange> UpdatedItems { get; }
        
        /// <summary>
        /// Gets the OriginalSkippedItems.
        /// </summary>
        public List<SiteObject> OriginalSkippedItems { get; }
        
        /// <summary>
        /// Gets the UpdatedSkippedItems.
        /// </summary>
        public List<SiteObject> UpdatedSkippedItems { get; }

        /// <summary>
        /// The AddRange.
        /// </summary>
        /// <param name="recursiveChanges">The recursiveChanges<see cref="IList{SiteViewChanges}"/>.</param>
        public void AddRange(IList<SiteViewChanges> recursiveChanges)
        {
            // Null or empty input leaves every list unchanged.
            if (recursiveChanges is null || !recursiveChanges.Any())
            {
                return;
            }
                
            // Merges the removed, added and moved entries of each nested result, in list order.
            this.RemovedItems.AddRange(recursiveChanges.SelectMany(item => item.RemovedItems));
            this.AddedItems.AddRange(recursiveChanges.SelectMany(item => item.AddedItems));
            this.MovedItems.AddRange(recursiveChanges.SelectMany(item => item.MovedItems));
        }

        public bool Any()
        {
            // The skipped-item lists are not counted, so changes affecting only skipped objects
            // make no change set.
            return RemovedItems.Any() || AddedItems.Any() || MovedItems.Any() || UpdatedItems.Any();
        }

        /// <summary>
        /// The LoadChanges.
        /// </summary>
        /// <param name="siteOriginal">The siteOriginal<see cref="SiteObject"/>.</param>
        /// <param name="siteUpdated">The siteUpdated<see cref="SiteObject"/>.</param>
        public void LoadChanges(SiteObject siteOriginal, SiteObject siteUpdated)
        {
            // Process removals/moves between 2 generations.
            var siteOriginalSiteObjects =
                siteOriginal.Children.OfType<SiteObject>()
                    .Except(this.OriginalSkippedItems, m_siteObjectComparer)
                    .ToList();

            // Process removals/moves between 2 generations.
            var updatedSiteObjects =
                siteUpdated.Children
                    .OfType<SiteObject>()
                    .Except(this.UpdatedSkippedItems, m_siteObjectComparer)
                    .ToList();

            // Removed children exist only in the original generation. Their Index is left at its
            // default of zero.
            var removedItems =
                siteOriginalSiteObjects
                    .Except(updatedSiteObjects, m_siteObjectComparer)
                    .Select(item => new SiteViewChange { Item = item })
                    .ToList();

            // Added children carry their position in the filtered updated list. For example, with
            // original [A,B] and updated [A,C,B], C is added with Index 1.
            var addedItems =
                updatedSiteObjects
                    .Except(siteOriginalSiteObjects, m_siteObjectComparer)
                    .Select(item => new SiteViewChange { Item = item, Index = updatedSiteObjects.IndexOf(item) })
                    .ToList();

            // These are the Ids present in both generations; each is checked for a move, and
            // groups are also checked for a rename and descended into.
            var unchangedIds =
                siteOriginalSiteObjects
                    .Intersect(updatedSiteObjects, m_siteObjectComparer)
                    .Select(item => item.Id)
                    .ToList();

            var movedItems = new HashSet<SiteViewChange>();
            var recursiveChanges = new HashSet<SiteObjectPair>();
            foreach (var unchangedId in unchangedIds)
            {
                // Only perform deeper operations on groups, as other objects should not have children.
                int indexOriginal = siteOriginalSiteObjects.FindIndex(item => item.Id == unchangedId);
                int indexUpdated =
                        updatedSiteObjects.FindIndex(item => item.Id == unchangedId);
                // Both indexes come from the filtered lists, so skipped objects do not shift
                // positions. In the [A,B] to [A,C,B] example, B goes from 1 to 2 and is recorded
                // as moved with Index 2.
                var siteObjectOriginal = siteOriginalSiteObjects[indexOriginal];
                var siteObjectUpdated = updatedSiteObjects[indexUpdated];
                if (indexOriginal != indexUpdated)
                {
                    // A moved entry carries the original object together with its new index.
                    movedItems.Add(new SiteViewChange { Item = siteObjectOriginal, Index = indexUpdated });
                }

                // Only groups go on to the rename check and recursion; non-group children are not
                // descended into.
                if (siteObjectUpdated is null  || siteObjectOriginal is null || !(siteObjectUpdated is SiteObjectGroup))
                {
                    continue;
                }

                // Record Updated Groups
                if (siteObjectOriginal.Name != siteObjectUpdated.Name)
                {
                    // A rename is recorded with the updated object, so the entry carries the new
                    // name.
                    this.UpdatedItems.Add(new SiteViewChange { Item = siteObjectUpdated, Index = indexUpdated });
                }

                
                recursiveChanges.Add(new SiteObjectPair { OriginalSiteObject = siteObjectOriginal, UpdatedSiteObject = siteObjectUpdated});
            }

            // Entries for this level are appended before recursion, so parent-level changes come
            // before those of nested groups.
            this.RemovedItems.AddRange(removedItems);
            this.MovedItems.AddRange(movedItems);
            this.AddedItems.AddRange(addedItems);
            // Each recursive call uses the same skipped-item lists and appends into the same
            // result lists.
            recursiveChanges.ToList().ForEach(pair => LoadChanges(pair.OriginalSiteObject, pair.UpdatedSiteObject));
        }

        public void RemoveNotAvailableChildren(IViewState viewState, SiteObject siteUpdated, List<SiteObject> trackingSkipped)
        {
            // The loop runs over a copied list of children, so the live collection is not
            // enumerated while recursion works.
            foreach (var child in siteUpdated.Children.OfType<SiteObject>().ToList())
            {
                // A child the factory would not create is skipped together with its whole subtree.
                // Children that would be created are searched recursively.
                if (!m_nodeFactory.ShouldCreateTreeNode(viewState, child.Id))
                {
                    trackingSkipped.Add(child);
                }
                else
                {
                    RemoveNotAvailableChildren(viewState, child, trackingSkipped);
                }
            }
        }
    }
}
