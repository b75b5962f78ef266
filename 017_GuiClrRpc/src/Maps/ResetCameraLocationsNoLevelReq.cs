/*
 * Request to the MapsModify service's ResetCameraLocationsNoLevel method, listing the cameras to
 * reset without the level id that ResetCameraLocationsReq carries.
 */
#region using
using GuiClr.App;
using ProtoBuf;
using System.Collections.Generic;
#endregion using

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class ResetCameraLocationsNoLevelReq : MapsModifySvcReq
	{
		public ResetCameraLocationsNoLevelReq(IList<DeviceGid> deviceGids)
		{
			DeviceGids = deviceGids;
		}
		
		[ProtoMember(1)]
		public IList<DeviceGid> DeviceGids { get; set; } = new List<DeviceGid>();

		public override string MethodName => "ResetCameraLocationsNoLevel";
	}
}
