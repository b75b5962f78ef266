/*
 * Response to GetOutdoorDevices: an Error plus a list of OutdoorDevice entries, each wrapping one
 * device id.
 */
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;
using ProtoBuf;

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class OutdoorDevice
	{
		public OutdoorDevice() { }

		public OutdoorDevice(DeviceGid deviceGid)
		{
			DeviceGid = deviceGid;
		}

		[ProtoMember(1)]
		public DeviceGid DeviceGid { get; set; }
	}

	[ProtoContract]
	public class GetOutdoorDevicesRsp : ProtoBufHelpers.IProtoBufRpcResponse
	{
		[ProtoMember(1)]
		public Error Error { get; set; }

		[ProtoMember(2)]
		public IList<OutdoorDevice> OutdoorDevices { get; set; } = new List<OutdoorDevice>();
	}
}
