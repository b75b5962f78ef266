#pragma warning disable CS0105
using System;
using System.Collections.Generic;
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
    /// <summary>A host requirement sent to tq-services</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqHostRequirement : IEquatable<TqHostRequirement> {
        /// <summary>Desired free disk space in Kb</summary>
        [JsonProperty(PropertyName = "disk_free")]
        [JsonPropertyName("disk_free")]
        public long DiskFree {get; set;}

        /// <summary>GPU type</summary>
        [JsonProperty(PropertyName = "gpu_type")]
        [JsonPropertyName("gpu_type")]
        public TqGpuType GpuType {get; set;}

        /// <summary>Description of operating system requirements</summary>
        [JsonProperty(PropertyName = "os_requirements")]
        [JsonPropertyName("os_requirements")]
        public List<TqOSRequirement> OsRequirements {get; set;}

        public bool Equals(TqHostRequirement other) => other != null &&
            DiskFree == other.DiskFree &&
            GpuType == other.GpuType &&
            OsRequirements.NullHandlingSequenceEqual(other.OsRequirements);
        public override bool Equals(object obj) => Equals(obj as TqHostRequirement);
        public static bool operator == (TqHostRequirement lhs, TqHostRequirement rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqHostRequirement lhs, TqHostRequirement rhs) => !(lhs == rhs);
        public override int GetHashCode() => (DiskFree, GpuType).GetHashCode();
    }
}
