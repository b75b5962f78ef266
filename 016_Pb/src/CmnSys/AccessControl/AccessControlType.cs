/*
 * Protobuf enum with UNKNOWN at 0 as the default and one concrete type,
 * ACCESS_CONTROL_TYPE_GALRAREL_ACM, at 1.
 */
using ProtoBuf;

namespace Pb.CmnSys.AccessControl
{
    [ProtoContract(Name = @"AccessControlType")]
    public enum AccessControlType
    {
            
        [ProtoEnum(Name = @"ACCESS_CONTROL_TYPE_UNKNOWN", Value = 0)]
        ACCESS_CONTROL_TYPE_UNKNOWN = 0,
            
        [ProtoEnum(Name = @"ACCESS_CONTROL_TYPE_GALRAREL_ACM", Value = 1)]
        ACCESS_CONTROL_TYPE_GALRAREL_ACM = 1,
    }
}
