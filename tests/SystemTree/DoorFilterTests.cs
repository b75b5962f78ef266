using System;
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Directory;
using IReadOnlyDirectoryView = GuiClr.App.IReadOnlyDirectoryView;
using GuiClr.Iotas;
using Xunit;

namespace Tests.SystemTree
{
    /// <summary>
    /// The shared door filter the complete logical tree reads: setup writes it into the site
    /// directory, and the tree's reader hands the value on as it arrives.
    /// </summary>
    public class DoorFilterTests
    {
        /// <summary>A directory that keeps staged values and reports them on commit.</summary>
        private class Directory : IDirectoryView, IReadOnlyDirectoryView
        {
            private readonly List<KeyValuePair<string, Iota>> m_staged = new List<KeyValuePair<string, Iota>>();

            public event ValueChangedHandler ValueChanged;
            public event ValueDeletedHandler ValueDeleted;
            public bool Disposed { get; private set; }

            public void Open(IEnumerable<string> paths, Action<object, EagleClr.Error> openCompletedDelegate)
            {
                openCompletedDelegate(this, EagleClr.Error.Success);
            }

            public void SetValue(string key, Iota newValue)
            {
                m_staged.Add(new KeyValuePair<string, Iota>(key, newValue));
            }

            public void Commit(DirectoryRequestHandler cb)
            {
                foreach (var value in m_staged)
                    ValueChanged?.Invoke(value.Key, value.Value, true);
                m_staged.Clear();
            }

            public void DeleteKey(string key) { }
            public void CreateKey(string key, Iota initialValue) { }
            public void SetValues(params KeyValuePair<string, Iota>[] newValues) { }
            public void Submit(DirectoryRequestHandler cb) { }
            public void CancelChanges() { }
            public void Revert() { }
            public void Close() { }
            public void Dispose() { Disposed = true; }
        }

        [Fact]
        public void TheFilterSetupWritesReachesTheTreesReader()
        {
            var cluster = ClusterGid.Generate();
            var directory = new Directory();
            var seen = new List<SystemTreeDoorFilterOption>();
            using (var reader = new AccessControlDoorFilterReader(cluster, directory))
            using (var writer = new AccessControlDoorFilterWriter(cluster, directory))
            {
                reader.DoorNodeFilterValueChanged += (sender, args) => seen.Add(args.FilterOption);
                var next = reader.GetDoorNodeFilterAsync();

                writer.SetDoorFilterValue(SystemTreeDoorFilterOption.AllDoors);

                Assert.True(next.IsCompleted);
                Assert.Equal(SystemTreeDoorFilterOption.AllDoors, next.Result);
                Assert.Equal(SystemTreeDoorFilterOption.AllDoors, Assert.Single(seen));
            }
            Assert.True(directory.Disposed);
        }
    }
}
