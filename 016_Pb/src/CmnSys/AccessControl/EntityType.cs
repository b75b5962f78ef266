/*
 * Protobuf enum of access-control entity kinds, 0 to 3 without gaps; DOOR at 0 is
 * default(EntityType), so a zeroed value means a door, not an unknown.
 */
using ProtoBuf;

namespace Pb.CmnSys.AccessControl
{
    [ProtoContract(Name = @"EntityType")]
    public enum EntityType
    {
            
        [ProtoEnum(Name = @"ENTITY_TYPE_DOOR", Value = 0)]
        ENTITY_TYPE_DOOR = 0,
            
        [ProtoEnum(Name = @"ENTITY_TYPE_PANEL", Value = 1)]
        ENTITY_TYPE_PANEL = 1,
            
        [ProtoEnum(Name = @"ENTITY_TYPE_SUBPANEL", Value = 2)]
        ENTITY_TYPE_SUBPANEL = 2,
            
        [ProtoEnum(Name = @"ENTITY_TYPE_INPUT", Value = 3)]
        ENTITY_TYPE_INPUT = 3,
    }
}
