using System;
using System.Linq;
using GuiClr.App;
using GuiClr.SystemTree.SiteViewCreation;
using Xunit;

namespace Tests.SystemTree
{
    /// <summary>
    /// What a logical tree's refresh reads from a new generation of a site view: the children it
    /// removes, adds, moves and renames, level by level, leaving out what the tree does not show.
    /// </summary>
    public class SiteViewChangesTests
    {
        private static Gid Id(GidType type, int n)
        {
            return new GidProtoConvert { Id = new Guid(n, 0, 0, new byte[8]).ToByteArray(), Type = type };
        }

        private static SiteObject Camera(int n)
        {
            return new SiteObject(Id(GidType.Device, n), "camera " + n);
        }

        private static SiteObjectGroup Folder(int n, string name, params SiteObject[] children)
        {
            var folder = new SiteObjectGroup(Id(GidType.SiteGroup, n), name);
            foreach (var child in children)
            {
                folder.Children.Add(child);
            }
            return folder;
        }

        private static Gid[] Ids(System.Collections.Generic.IEnumerable<SiteViewChange> changes)
        {
            return changes.Select(change => change.Item.Id).ToArray();
        }

        [Fact]
        public void ANewGenerationIsReadAsRemovalsAdditionsMovesAndRenames()
        {
            var original = Folder(100, "site", Camera(1), Camera(2), Camera(3), Folder(10, "lobby", Camera(4)));
            var updated = Folder(100, "site", Camera(2), Camera(1), Camera(5), Folder(10, "entrance", Camera(4), Camera(6)));

            var changes = new SiteViewChanges(null);
            changes.LoadChanges(original, updated);

            Assert.True(changes.Any());
            Assert.Equal(new[] { Id(GidType.Device, 3) }, Ids(changes.RemovedItems));
            // Additions keep their place among the new siblings; the folder's own child comes after
            // the level above it.
            Assert.Equal(new[] { Id(GidType.Device, 5), Id(GidType.Device, 6) }, Ids(changes.AddedItems));
            Assert.Equal(new[] { 2, 1 }, changes.AddedItems.Select(change => change.Index));
            // The two cameras that swapped places moved; the folder kept its place.
            Assert.Equal(new[] { Id(GidType.Device, 1), Id(GidType.Device, 2) }, Ids(changes.MovedItems).OrderBy(id => id));
            var renamed = Assert.Single(changes.UpdatedItems);
            Assert.Equal("entrance", renamed.Item.Name);
        }

        [Fact]
        public void ChildrenTheTreeLeavesOutNeitherCountNorShiftTheOthers()
        {
            var original = Folder(100, "site", Camera(1), Camera(2));
            var updated = Folder(100, "site", Camera(7), Camera(1), Camera(2));

            var changes = new SiteViewChanges(null);
            changes.UpdatedSkippedItems.Add(Camera(7));
            changes.LoadChanges(original, updated);

            Assert.False(changes.Any());
        }

        [Fact]
        public void AssigningAGroupTakesItsName()
        {
            var folder = Folder(10, "lobby", Camera(1));
            folder.op_Assign(Folder(10, "entrance", Camera(4)));
            Assert.Equal("entrance", folder.Name);
        }
    }
}
