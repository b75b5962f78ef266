/*
 * Door filter choices, serialized by protobuf-net as 0, 1 and 2; Hide, ShowLinked and ShowAll
 * alias those values.
 */
using ProtoBuf;

namespace GuiClr.App
{
  [ProtoContract]
  public enum SystemTreeDoorFilterOption
  {
    [ProtoEnum(Value = 0)]
    NoDoors = 0,

    [ProtoEnum(Value = 1)]
    LinkedDoors = 1,

    [ProtoEnum(Value = 2)]
    AllDoors = 2,

    // The door links page's (021) names.
    Hide = NoDoors,
    ShowLinked = LinkedDoors,
    ShowAll = AllDoors,
  }
}
