using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using GuiClr.SystemTree;
using Tests.Search;
using Xunit;

namespace Tests.SystemTree
{
    /// <summary>
    /// The child store under every tree node: what it tells the node about changes to its
    /// children.
    /// </summary>
    public class TreeNodeContainerTests
    {
        private class Container : TreeNodeContainer
        {
            public int Added;

            public Container(IViewState viewState) : base(viewState, TreeNodeSortType.UnSorted)
            {
            }

            protected override void OnChildrenCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                    Added++;
            }
        }

        [Fact]
        public void ChildrenAddedAfterAClearAreStillReported()
        {
            var viewState = new Fake<IViewState>(new Dictionary<string, Func<object[], object>>()).Instance;
            var container = new Container(viewState);
            container.Children.Add(new Container(viewState));

            // The store is emptied before the call returns; only the release of the old nodes
            // runs on a worker.
            container.ClearChildrenNodesAsync();
            container.Children.Add(new Container(viewState));

            Assert.Equal(2, container.Added);
        }

        [Fact]
        public void AnOutdoorMapNodeIsNeitherABuildingNorALevel()
        {
            Assert.Equal((NodeType)0, NodeType.MapOutdoor & (NodeType.MapBuilding | NodeType.MapLevel));
        }
    }
}
