#region using
using System.Collections.Generic;
using GuiClr.App;
using ProtoBuf;
#endregion using

namespace GuiClr.Rpc.Maps
{
	/// <summary>
	/// One floor level of a building; field tags differ from the constructor's parameter order, so
	/// map by name, not position.
	/// </summary>
	[ProtoContract]
	public class Level
	{
		/// <summary>
		/// Needed by the serializer.
		/// </summary>
		public Level() { }
		/// <summary>
		/// Passing null for deviceGids replaces the default empty list with null.
		/// </summary>
		public Level(MapLevelGid levelGid, IList<DeviceGid> deviceGids,
			string fmtId, string geoLabel, string name, string coordinates, string source, string sourceType,
			string profile, string settings, string imgTransform, MapBoundsInfo mapBoundsInfo, bool useRaster)
		{
			LevelGid = levelGid;
			DeviceGids = deviceGids;
			FmtId = fmtId;
			GeoLabel = geoLabel;

			Name = name;
			Coordinates = coordinates;
			Source = source;
			SourceType = sourceType;
			Profile = profile;
			Settings = settings;

			ImgTransform = imgTransform;
			Bounds = mapBoundsInfo;
			UseRaster = useRaster;
		}

		/// <summary>
		/// Maps Gid
		/// </summary>
		[ProtoMember(1)]
		public MapLevelGid LevelGid { get; set; }

		/// <summary>
		/// Device Gids attached to the level
		/// </summary>
		[ProtoMember(2)]
		public IList<DeviceGid> DeviceGids { get; set; } = new List<DeviceGid>();

		/// <summary>
		/// Fmt Id
		/// </summary>
		[ProtoMember(3)]
		public string FmtId { get; set; }

		/// <summary>
		/// Geo Label
		/// </summary>
		[ProtoMember(4)]
		public string GeoLabel { get; set; }

		/// <summary>
		/// Image Transform
		/// </summary>
		[ProtoMember(5)]
		public string ImgTransform { get; set; }

		/// <summary>
		/// Coordinates
		/// </summary>
		[ProtoMember(6)]
		public string Coordinates { get; set; }

		/// <summary>
		/// Bounds
		/// </summary>
		[ProtoMember(7)]
		public MapBoundsInfo Bounds { get; set; }

		/// <summary>
		/// Name of the level
		/// </summary>
		[ProtoMember(8)]
		public string Name { get; set; }

		/// <summary>
		/// source
		/// </summary>
		[ProtoMember(9)]
		public string Source { get; set; }

		/// <summary>
		/// Source Type
		/// </summary>
		[ProtoMember(10)]
		public string SourceType { get; set; }

		/// <summary>
		/// profile
		/// </summary>
		[ProtoMember(11)]
		public string Profile { get; set; }

		/// <summary>
		/// Settings
		/// </summary>
		[ProtoMember(12)]
		public string Settings { get; set; }

		/// <summary>
		/// True is we use raster
		/// </summary>
		[ProtoMember(13)]
		public bool UseRaster { get; set; }
	}
}
