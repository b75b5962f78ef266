using Pb.CmnSys.AccessControl;
using Pb.CmnSys.Stor;
using Pb.Dev.Analytics;
using Pb.Dev.SavedConnectionDesc;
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

        [Fact]
        public void A_device_connections_types_and_an_ir_led_setting_survive_the_wire()
        {
            var copy = ProtoBuf.Serializer.DeepClone(new DeviceConnection { device_id = "cam", mfg_type = 3, device_api_type = 5 });
            var led = ProtoBuf.Serializer.DeepClone(new Pb.Dev.IrLedConfig.IrLedConfig { irLedToken = "ir1", allowedPower = true });

            Assert.Equal(3u, copy.mfg_type);
            Assert.Equal(5u, copy.device_api_type);
            Assert.Equal("ir1", led.irLedToken);
            Assert.True(led.allowedPower);
        }

        [Fact]
        public void A_configured_events_settings_survive_the_wire()
        {
            var config = new EventConfig { id = 4, name = "Loitering", enabled = true, sensor_id = 2, sensitivity = 60, timeout = 30, message = "zone", group_id = 9, object_subtype_flags = 1UL << 40, distance = 12.5f, is_excluded_from_config = true };

            var copy = ProtoBuf.Serializer.DeepClone(config);

            Assert.Equal(2u, copy.sensor_id);
            Assert.Equal(60u, copy.sensitivity);
            Assert.Equal(30u, copy.timeout);
            Assert.Equal("zone", copy.message);
            Assert.Equal(9u, copy.group_id);
            Assert.Equal(1UL << 40, copy.object_subtype_flags);
            Assert.Equal(12.5f, copy.distance);
            Assert.True(copy.is_excluded_from_config);
        }
    }
}
