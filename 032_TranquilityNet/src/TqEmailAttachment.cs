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
    /// <summary>A class that defines how an attachment looks in Tq</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqEmailAttachment : IEquatable<TqEmailAttachment> {
        /// <summary>The `content</summary>
        [JsonProperty(PropertyName = "content", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("content")]
        public string Content {get; set;}

        /// <summary>The `filename</summary>
        [JsonProperty(PropertyName = "filename", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("filename")]
        public string Filename {get; set;}

        /// <summary>The `type</summary>
        [JsonProperty(PropertyName = "type", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("type")]
        public string Type {get; set;}

        public bool Equals(TqEmailAttachment other) => other != null &&
            Content == other.Content &&
            Filename == other.Filename &&
            Type == other.Type;
        public override bool Equals(object obj) => Equals(obj as TqEmailAttachment);
        public static bool operator == (TqEmailAttachment lhs, TqEmailAttachment rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqEmailAttachment lhs, TqEmailAttachment rhs) => !(lhs == rhs);
        public override int GetHashCode() => (Content, Filename, Type).GetHashCode();
    }
}
