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
    /// <summary>Host OS requirment</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqOSRequirement : IEquatable<TqOSRequirement> {
        /// <summary>Oldest allowable version</summary>
        [JsonProperty(PropertyName = "min_version")]
        [JsonPropertyName("min_version")]
        public string MinVersion {get; set;}

        /// <summary>Operating system type</summary>
        [JsonProperty(PropertyName = "os_type")]
        [JsonPropertyName("os_type")]
        public TqOSType OsType {get; set;}

        public bool Equals(TqOSRequirement other) => other != null &&
            MinVersion == other.MinVersion &&
            OsType == other.OsType;
        public override bool Equals(object obj) => Equals(obj as TqOSRequirement);
        public static bool operator == (TqOSRequirement lhs, TqOSRequirement rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqOSRequirement lhs, TqOSRequirement rhs) => !(lhs == rhs);
        public override int GetHashCode() => (MinVersion, OsType).GetHashCode();
    }
}
