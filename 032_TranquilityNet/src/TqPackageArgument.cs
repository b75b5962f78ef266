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
    /// <summary>An argument required by the edge software being deployed</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqPackageArgument : IEquatable<TqPackageArgument> {
        /// <summary>default value if not applied in deployment call</summary>
        [JsonProperty(PropertyName = "default_value")]
        [JsonPropertyName("default_value")]
        public string DefaultValue {get; set;}

        /// <summary>name of argument, used to match names on database</summary>
        [JsonProperty(PropertyName = "name")]
        [JsonPropertyName("name")]
        public string Name {get; set;}

        /// <summary>Type of variable</summary>
        [JsonProperty(PropertyName = "type")]
        [JsonPropertyName("type")]
        public TqPackageArgumentType Type {get; set;}

        /// <summary>state in which the variable can be applied</summary>
        [JsonProperty(PropertyName = "supported_target_state")]
        [JsonPropertyName("supported_target_state")]
        public TqSoftwareUpdateState SupportedTargetState {get; set;}

        public bool Equals(TqPackageArgument other) => other != null &&
            DefaultValue == other.DefaultValue &&
            Name == other.Name &&
            Type == other.Type &&
            SupportedTargetState == other.SupportedTargetState;
        public override bool Equals(object obj) => Equals(obj as TqPackageArgument);
        public static bool operator == (TqPackageArgument lhs, TqPackageArgument rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqPackageArgument lhs, TqPackageArgument rhs) => !(lhs == rhs);
        public override int GetHashCode() => (DefaultValue, Name, Type, SupportedTargetState).GetHashCode();
    }
}
