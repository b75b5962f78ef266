#pragma warning disable CS0105
using System;
using System.CodeDom.Compiler;
using Microsoft.Extensions.Caching.Memory;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using Ardalis.GuardClauses;
using NodaTime;

namespace Tranquility.Net
{
    /// <summary>A geolocation for an event</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqGeolocation : IEquatable<TqGeolocation> {
        /// <summary>Altitude above ellipsoid in meters</summary>
        [JsonProperty(PropertyName = "altitude")]
        [JsonPropertyName("altitude")]
        public double Altitude {get; set;}

        /// <summary>Location latitude in degrees [-90.0, 90.0]</summary>
        [JsonProperty(PropertyName = "latitude", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("latitude")]
        public double Latitude {get; set;}

        /// <summary>Location longitude in degrees [-180.0, 180.0]</summary>
        [JsonProperty(PropertyName = "longitude", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("longitude")]
        public double Longitude {get; set;}

        public bool Equals(TqGeolocation other) => other != null &&
            Altitude == other.Altitude &&
            Latitude == other.Latitude &&
            Longitude == other.Longitude;
        public override bool Equals(object obj) => Equals(obj as TqGeolocation);
        public static bool operator == (TqGeolocation lhs, TqGeolocation rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqGeolocation lhs, TqGeolocation rhs) => !(lhs == rhs);
        public override int GetHashCode() => (Altitude, Latitude, Longitude).GetHashCode();
    }
}
