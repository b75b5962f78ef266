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
    /// <summary>A geometric point in in Cartesian space</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqPoint : IEquatable<TqPoint> {
        /// <summary>X coordinate</summary>
        [JsonProperty(PropertyName = "x", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("x")]
        public double X {get; set;}

        /// <summary>Y coordinate</summary>
        [JsonProperty(PropertyName = "y", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("y")]
        public double Y {get; set;}

        public bool Equals(TqPoint other) => other != null &&
            X == other.X &&
            Y == other.Y;
        public override bool Equals(object obj) => Equals(obj as TqPoint);
        public static bool operator == (TqPoint lhs, TqPoint rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqPoint lhs, TqPoint rhs) => !(lhs == rhs);
        public override int GetHashCode() => (X, Y).GetHashCode();
    }
}
