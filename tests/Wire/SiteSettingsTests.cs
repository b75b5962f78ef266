using Pb.CmnClient;
using Xunit;

namespace Tests.Wire
{
    /// <summary>
    /// 016 SiteSettings on the wire: its site address pairs are written and read back.
    /// </summary>
    public class SiteSettingsTests
    {
        [Fact]
        public void A_sites_address_pair_survives_the_wire()
        {
            var settings = new SiteSettings();
            settings.wan_lan_settings.Add(new WanLanTuple { cluster_gid = new Pb.CmnSys.Gid { id = new byte[] { 7, 8 } }, wan_lan_setting = WanLanSetting.WAN_LAN_SETTING_WAN });

            var copy = ProtoBuf.Serializer.DeepClone(settings);

            var pair = Assert.Single(copy.wan_lan_settings);
            Assert.Equal(new byte[] { 7, 8 }, pair.cluster_gid.id);
            Assert.Equal(WanLanSetting.WAN_LAN_SETTING_WAN, pair.wan_lan_setting);
        }
    }
}
