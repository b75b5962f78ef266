#pragma warning disable CS0105
using System;
using System.CodeDom.Compiler;
using System.Linq;
using Microsoft.Extensions.Caching.Memory;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using Ardalis.GuardClauses;
using NodaTime;

namespace Tranquility.Net
{
    /// <summary>Polar coordinates for ptz cameras (in degrees)</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqPolarPtzPoint : IEquatable<TqPolarPtzPoint> {
        /// <summary>Value in degrees from [-180, 180)</summary>
        [JsonProperty(PropertyName = "pan", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("pan")]
        public double Pan {get; set;}

        /// <summary>Value in degrees from [-90, 90]</summary>
        [JsonProperty(PropertyName = "tilt", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("tilt")]
        public double Tilt {get; set;}

        public bool Equals(TqPolarPtzPoint other) => other != null &&
            Pan == other.Pan &&
            Tilt == other.Tilt;
        public override bool Equals(object obj) => Equals(obj as TqPolarPtzPoint);
        public static bool operator == (TqPolarPtzPoint lhs, TqPolarPtzPoint rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqPolarPtzPoint lhs, TqPolarPtzPoint rhs) => !(lhs == rhs);
        public override int GetHashCode() => (Pan, Tilt).GetHashCode();
    }
}
