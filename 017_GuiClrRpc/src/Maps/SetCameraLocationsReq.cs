/*
 * Request to the MapsModify service's SetCameraLocations method: positions for several cameras
 * plus a map level id in field 2.
 */
#region using
using GuiClr.App;
using ProtoBuf;
using System.Collections.Generic;
#endregion using

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class SetCameraLocationsReq : MapsModifySvcReq
	{
		/// <summary>
		/// A null cameraLocations replaces the default empty list.
		/// </summary>
		public SetCameraLocationsReq(IList<SetCameraLocation> cameraLocations, MapLevelGid levelGid)
		{
			CameraLocations = cameraLocations;
			LevelGid = levelGid;
		}
		
		[ProtoMember(1)]
		public IList<SetCameraLocation> CameraLocations { get; set; } = new List<SetCameraLocation>();

		[ProtoMember(2)]
		public MapLevelGid LevelGid { get; set; }

		public override string MethodName => "SetCameraLocations";
	}
}
