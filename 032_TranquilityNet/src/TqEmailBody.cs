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
    /// <summary>A class that defines how an email body looks in Tq</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqEmailBody : IEquatable<TqEmailBody> {
        /// <summary>The `content</summary>
        [JsonProperty(PropertyName = "content", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("content")]
        public string Content {get; set;}

        /// <summary>Type of email Tq should treat the body</summary>
        [JsonProperty(PropertyName = "type", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("type")]
        public TqEmailBodyType Type {get; set;}

        public bool Equals(TqEmailBody other) => other != null &&
            Content == other.Content &&
            Type == other.Type;
        public override bool Equals(object obj) => Equals(obj as TqEmailBody);
        public static bool operator == (TqEmailBody lhs, TqEmailBody rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqEmailBody lhs, TqEmailBody rhs) => !(lhs == rhs);
        public override int GetHashCode() => (Content, Type).GetHashCode();
    }
}
