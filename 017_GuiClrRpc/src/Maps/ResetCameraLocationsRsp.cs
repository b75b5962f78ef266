/*
 * Response to a camera location reset: an overall error plus one result per device, turned into
 * Error and SpecificErrors for IMapCameraLocationResponse.
 */
using EagleClr;
using GuiClr.App;
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Rpc.Maps
{
	[ProtoContract]
	public class ResetLocationCameraResult
	{
		[ProtoMember(1)]
		public Error Error { get; set; }

		[ProtoMember(2)]
		public DeviceGid DeviceGid { get; set; }
	}

	[ProtoContract]
	public class ResetCameraLocationsRsp : ProtoBufHelpers.IProtoBufRpcResponse, IMapCameraLocationResponse
	{
		[ProtoMember(1)]
		public Error OverallError { get; set; }

		[ProtoMember(2)]
		public IList<ResetLocationCameraResult> Results { get; set; } = new List<ResetLocationCameraResult>();

		/// <summary>
		/// Error interpreted from the Results or Overall
		/// </summary>
		public Error Error
		{
			get
			{
				// The first failing per-device error wins; for example, results [ok, A fails, B
				// fails] give A's error, and OverallError is returned only if none fail.
				ResetLocationCameraResult result = Results.FirstOrDefault(r => r.Error.IsFailure());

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

				foreach (ResetLocationCameraResult result in Results)
				{
					// Successes are mapped too; a repeated DeviceGid makes Add throw
					// ArgumentException.
					distinctErrors.Add(result.DeviceGid, result.Error);
				}

				return distinctErrors;
			}
		}
	}
}
