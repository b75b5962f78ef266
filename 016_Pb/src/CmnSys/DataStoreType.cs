/*
 * Protobuf enum of data store roles, numbered 0 to 3 in sequence, with UNKNOWN at 0 as
 * default(DataStoreType) ahead of MASTER, BACKUP and EXPORT.
 */
using ProtoBuf;

namespace Pb.CmnSys
{
    [ProtoContract(Name = @"DataStoreType")]
    public enum DataStoreType
    {
            
        [ProtoEnum(Name = @"DATA_STORE_TYPE_UNKNOWN", Value = 0)]
        DATA_STORE_TYPE_UNKNOWN = 0,
            
        [ProtoEnum(Name = @"DATA_STORE_TYPE_MASTER", Value = 1)]
        DATA_STORE_TYPE_MASTER = 1,
            
        [ProtoEnum(Name = @"DATA_STORE_TYPE_BACKUP", Value = 2)]
        DATA_STORE_TYPE_BACKUP = 2,
            
        [ProtoEnum(Name = @"DATA_STORE_TYPE_EXPORT", Value = 3)]
        DATA_STORE_TYPE_EXPORT = 3,
    }
}
