using System;
using System.Collections.Generic;
using GuiClr.App;
using Xunit;

namespace Tests.Core
{
    /// <summary>
    /// The id rules that the catalog's stores and indexes rest on: an id read from its wire form
    /// keeps its kind and text, ids compare by kind before value, and equal ids find each other in a
    /// dictionary.
    /// </summary>
    public class GidTests
    {
        private static readonly Guid k_id = new Guid("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a11");

        private static T Read<T>(GidType type, Guid id) where T : Gid
        {
            return (T)(Gid)new GidProtoConvert { Id = id.ToByteArray(), Type = type };
        }

        [Fact]
        public void AnIdReadFromItsWireFormKeepsItsKindAndText()
        {
            ServerGid server = Read<ServerGid>(GidType.Server, k_id);

            Assert.Equal(GidType.Server, server.Type);
            Assert.Equal(k_id.ToString(), server.GidAsString);

            GidProtoConvert written = server;
            Assert.Equal(k_id.ToByteArray(), written.Id);
            Assert.Equal(GidType.Server, written.Type);
        }

        [Fact]
        public void IdsOfTheSameKindAndValueAreEqualAndHashAlike()
        {
            ClusterGid a = Read<ClusterGid>(GidType.Cluster, k_id);
            ClusterGid b = Read<ClusterGid>(GidType.Cluster, k_id);

            Assert.True(a == b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            var map = new Dictionary<ClusterGid, string> { [a] = "site" };
            Assert.Equal("site", map[b]);
            Assert.False(a.IsEmpty);
            Assert.True(Read<ClusterGid>(GidType.Cluster, Guid.Empty).IsEmpty);
        }

        [Fact]
        public void IdsOfDifferentKindsAreNeverEqualAndSortByKind()
        {
            Gid cluster = Read<ClusterGid>(GidType.Cluster, k_id);
            Gid server = Read<ServerGid>(GidType.Server, k_id);
            Gid lower = Read<ServerGid>(GidType.Server, Guid.Empty);

            Assert.False(cluster.Equals(server));
            Assert.True(cluster.CompareTo(server) < 0);
            Assert.True(lower.CompareTo(server) < 0);
            Assert.True(server.CompareTo(null) > 0);
        }

        [Fact]
        public void ThePrimarySiteViewOfAClusterIsOneIdThatKnowsItsCluster()
        {
            ClusterGid cluster = Read<ClusterGid>(GidType.Cluster, k_id);
            SiteViewGid primary = SiteViewGid.CreatePrimary(cluster);

            Assert.Equal(GidType.SiteView, primary.Type);
            Assert.True(primary.ToClusterGid == cluster);
            Assert.True(primary == SiteViewGid.CreatePrimary(Read<ClusterGid>(GidType.Cluster, k_id)));
            Assert.False(primary == SiteViewGid.CreatePrimary(Read<ClusterGid>(GidType.Cluster, Guid.Empty)));
            Assert.False(primary.Equals((Gid)cluster));
        }
    }
}
