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
    /// <summary>An IPv6 representation using standard CIDR</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqIPv6Ap : IEquatable<TqIPv6Ap> {
        /// <summary>Address</summary>
        [JsonProperty(PropertyName = "address", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("address")]
        public string Address {get; set;}

        /// <summary>Subnet prefix</summary>
        [JsonProperty(PropertyName = "prefix", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("prefix")]
        public long Prefix {get; set;}

        public bool Equals(TqIPv6Ap other) => other != null &&
            Address == other.Address &&
            Prefix == other.Prefix;
        public override bool Equals(object obj) => Equals(obj as TqIPv6Ap);
        public static bool operator == (TqIPv6Ap lhs, TqIPv6Ap rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqIPv6Ap lhs, TqIPv6Ap rhs) => !(lhs == rhs);
        public override int GetHashCode() => (Address, Prefix).GetHashCode();
    }
}
