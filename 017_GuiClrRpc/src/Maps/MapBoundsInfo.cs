#region using
using GuiClr.App.Maps;
using ProtoBuf;
#endregion using

namespace GuiClr.Rpc.Maps
{
	/// <summary>
	/// Rectangle given by two corners in latitude and longitude.
	/// </summary>
	[ProtoContract]
	public class MapBoundsInfo : IMapBoundsInfo
    {
		public MapBoundsInfo() { }

        /// <summary>
        /// Parameter order is south-west first, while the wire tags put north-east first as 1 and
        /// 2.
        /// </summary>
        public MapBoundsInfo(double southWestLat, double southWestLon, double northEastLat, double northEastLon)
        {
            SouthWestLat = southWestLat;
            SouthWestLon = southWestLon;
            NorthEastLat = northEastLat;
            NorthEastLon = northEastLon;
        }

		/// <summary>
		/// North east lat
		/// </summary>
		[ProtoMember(1)]
		public double NorthEastLat { get; set; }

		/// <summary>
		/// North east lon
		/// </summary>
		[ProtoMember(2)]
		public double NorthEastLon { get; set; }

		/// <summary>
		/// South west lat
		/// </summary>
		[ProtoMember(3)]
		public double SouthWestLat { get; set; }

		/// <summary>
		/// South west lon
		/// </summary>
		[ProtoMember(4)]
		public double SouthWestLon { get; set; }
	}
}
