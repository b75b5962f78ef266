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
    /// <summary>Describes media metadata</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqMediaMetadata : IEquatable<TqMediaMetadata> {
        /// <summary>Media height in px</summary>
        [JsonProperty(PropertyName = "media_height")]
        [JsonPropertyName("media_height")]
        public long MediaHeight {get; set;}

        /// <summary>Absolute timestamp (UTC) for time media was captured</summary>
        [JsonProperty(PropertyName = "media_time")]
        [JsonPropertyName("media_time")]
        public Instant MediaTime {get; set;}

        /// <summary>Media width in px</summary>
        [JsonProperty(PropertyName = "media_width")]
        [JsonPropertyName("media_width")]
        public long MediaWidth {get; set;}

        public bool Equals(TqMediaMetadata other) => other != null &&
            MediaHeight == other.MediaHeight &&
            MediaTime == other.MediaTime &&
            MediaWidth == other.MediaWidth;
        public override bool Equals(object obj) => Equals(obj as TqMediaMetadata);
        public static bool operator == (TqMediaMetadata lhs, TqMediaMetadata rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqMediaMetadata lhs, TqMediaMetadata rhs) => !(lhs == rhs);
        public override int GetHashCode() => (MediaHeight, MediaTime, MediaWidth).GetHashCode();
    }
}
