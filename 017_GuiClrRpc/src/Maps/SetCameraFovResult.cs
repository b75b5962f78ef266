/*
 * One camera's Error paired with its DeviceGid for a field-of-view update.
 */
using EagleClr;
using GuiClr.App;
using ProtoBuf;

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class SetCameraFovResult
	{
		[ProtoMember(1)]
		public Error Error { get; set; }

		[ProtoMember(2)]
		public DeviceGid DeviceGid { get; set; }
	}
}
