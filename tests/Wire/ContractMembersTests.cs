using Pb.CmnSys.AccessControl;
using Pb.CmnSys.Stor;
using Xunit;

namespace Tests.Wire
{
    /// <summary>
    /// 016 wire contracts whose members are written and read back.
    /// </summary>
    public class ContractMembersTests
    {
        [Fact]
        public void An_entitys_partition_membership_survives_the_wire()
        {
            var acm = new EntityConfig.AcmEntityConfig();
            acm.partition_membership.Add("north");

            var copy = ProtoBuf.Serializer.DeepClone(acm);

            Assert.Equal("north", Assert.Single(copy.partition_membership));
        }

        [Fact]
        public void A_track_tiers_limits_survive_the_wire()
        {
            var track = new TrackDesc();
            track.optional_tiers.Add(new TrackDesc.Tier { max_framerate = 7.5f, max_bandwidth = 2000, bytes = 300 });

            var tier = Assert.Single(ProtoBuf.Serializer.DeepClone(track).optional_tiers);

            Assert.Equal(7.5f, tier.max_framerate);
            Assert.Equal(2000u, tier.max_bandwidth);
            Assert.Equal(300u, tier.bytes);
        }
    }
}
