/*
 * Protobuf enum with an UNKNOWN placeholder at 0, which is default(AccessControlFeature), and one
 * real feature, INPUTS, at 1.
 */
using ProtoBuf;

namespace Pb.CmnSys.AccessControl
{
    [ProtoContract(Name = @"AccessControlFeature")]
    public enum AccessControlFeature
    {
            
        [ProtoEnum(Name = @"ACCESS_CONTROL_FEATURE_UNKNOWN", Value = 0)]
        ACCESS_CONTROL_FEATURE_UNKNOWN = 0,
            
        [ProtoEnum(Name = @"ACCESS_CONTROL_FEATURE_INPUTS", Value = 1)]
        ACCESS_CONTROL_FEATURE_INPUTS = 1,
    }
}
