/*
 * Builds the request for the MapsModify service's AddBuildings method: a list of AddBuilding
 * entries, each holding a building id, its level infos, and name, address, outline and FmtId
 * strings, all tagged for protobuf serialization. The service name comes from MapsModifySvcReq and
 * the method name from the override here.
 */
#region using
using System.Collections.Generic;
using GuiClr.App;
using ProtoBuf;
#endregion using

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class AddBuilding
	{
		/// <summary>
		/// Property initializers run before this body, so passing null for levelInfos replaces the
		/// default empty list with null.
		/// </summary>
		public AddBuilding(MapBuildingGid buildingGid, IList<BuildingLevelInfo> levelInfos, string name, string address, string outline, string fmtId)
		{
			BuildingGid = buildingGid;
			LevelInfos = levelInfos;
			Name = name;
			Address = address;
			Outline = outline;
			FmtId = fmtId;
		}

		/// <summary>
		/// Building Gid
		/// </summary>
		[ProtoMember(1)]
		public MapBuildingGid BuildingGid { get; set; }

		/// <summary>
		/// Level Infos
		/// </summary>
		[ProtoMember(2)]
		public IList<BuildingLevelInfo> LevelInfos { get; set; } = new List<BuildingLevelInfo>();

		/// <summary>
		/// Building Name
		/// </summary>
		[ProtoMember(3)]
		public string Name { get; set; }

		/// <summary>
		/// Building Address
		/// </summary>
		[ProtoMember(4)]
		public string Address { get; set; }

		/// <summary>
		/// Outline
		/// </summary>
		[ProtoMember(5)]
		public string Outline { get; set; }

		/// <summary>
		/// Fmt Id
		/// </summary>
		[ProtoMember(6)]
		public string FmtId { get; set; }

	}

	[ProtoContract]
	public class AddBuildingsReq : MapsModifySvcReq
	{
		/// <summary>
		/// Likewise, a null buildings argument replaces the default empty list.
		/// </summary>
		public AddBuildingsReq(IList<AddBuilding> buildings)
		{
			Buildings = buildings;
		}

		[ProtoMember(1)]
		public IList<AddBuilding> Buildings { get; set; } = new List<AddBuilding>();

		// IMapSvcModifyRpcRequest
		public override string MethodName => "AddBuildings";
	}
}
