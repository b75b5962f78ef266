using System;
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Client.ViewControls;
using Xunit;

namespace Tests.Setup
{
    /// <summary>
    /// A setup page's revert (SetupPage's RevertChanges on its directory source, 006
    /// DirectorySetupVC): the page hears RevertPending once, and New when the engine has reverted.
    /// </summary>
    public class DirectorySetupVCTests
    {
        private const string k_path = "/Setup/Legacy/";

        [Fact]
        public void ARevertGoesThroughRevertPendingBackToNew()
        {
            var site = (ClusterGid)(Gid)new GidProtoConvert { Id = new Guid("5d0c1e7a-2b44-4c61-8f3e-7a9b0c1d2e03").ToByteArray(), Type = GidType.Cluster };
            var states = new List<SetupDataSourceState>();
            using (var source = new DirectorySetupVC(site))
            {
                source.Open(ViewType.write, new List<string> { k_path });
                source.PageStateChanged += state => states.Add(state);

                source.RevertChanges();

                Assert.Equal(SetupDataSourceState.New, source.State);
            }
            Assert.Equal(new List<SetupDataSourceState> { SetupDataSourceState.RevertPending, SetupDataSourceState.New }, states);
        }
    }
}
