/*
 * Protobuf enum with three door filter levels, NoDoors 0, LinkedDoors 1 and AllDoors 2; the
 * default is NoDoors.
 */
using ProtoBuf;

namespace Pb.CmnSys.AccessControl
{
    [ProtoContract(Name = @"SystemTreeDoorFilterOption")]
    public enum SystemTreeDoorFilterOption
    {
            
        [ProtoEnum(Name = @"NoDoors", Value = 0)]
        NoDoors = 0,
            
        [ProtoEnum(Name = @"LinkedDoors", Value = 1)]
        LinkedDoors = 1,
            
        [ProtoEnum(Name = @"AllDoors", Value = 2)]
        AllDoors = 2,
    }
}
