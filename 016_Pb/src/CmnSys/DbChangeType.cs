/*
 * Protobuf enum of change kinds numbered from 999, so no member is 0 and default(DbChangeType) is
 * an undefined value.
 */
using ProtoBuf;

namespace Pb.CmnSys
{
    [ProtoContract(Name = @"DbChangeType")]
    public enum DbChangeType
    {
            
        [ProtoEnum(Name = @"DB_CHANGE_TYPE_UNKNOWN", Value = 999)]
        DB_CHANGE_TYPE_UNKNOWN = 999,
            
        [ProtoEnum(Name = @"DB_CHANGE_TYPE_ADD", Value = 1000)]
        DB_CHANGE_TYPE_ADD = 1000,
            
        [ProtoEnum(Name = @"DB_CHANGE_TYPE_UPDATE", Value = 1001)]
        DB_CHANGE_TYPE_UPDATE = 1001,
            
        /// <summary>
        /// 1002 is unassigned: UPDATE at 1001 is followed directly by DELETE at 1003.
        /// </summary>
        [ProtoEnum(Name = @"DB_CHANGE_TYPE_DELETE", Value = 1003)]
        DB_CHANGE_TYPE_DELETE = 1003,
            
        [ProtoEnum(Name = @"DB_CHANGE_TYPE_ALL", Value = 1004)]
        DB_CHANGE_TYPE_ALL = 1004,
            
        [ProtoEnum(Name = @"DB_CHANGE_TYPE_MOVE", Value = 1005)]
        DB_CHANGE_TYPE_MOVE = 1005,
    }
}
