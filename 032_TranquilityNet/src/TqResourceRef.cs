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
    /// <summary>Describes a resource reference used for our prefixed id system</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqResourceRef : IEquatable<TqResourceRef> {
        /// <summary>The id of the referenced resource</summary>
        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("id")]
        public string Id {get; set;}

        /// <summary>The type of the resource</summary>
        [JsonProperty(PropertyName = "type", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("type")]
        public string Type {get; set;}

        public bool Equals(TqResourceRef other) => other != null &&
            Id == other.Id &&
            Type == other.Type;
        public override bool Equals(object obj) => Equals(obj as TqResourceRef);
        public static bool operator == (TqResourceRef lhs, TqResourceRef rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqResourceRef lhs, TqResourceRef rhs) => !(lhs == rhs);
        public override int GetHashCode() => (Id, Type).GetHashCode();
    }
}
