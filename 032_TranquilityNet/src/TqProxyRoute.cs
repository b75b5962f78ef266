#pragma warning disable CS0105
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.Extensions.Caching.Memory;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using Ardalis.GuardClauses;
using NodaTime;

namespace Tranquility.Net
{
    /// <summary>A request ruote that can get sent to be proxied by Tq</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqProxyRoute : IEquatable<TqProxyRoute> {
        /// <summary>An optional full link for the service. All other properties are ignored if this is specified</summary>
        [JsonProperty(PropertyName = "link")]
        [JsonPropertyName("link")]
        public string Link {get; set;}

        /// <summary>
        /// The link resource type
        /// /// Default value:
        /// ///    "System"
        /// </summary>
        [JsonProperty(PropertyName = "link_resource_type")]
        [JsonPropertyName("link_resource_type")]
        [DefaultValue("System")]
        public string LinkResourceType {get; set;}

        /// <summary>A string to prepend to the path we proxy as</summary>
        [JsonProperty(PropertyName = "path_prefix", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("path_prefix")]
        public string PathPrefix {get; set;}

        public static class Defaults
        {
            public const string LinkResourceType = "System";
        }

        public bool Equals(TqProxyRoute other) => other != null &&
            Link == other.Link &&
            LinkResourceType == other.LinkResourceType &&
            PathPrefix == other.PathPrefix;
        public override bool Equals(object obj) => Equals(obj as TqProxyRoute);
        public static bool operator == (TqProxyRoute lhs, TqProxyRoute rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqProxyRoute lhs, TqProxyRoute rhs) => !(lhs == rhs);
        public override int GetHashCode() => (Link, LinkResourceType, PathPrefix).GetHashCode();
    }
}
