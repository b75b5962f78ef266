/*
 * Request to the MapsModify service's ResetCameraLocations method, naming the cameras to reset and
 * a map level id in field 2.
 */
#region using
using GuiClr.App;
using ProtoBuf;
using System.Collections.Generic;
#endregion using

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class ResetCameraLocationsReq : MapsModifySvcReq
	{
		/// <summary>
		/// A null deviceGids replaces the default empty list.
		/// </summary>
		public ResetCameraLocationsReq(IList<DeviceGid> deviceGids, MapLevelGid levelGid)
		{
			DeviceGids = deviceGids;
			LevelGid = levelGid;
		}
		
		[ProtoMember(1)]
		public IList<DeviceGid> DeviceGids { get; set; } = new List<DeviceGid>();

		[ProtoMember(2)]
		public MapLevelGid LevelGid { get; set; }

		public override string MethodName => "ResetCameraLocations";
	}
}
