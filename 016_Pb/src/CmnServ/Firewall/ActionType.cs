/*
 * Protobuf enum listing seven firewall actions, numbered 0 to 6 with no gaps, so each integer in
 * that range maps to exactly one member.
 */
using ProtoBuf;

namespace Pb.CmnServ.Firewall
{
    [ProtoContract(Name = @"ActionType")]
    public enum ActionType
    {
            
        /// <summary>
        /// BLOCK sits at 0, so default(ActionType) and a zeroed field both mean block.
        /// </summary>
        [ProtoEnum(Name = @"ACTION_TYPE_BLOCK", Value = 0)]
        ACTION_TYPE_BLOCK = 0,
            
        [ProtoEnum(Name = @"ACTION_TYPE_CORRUPT", Value = 1)]
        ACTION_TYPE_CORRUPT = 1,
            
        [ProtoEnum(Name = @"ACTION_TYPE_DELAY", Value = 2)]
        ACTION_TYPE_DELAY = 2,
            
        [ProtoEnum(Name = @"ACTION_TYPE_REORDER", Value = 3)]
        ACTION_TYPE_REORDER = 3,
            
        [ProtoEnum(Name = @"ACTION_TYPE_DUPLICATE", Value = 4)]
        ACTION_TYPE_DUPLICATE = 4,
            
        [ProtoEnum(Name = @"ACTION_TYPE_DROP", Value = 5)]
        ACTION_TYPE_DROP = 5,
            
        /// <summary>
        /// THROUGHPUT at 6 is the highest value.
        /// </summary>
        [ProtoEnum(Name = @"ACTION_TYPE_THROUGHPUT", Value = 6)]
        ACTION_TYPE_THROUGHPUT = 6,
    }
}
