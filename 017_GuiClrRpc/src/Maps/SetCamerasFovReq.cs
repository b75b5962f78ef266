/*
 * Request to the MapsModify service's SetCamerasFov method with a list of per-camera field-of-view
 * settings; a null argument replaces the default empty list.
 */
#region using
using System.Collections.Generic;
using ProtoBuf;
#endregion using

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class SetCamerasFovReq : MapsModifySvcReq
	{
		public SetCamerasFovReq(IList<SetCameraFov> cameraFovs)
		{
			CameraFovs = cameraFovs;
		}
		
		[ProtoMember(1)]
		public IList<SetCameraFov> CameraFovs { get; set; } = new List<SetCameraFov>();

		public override string MethodName => "SetCamerasFov";
	}
}
