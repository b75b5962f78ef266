using System;
using GuiClr.App;
using Xunit;

namespace Tests.Core
{
    /// <summary>
    /// The id rule that the catalog's sorted stores rest on: ids compare by kind before value, and
    /// any id sorts after none.
    /// </summary>
    public class GidTests
    {
        private static readonly Guid k_id = new Guid("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a11");

        private static T Read<T>(GidType type, Guid id) where T : Gid
        {
            return (T)(Gid)new GidProtoConvert { Id = id.ToByteArray(), Type = type };
        }

        [Fact]
        public void IdsOfDifferentKindsAreNeverEqualAndSortByKind()
        {
            Gid cluster = Read<ClusterGid>(GidType.Cluster, k_id);
            Gid server = Read<ServerGid>(GidType.Server, k_id);

            Assert.False(cluster.Equals(server));
            Assert.True(cluster.CompareTo(server) < 0);
            Assert.True(server.CompareTo(null) > 0);
        }
    }
}
