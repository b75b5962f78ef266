/*
 * Request to the MapsModify service's DeleteBuildings method, naming a single building by its id
 * in field 1.
 */
#region using
using GuiClr.App;
using ProtoBuf;
#endregion using

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class DeleteBuildingReq : MapsModifySvcReq
	{
		public DeleteBuildingReq(MapBuildingGid buildingGid)
		{
			BuildingGid = buildingGid;
		}

		public override string MethodName => "DeleteBuildings";

		[ProtoMember(1)]
		public MapBuildingGid BuildingGid { get; set; }
	}
}
