using System;
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Client.ViewControls;
using GuiClr.Directory;
using GuiClr.Iotas;
using Xunit;

namespace Tests.Setup
{
    /// <summary>
    /// A setup page's save through its directory source (006 DirectorySetupVC), as 021
    /// DirectorySetupPage.OnCommit_ sends it: an entry the page never received goes in the second
    /// list and is created on the site (another view hears it); the submit that follows is answered
    /// and the source is back to New, which lets the page close.
    /// </summary>
    public class DirectoryCommitTests
    {
        private const string k_path = "/Setup/Server/General/";

        [Fact]
        public void AnUnreceivedEntryIsCreatedAndTheSubmitEndsBackAtNew()
        {
            var site = (ClusterGid)(Gid)new GidProtoConvert { Id = new Guid("5d0c1e7a-2b44-4c61-8f3e-7a9b0c1d2e04").ToByteArray(), Type = GidType.Cluster };
            var states = new List<SetupDataSourceState>();
            using (var source = new DirectorySetupVC(site))
            using (var reader = new ReadOnlyDirectoryView(site))
            {
                source.Open(ViewType.write, new List<string> { k_path });
                reader.Open(new[] { k_path }, null);
                Iota heard = null;
                reader.ValueChanged += (path, value, bIsLast) => heard = value;
                source.PageStateChanged += state => states.Add(state);

                var created = new DirectoryEntry { Path = k_path + "ServerName" };
                created.Attributes["val"] = new IotaString("north");
                source.Request(false, new List<DirectoryEntry>(), new List<DirectoryEntry> { created }, null, null);
                source.SubmitChanges(false);

                Assert.Equal("north", ((IotaString)heard).Value);
                Assert.Equal(SetupDataSourceState.New, source.State);
                Assert.False(source.IsPendingCommit);
                Assert.Equal(new List<SetupDataSourceState> { SetupDataSourceState.Edited, SetupDataSourceState.New,
                    SetupDataSourceState.Committing, SetupDataSourceState.New }, states);
            }
        }

        [Fact]
        public void AViewOpenedAgainAfterCloseReportsItsOpen()
        {
            var site = (ClusterGid)(Gid)new GidProtoConvert { Id = new Guid("5d0c1e7a-2b44-4c61-8f3e-7a9b0c1d2e08").ToByteArray(), Type = GidType.Cluster };
            using (var reader = new ReadOnlyDirectoryView(site))
            {
                int opened = 0;
                reader.Open(new[] { k_path }, (view, err) => opened++);
                reader.Close();
                reader.Open(new[] { k_path }, (view, err) => opened++);

                Assert.Equal(2, opened);
            }
        }

        private class Box : System.Windows.Forms.TextBox, GuiClr.Client.Controls.IDirectorySetupPageControl
        {
            public IotaParameterProxy DirectoryProxy { get; set; }
        }

        private class Page : GuiClr.Client.SetupWindows.DirectorySetupPage
        {
            public Page(Gid site) : base(site) { }
            public void Attach(Box box, string path) { AttachToDirectory_(box, path); }
            public void AttachReadOnly(ref IotaParameterProxy proxy, string path, DeviceGid device) { AttachToDirectory_(ref proxy, path, true, device); }
            public bool Commit() { return OnCommit_(false); }
        }

        [Fact]
        public void AControlAttachedAgainLeavesNoOldEditToCommit()
        {
            var site = (Gid)new GidProtoConvert { Id = new Guid("5d0c1e7a-2b44-4c61-8f3e-7a9b0c1d2e05").ToByteArray(), Type = GidType.Cluster };
            using (var page = new Page(site))
            using (var box = new Box())
            {
                page.Attach(box, k_path + "ServerName");
                box.DirectoryProxy.Value = new IotaString("north");
                page.Attach(box, k_path + "ServerName");

                Assert.False(page.Commit());
            }
        }

        [Fact]
        public void AParameterAttachedReadOnlyForADeviceIsNotCommitted()
        {
            var site = (Gid)new GidProtoConvert { Id = new Guid("5d0c1e7a-2b44-4c61-8f3e-7a9b0c1d2e06").ToByteArray(), Type = GidType.Cluster };
            var camera = (DeviceGid)(Gid)new GidProtoConvert { Id = new Guid("5d0c1e7a-2b44-4c61-8f3e-7a9b0c1d2e07").ToByteArray(), Type = GidType.Device };
            using (var page = new Page(site))
            {
                IotaParameterProxy proxy = null;
                page.AttachReadOnly(ref proxy, k_path + "ServerName", camera);
                proxy.Value = new IotaString("north");

                Assert.False(page.Commit());
            }
        }
    }
}
