/*
 * Protobuf shapes for a device's analytics load schema, plus lookups that map a codec, resolution
 * or framerate back to the schema's string key. AnomalousBehavior and ChipBoundingBoxInfo are
 * immutable value holders.
 */
using EagleClr;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
	[ProtoContract]
	public class RangeUint
	{
		[ProtoMember(1)]
		public uint Lower;
		[ProtoMember(2)]
		public uint Upper;
	}

	[ProtoContract]
	public class DetectionLoadDeviceSchema
	{
		[ProtoMember(1)]
		public IDictionary<string, MediaCoding> SupportedCodecs;

		[ProtoMember(2)]
		public IDictionary<string, RangeUint> ResolutionRanges;

		[ProtoMember(3)]
		public IDictionary<string, RangeUint> FramerateRanges;
	}

	public static class AnalyticsTypes
	{
		/// <summary>
		/// A null schema gives an empty string. A schema with no matching codec gives null, the Key
		/// of the default KeyValuePair.
		/// </summary>
		static public string GetSupportedCodecId(DetectionLoadDeviceSchema schema, MediaCoding codec)
		{
			if (schema != null)
			{
				var result = schema.SupportedCodecs.FirstOrDefault(c => c.Value == codec);
				return result.Key;
			}
			else
				return "";
		}

		/// <summary>
		/// Ranges are half-open: with Lower 480 and Upper 720, a resolution of 480 matches and 720
		/// does not. If ranges overlap, the first in dictionary enumeration order wins, and no
		/// match returns null.
		/// </summary>
		static public string GetResolutionRangeId(DetectionLoadDeviceSchema schema, uint resolution)
		{
			if (schema != null)
			{
				var resolutionRange = schema.ResolutionRanges.FirstOrDefault(r => resolution >= r.Value.Lower && resolution < r.Value.Upper);
				return resolutionRange.Key;
			}
			else
				return "";
		}

		static public string GetFramerateRangeId(DetectionLoadDeviceSchema schema, uint framerate)
		{
			if (schema != null)
			{
				// Uses the same half-open match and null-on-miss rule as the resolution lookup.
				var framerateRange = schema.FramerateRanges.FirstOrDefault(f => framerate >= f.Value.Lower && framerate < f.Value.Upper);
				return framerateRange.Key;
			}
			else
				return "";
		}
	}


	public class AnomalousBehavior
	{
		public AnomalyType AnomalyType { get; }
		public uint Rareness { get; }

		public AnomalousBehavior(AnomalyType anomalyType, uint rareness)
		{
			AnomalyType = anomalyType;
			Rareness = rareness;
		}
	}

	public class ChipBoundingBoxInfo : IBoundingBoxInfo
	{
		public ChipBoundingBoxInfo(uint objectId, ChipType chipType, DateTime timestamp, GuiClr.Geometry.Quad quad)
		{
			ObjectId = objectId;
			ChipType = chipType;
			Timestamp = timestamp;
			Quad = quad;
		}

		public uint ObjectId { get; }
		public ChipType ChipType { get; }
		public DateTime Timestamp { get; }
		public Geometry.Quad Quad { get; }
	}
}
