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
    /// <summary>Describes a phone number (type and number)</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqPhoneNumber : IEquatable<TqPhoneNumber> {
        /// <summary>Phone number type</summary>
        [JsonProperty(PropertyName = "type", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("type")]
        public TqPhoneType Type {get; set;}

        /// <summary>Phone number</summary>
        [JsonProperty(PropertyName = "number", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("number")]
        public string Number {get; set;}

        public bool Equals(TqPhoneNumber other) => other != null &&
            Type == other.Type &&
            Number == other.Number;
        public override bool Equals(object obj) => Equals(obj as TqPhoneNumber);
        public static bool operator == (TqPhoneNumber lhs, TqPhoneNumber rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqPhoneNumber lhs, TqPhoneNumber rhs) => !(lhs == rhs);
        public override int GetHashCode() => (Type, Number).GetHashCode();
    }
}
