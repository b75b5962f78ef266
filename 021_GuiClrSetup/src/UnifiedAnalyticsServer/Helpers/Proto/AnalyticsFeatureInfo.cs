/*
 * Protobuf contract for one analytics feature, holding its type, slot allocation method and
 * overcapacity flag; enum fields equal to Unknown are left out when serialized.
 */
using ProtoBuf;
using System.ComponentModel;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Helpers.Proto
{
    [ProtoContract]
    public class AnalyticsFeatureInfo
    {
        [ProtoMember(1), DefaultValue(FeatureType.Unknown)]
        public FeatureType Type;
        [ProtoMember(2), DefaultValue(Helpers.SlotAllocationMethod.Unknown)]
        public SlotAllocationMethod SlotAllocationMethod;
        [ProtoMember(3)]
        public bool OvercapacityAllowed;
    }
}
