/*
 * Response to AddBuildings with separate level and building errors.
 */
using EagleClr;
using ProtoBuf;

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class AddBuildingsRsp : ProtoBufHelpers.IProtoBufRpcResponse
	{
		[ProtoMember(1)]
		public Error LevelError { get; set; }

		[ProtoMember(2)]
		public Error BuildingError { get; set; }

		/// <summary>
		/// Either failure yields plain Fail, so the specific error codes are dropped here.
		/// </summary>
		public Error Error => (LevelError.IsFailure() || BuildingError.IsFailure()) ? Error.Fail : Error.Success;

	}
}
