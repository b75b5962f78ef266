using System;
using EagleClr;
using GuiClr.App;
using GuiClr.Directory;
using GuiClr.Iotas;
using Xunit;

namespace Tests.Setup
{
    /// <summary>
    /// The setup pages' directory job: a value staged in an editable view and committed reaches
    /// every view open on the same site's directory; a cancelled change is not sent; a view that is
    /// not open has its request refused, with an error answer for each path.
    /// </summary>
    public class DirectoryViewTests
    {
        private const string k_path = "/Setup/Test/";

        private static ClusterGid Site(string id)
        {
            return (ClusterGid)(Gid)new GidProtoConvert { Id = new Guid(id).ToByteArray(), Type = GidType.Cluster };
        }

        [Fact]
        public void ACommittedValueReachesTheOtherViewsOfTheSite()
        {
            ClusterGid site = Site("0b5c8a41-6d2e-4f17-9c3a-5e8d1f2a7b01");
            using (var writer = new DirectoryView(site))
            using (var reader = new ReadOnlyDirectoryView(site))
            {
                writer.Open(new[] { k_path }, null);
                reader.Open(new[] { k_path }, null);
                string seenPath = null;
                Iota seen = null;
                reader.ValueChanged += (path, value, bIsLast) => { seenPath = path; seen = value; };
                ViewRequestResult result = null;

                writer.SetValue(k_path + "Name", new IotaString("lobby"));
                writer.Commit(r => result = r);

                Assert.Equal(Error.Success, result.Error);
                Assert.False(result.Results[k_path + "Name"].ContainsResultOfSeverity(Severity.Error));
                Assert.Equal(k_path + "Name", seenPath);
                Assert.Equal("lobby", ((IotaString)seen).Value);
            }
        }

        [Fact]
        public void ACancelledChangeIsNotSent()
        {
            ClusterGid site = Site("0b5c8a41-6d2e-4f17-9c3a-5e8d1f2a7b02");
            using (var writer = new DirectoryView(site))
            using (var reader = new ReadOnlyDirectoryView(site))
            {
                writer.Open(new[] { k_path }, null);
                reader.Open(new[] { k_path }, null);
                bool heard = false;
                reader.ValueChanged += (path, value, bIsLast) => heard = true;
                ViewRequestResult result = null;

                writer.SetValue(k_path + "Name", new IotaString("lobby"));
                writer.CancelChanges();
                writer.Commit(r => result = r);

                Assert.Empty(result.Results);
                Assert.False(heard);
            }
        }

        [Fact]
        public void AViewThatIsNotOpenHasItsRequestRefused()
        {
            using (var writer = new DirectoryView(Site("0b5c8a41-6d2e-4f17-9c3a-5e8d1f2a7b03")))
            {
                ViewRequestResult result = null;

                writer.SetValue(k_path + "Name", new IotaString("lobby"));
                writer.Submit(r => result = r);

                Assert.Equal(Error.InvalidState, result.Error);
                Assert.True(result.Results[k_path + "Name"].ContainsResultOfSeverity(Severity.Error));
            }
        }
    }
}
