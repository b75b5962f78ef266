using System.Collections.Generic;
using EagleClr;
using GuiClr.App;
using ProtoBuf;

namespace GuiClr.Rpc.Maps
{
	/// <summary>
	/// Links a level to its position within a building.
	/// </summary>
	[ProtoContract]
	public class BuildingLevelInfo
	{
		/// <summary>
		/// Level Gid
		/// </summary>
		[ProtoMember(1)]
		public Level Level { get; set; }

		/// <summary>
		/// The ordinal value which the level should appear within its parent building
		/// </summary>
		[ProtoMember(2)]
		public int Ordinal { get; set; }

		/// <summary>
		/// A parameterless constructor is needed for protobuf deserialisation.
		/// </summary>
		public BuildingLevelInfo() { }

		public BuildingLevelInfo(Level level, int ordinal)
		{
			Level = level;
			Ordinal = ordinal;
		}
	}

	/// <summary>
	/// One building as returned by GetBuildings; the tags match AddBuilding so both describe a
	/// building the same way.
	/// </summary>
	[ProtoContract]
	public class GetBuilding
	{
		/// <summary>
		/// Used by the serializer when reading the response.
		/// </summary>
		public GetBuilding() { }

		/// <summary>
		/// Building Gid
		/// </summary>
		[ProtoMember(1)]
		public MapBuildingGid BuildingGid { get; set; }

		/// <summary>
		/// Level infos associated with this building
		/// </summary>
		[ProtoMember(2)]
		public IList<BuildingLevelInfo> LevelInfos { get; set; } = new List<BuildingLevelInfo>();

		/// <summary>
		/// Building name
		/// </summary>
		[ProtoMember(3)]
		public string Name { get; set; }

		/// <summary>
		/// Building address
		/// </summary>
		[ProtoMember(4)]
		public string Address { get; set; }

		/// <summary>
		/// Outline of building
		/// </summary>
		[ProtoMember(5)]
		public string Outline { get; set; }

		/// <summary>
		/// Building Fmt Id
		/// </summary>
		[ProtoMember(6)]
		public string FmtId { get; set; }
	}

	/// <summary>
	/// Buildings is empty, not null, when the server sends none.
	/// </summary>
	[ProtoContract]
	public class GetBuildingsRsp : ProtoBufHelpers.IProtoBufRpcResponse
	{
		[ProtoMember(1)]
		public Error Error { get; set; }

		[ProtoMember(2)]
		public IList<GetBuilding> Buildings { get; set; } = new List<GetBuilding>();
	}
}
