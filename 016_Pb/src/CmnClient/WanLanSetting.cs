/*
 * Two-value protobuf enum; LAN is 0 and is therefore the default for any uninitialized
 * WanLanSetting.
 */
using ProtoBuf;

namespace Pb.CmnClient
{
    [ProtoContract(Name = @"WanLanSetting")]
    public enum WanLanSetting
    {
            
        [ProtoEnum(Name = @"WAN_LAN_SETTING_LAN", Value = 0)]
        WAN_LAN_SETTING_LAN = 0,
            
        [ProtoEnum(Name = @"WAN_LAN_SETTING_WAN", Value = 1)]
        WAN_LAN_SETTING_WAN = 1,
    }
}
