using Pb.CmnSys.AccessControl;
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
    }
}
