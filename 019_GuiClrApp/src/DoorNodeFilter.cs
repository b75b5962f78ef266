/*
 * Protobuf message carrying one door filter option as field 1.
 */
namespace GuiClr.App
{
	[ProtoBuf.ProtoContract]
	public class DoorNodeFilter
	{
		public DoorNodeFilter() { }

		[ProtoBuf.ProtoMember(1)]
		public SystemTreeDoorFilterOption FilterType { get; set; }
	}
}
