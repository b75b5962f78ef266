/*
 * One camera's position, a device id with latitude, longitude and altitude, sent in lists by
 * SetCameraLocationsReq and SetCameraLocationNonMapsReq.
 */
#region using
using GuiClr.App;
using ProtoBuf;
#endregion using

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class SetCameraLocation
	{
		/// <summary>
		/// Coordinates are stored as passed, with no range checks, so any value is serialized
		/// unchanged.
		/// </summary>
		public SetCameraLocation(DeviceGid deviceGid, double latitude, double longitude, double altitude)
		{
			DeviceGid = deviceGid;
			Latitude = latitude;
			Longitude = longitude;
			Altitude = altitude;
		}

		/// <summary>
		/// DeviceGid
		/// </summary>
		[ProtoMember(1)]
		public DeviceGid DeviceGid { get; set; }

		/// <summary>
		/// Latitude
		/// </summary>
		[ProtoMember(2)]
		public double Latitude { get; set; }

		/// <summary>
		/// Longitude
		/// </summary>
		[ProtoMember(3)]
		public double Longitude { get; set; }

		/// <summary>
		/// Altitude
		/// </summary>
		[ProtoMember(4)]
		public double Altitude { get; set; }

	}
}
