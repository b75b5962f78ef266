/*
 * Keeps a tree of child nodes that is rebuilt whenever the view state changes, plus a list of
 * search results sorted by name and filled a little at a time. Search walks the hierarchy
 * depth-first from Children in batches capped at 500 visited TreeNodes or 100 matches. It
 * re-queues itself through the view state until nothing is left to visit. While a search string is
 * set, any change to a child's visibility or to the child collection reruns the search from
 * scratch.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using EagleCs;

using GuiClr.Containers;

namespace GuiClr.SystemTree
{
    public abstract class SystemView : TreeNodeContainer
    {
        private IList<IHierarchicalObject>              m_nodeView;
        /// <summary>
        /// Results are kept ordered by a culture-sensitive comparison of Name, so batches can add
        /// matches in any order.
        /// </summary>
        private SortedObservableCollection<TreeNode>    m_searchResults = new SortedObservableCollection<TreeNode>((lhs, rhs) => string.Compare(lhs.Name, rhs.Name) );
        /// <summary>
        /// Tells OnStateChanged_ to ignore calls while the constructor assigns NodeView.
        /// </summary>
        private bool                                    m_bIsInitializing;
        /// <summary>
        /// Stack of objects still to visit. The last element is taken first, so a node's subtree is
        /// searched before its siblings.
        /// </summary>
        private List<IHierarchicalObject>               m_toSearch = new List<IHierarchicalObject>();
        private string                                  m_currentSearchString;
        private const int                               k_maxSearchesPerBatch = 500;
        private const int                               k_maxAddsPerBatch = 100;

        /// <summary>
        /// Subclasses fill Children here. OnStateChanged_ calls it only after the old children have
        /// been cleared.
        /// </summary>
        protected abstract void CreateChildNodes_();

        public SystemView(IViewState state)
            :
            base(state)                     
        {
            m_bIsInitializing = true;
            // The first NodeView is the live child collection. StateChanged is hooked only after
            // this assignment.
            NodeView = Children;
            m_bIsInitializing = false;

            m_viewState.StateChanged += OnStateChanged_;
        }

        public SystemView(IViewState state, TreeNodeSortType sort)
            :
            base(state, sort)
        {
            m_bIsInitializing = true;
            NodeView = Children;
            m_bIsInitializing = false;

            m_viewState.StateChanged += OnStateChanged_;
        }

        public override void Dispose()
        {
            // Unhooked before base disposal, which removes this container from the view state's
            // cache.
            m_viewState.StateChanged -= OnStateChanged_;

            base.Dispose();
        }

        protected override void OnNodeIsVisibleChanged_(bool value)
        {
            // A search is active only when the string is neither null nor empty. Then any child's
            // visibility change rebuilds all results.
            if (!string.IsNullOrEmpty(m_currentSearchString))
                SearchFull_();
        }
        protected override void OnChildrenCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(m_currentSearchString))
                SearchFull_(); // upon object change , update search list 
        }

        /// <summary>
        /// Empties the results and seeds the stack with the top-level children. It runs the first
        /// batch now, and AddSearchResults_ queues any remaining batches.
        /// </summary>
        private void SearchFull_()
        {
            
            m_searchResults.Clear();
            m_toSearch.Clear();
            foreach( var child in Children )
                m_toSearch.Add(child);
            AddSearchResults_();
        }

        public void Search(string searchString)
        {
            // Optimization: deal with incremental change of search string
            if (m_currentSearchString != null && searchString.Contains(m_currentSearchString))
            {
                int i = 0;
                // The index moves on only when an item is kept, because RemoveAt shifts the later
                // items down.
                while (i < m_searchResults.Count)
                {
                    if (!m_searchResults[i].SearchMatch(searchString))
                    {
                        m_searchResults.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
                m_currentSearchString = searchString;
                return;
            }

            m_currentSearchString = searchString;
            SearchFull_();
        }

        /// <summary>
        /// Handles one batch. It stops when the stack is empty, when 500 TreeNodes have been
        /// tested, or when 100 matches have been added, whichever comes first.
        /// </summary>
        private void AddSearchResults_()
        {
            int searchedCount = 0;
            int searchCount = 0;
            while (m_toSearch.Count > 0 && (searchedCount < k_maxSearchesPerBatch && searchCount < k_maxAddsPerBatch) )
            {
                var n = m_toSearch[m_toSearch.Count - 1];
                m_toSearch.RemoveAt(m_toSearch.Count - 1);
                // Children are pushed before the node is tested, so the walk continues even below
                // nodes that do not match.
                foreach (var child in n.Children)
                {
                    m_toSearch.Add(child);
                }
                // Objects that are not TreeNodes are walked through, but they are never matched or
                // counted.
                if (n is TreeNode)
                {
                    var node = (TreeNode)n;
                    if (node.SearchMatch(m_currentSearchString))
                    {
                        m_searchResults.Add(node);
                        searchCount++;
                    }
                    searchedCount++;
                }
            }

            // Work left over is queued as another call to this method. For example, 1,200 nodes
            // with no matches take three calls: 500, then 500, then 200.
            if (m_toSearch.Count > 0)
            {
                // allow the gui to run without lag, async
                m_viewState.AddTask(AddSearchResults_);
            }
        }

        public IViewState State => m_viewState;

        public IEnumerable<TreeNode> SearchResultView => m_searchResults;

        public IList<IHierarchicalObject> NodeView
        {
            get { return m_nodeView; }
            protected set
            {
                m_nodeView = value;
                RaisePropertyChanged_("NodeView");
            }
        }

        protected override void AddNode_(TreeNode node)
        {
            base.AddNode_(node);
            node.IsRegistered = true;
        }

        /// <summary>
        /// NodeView first points at an empty collection while the old children are cleared and the
        /// subclass recreates them. It then points back at Children, raising NodeView change
        /// notifications along the way.
        /// </summary>
        protected virtual async void OnStateChanged_()
        {
            if (m_bIsInitializing)
                return;

            NodeView = new ObservableCollection<IHierarchicalObject>();
            await ClearChildrenNodesAsync();
            CreateChildNodes_();
            NodeView = Children;
        }
    }
}
