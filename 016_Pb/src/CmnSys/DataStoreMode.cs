/*
 * Two-value protobuf enum; READ_ONLY at 0 is the default, so READ_WRITE (1) must be set
 * explicitly.
 */
using ProtoBuf;

namespace Pb.CmnSys
{
    [ProtoContract(Name = @"DataStoreMode")]
    public enum DataStoreMode
    {
            
        [ProtoEnum(Name = @"DATA_STORE_MODE_READ_ONLY", Value = 0)]
        DATA_STORE_MODE_READ_ONLY = 0,
            
        [ProtoEnum(Name = @"DATA_STORE_MODE_READ_WRITE", Value = 1)]
        DATA_STORE_MODE_READ_WRITE = 1,
    }
}
