/*
 * Request to the MapsRead service's GetOutdoorDevices method; it carries no fields.
 */
using ProtoBuf;

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class GetOutdoorDevicesReq : MapsReadSvcReq
	{
		public override string MethodName => "GetOutdoorDevices";
	}
}
