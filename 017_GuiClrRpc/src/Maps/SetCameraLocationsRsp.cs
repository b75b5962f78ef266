/*
 * Defines SetLocationCameraResult, the per-device outcome also used by
 * SetCameraLocationNonMapsRsp, and the SetCameraLocations response, which adds an overall error.
 */
using EagleClr;
using GuiClr.App;
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class SetLocationCameraResult
	{
		[ProtoMember(1)]
		public Error Error { get; set; }

		[ProtoMember(2)]
		public DeviceGid DeviceGid { get; set; }
	}

	[ProtoContract]
	public class SetCameraLocationsRsp : ProtoBufHelpers.IProtoBufRpcResponse, IMapCameraLocationResponse
	{
		[ProtoMember(1)]
		public Error OverallError { get; set; }

		[ProtoMember(2)]
		public IList<SetLocationCameraResult> Results { get; set; } = new List<SetLocationCameraResult>();

		public Error Error
		{
			get
			{
				// A per-device failure takes priority; OverallError is returned only when no
				// result failed, as with an empty Results list.
				SetLocationCameraResult result = Results.FirstOrDefault(r => r.Error.IsFailure());

				if (result != null)
				{
					return result.Error;
				}
				else
				{
					return OverallError;
				}
			}
		}

		public Dictionary<Gid, Error> SpecificErrors
		{
			get
			{
				Dictionary<Gid, Error> distinctErrors = new Dictionary<Gid, Error>();

				foreach (SetLocationCameraResult result in Results)
				{
					// Every result is mapped, successes included; a duplicate DeviceGid makes Add
					// throw ArgumentException.
					distinctErrors.Add(result.DeviceGid, result.Error);
				}

				return distinctErrors;
			}
		}
	}
}
