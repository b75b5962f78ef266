/*
 * Request to the MapsRead service's GetBuildings method; it carries no fields.
 */
using ProtoBuf;

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class GetBuildingsReq : MapsReadSvcReq
	{
		public override string MethodName => "GetBuildings";
	}
}
