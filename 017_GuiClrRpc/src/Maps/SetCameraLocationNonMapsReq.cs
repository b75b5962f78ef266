/*
 * Request to the MapsModify service's SetCameraLocationsNoMaps method, carrying camera positions
 * without the level id that SetCameraLocationsReq adds.
 */
#region using
using ProtoBuf;
using System.Collections.Generic;
#endregion using

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class SetCameraLocationNonMapsReq : MapsModifySvcReq
	{
		public SetCameraLocationNonMapsReq(IList<SetCameraLocation> cameraLocations)
		{
			CameraLocations = cameraLocations;
		}
		
		[ProtoMember(1)]
		public IList<SetCameraLocation> CameraLocations { get; set; } = new List<SetCameraLocation>();

		public override string MethodName => "SetCameraLocationsNoMaps";
	}
}
