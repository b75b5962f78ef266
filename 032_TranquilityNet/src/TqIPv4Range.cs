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
    /// <summary>An IPv4 range</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqIPv4Range : IEquatable<TqIPv4Range> {
        /// <summary>Address</summary>
        [JsonProperty(PropertyName = "start_address", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("start_address")]
        public string StartAddress {get; set;}

        /// <summary>Address</summary>
        [JsonProperty(PropertyName = "end_address", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("end_address")]
        public string EndAddress {get; set;}

        public bool Equals(TqIPv4Range other) => other != null &&
            StartAddress == other.StartAddress &&
            EndAddress == other.EndAddress;
        public override bool Equals(object obj) => Equals(obj as TqIPv4Range);
        public static bool operator == (TqIPv4Range lhs, TqIPv4Range rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqIPv4Range lhs, TqIPv4Range rhs) => !(lhs == rhs);
        public override int GetHashCode() => (StartAddress, EndAddress).GetHashCode();
    }
}
