/*
 * Response to DeleteBuildings, carrying only the outcome Error.
 */
using EagleClr;
using ProtoBuf;

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class DeleteBuildingRsp : ProtoBufHelpers.IProtoBufRpcResponse
	{
		[ProtoMember(1)]
		public Error Error { get; set; }
	}
}
