/*
 * Response to SetCameraLocationsNoMaps, holding only per-device results, from which Error and
 * SpecificErrors are computed.
 */
using EagleClr;
using GuiClr.App;
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class SetCameraLocationNonMapsRsp : ProtoBufHelpers.IProtoBufRpcResponse, IMapCameraLocationResponse
	{
		[ProtoMember(1)]
		public IList<SetLocationCameraResult> Results { get; set; } = new List<SetLocationCameraResult>();

		public Error Error
		{
			get
			{
				// With no overall error field, a list with no failures, including an empty one,
				// reports Success; otherwise the first failure is returned.
				SetLocationCameraResult result = Results.FirstOrDefault(r => r.Error.IsFailure());

				if (result != null)
				{
					return result.Error;
				}
				else
				{
					return Error.Success;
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
					// A repeated DeviceGid makes Add throw.
					distinctErrors.Add(result.DeviceGid, result.Error);
				}

				return distinctErrors;
			}
		}
	}
}
