/*
 * One camera's field-of-view settings for SetCamerasFovReq: a device id with rotation, width,
 * height and distance as doubles in protobuf fields 1 to 5.
 */
#region using
using GuiClr.App;
using ProtoBuf;
#endregion using

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class SetCameraFov
	{
		/// <summary>
		/// Values are stored as given, with no range checks.
		/// </summary>
		public SetCameraFov(DeviceGid deviceGid, double rotation, double width, double height, double distance)
		{
			DeviceGid = deviceGid;
			Rotation = rotation;
			Width = width;
			Height = height;
			Distance = distance;
		}

		[ProtoMember(1)]
		public DeviceGid DeviceGid { get; set; }

		[ProtoMember(2)]
		public double Rotation { get; set; }

		[ProtoMember(3)]
		public double Width { get; set; }

		[ProtoMember(4)]
		public double Height { get; set; }

		[ProtoMember(5)]
		public double Distance { get; set; }
	}
}
