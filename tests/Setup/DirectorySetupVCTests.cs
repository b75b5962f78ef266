using System;
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Client.ViewControls;
using GuiClr.Iotas;
using Xunit;

namespace Tests.Setup
{
    /// <summary>
    /// The older setup pages' directory source (006 DirectorySetupVC) as a page drives it: opened, it
    /// reports Open then New once the engine answers; a change makes it Edited until the engine
    /// answers the request (back to New); a revert goes through RevertPending back to New.
    /// </summary>
    public class DirectorySetupVCTests
    {
        private const string k_path = "/Setup/Legacy/";

        [Fact]
        public void APageSourceGoesOpenNewEditedAndBackOnRevert()
        {
            var site = (ClusterGid)(Gid)new GidProtoConvert { Id = new Guid("5d0c1e7a-2b44-4c61-8f3e-7a9b0c1d2e03").ToByteArray(), Type = GidType.Cluster };
            var states = new List<SetupDataSourceState>();
            using (var source = new DirectorySetupVC(site))
            {
                source.PageStateChanged += state => states.Add(state);

                source.Open(ViewType.write, new List<string> { k_path });
                Assert.Equal(SetupDataSourceState.New, source.State);

                var entry = new DirectoryEntry { Path = k_path + "Name" };
                entry.Attributes["val"] = new IotaString("door");
                source.Request(false, new List<DirectoryEntry> { entry }, null, null, null);
                Assert.Equal(SetupDataSourceState.New, source.State);
                Assert.False(source.IsPendingCommit);

                source.RevertChanges();
                Assert.Equal(SetupDataSourceState.New, source.State);
            }
            Assert.Equal(new List<SetupDataSourceState> { SetupDataSourceState.Open, SetupDataSourceState.New, SetupDataSourceState.Edited,
                SetupDataSourceState.New, SetupDataSourceState.RevertPending, SetupDataSourceState.New }, states);
        }
    }
}
