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
    /// <summary>A class that defines how an email address looks in Tq</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqEmailContact : IEquatable<TqEmailContact> {
        /// <summary>Display name for the contact</summary>
        [JsonProperty(PropertyName = "name")]
        [JsonPropertyName("name")]
        public string Name {get; set;}

        /// <summary>The email address</summary>
        [JsonProperty(PropertyName = "email", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("email")]
        public string Email {get; set;}

        public bool Equals(TqEmailContact other) => other != null &&
            Name == other.Name &&
            Email == other.Email;
        public override bool Equals(object obj) => Equals(obj as TqEmailContact);
        public static bool operator == (TqEmailContact lhs, TqEmailContact rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqEmailContact lhs, TqEmailContact rhs) => !(lhs == rhs);
        public override int GetHashCode() => (Name, Email).GetHashCode();
    }
}
