using System;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqSoftwarePackageDependency : IEquatable<TqSoftwarePackageDependency>
    {
        [JsonProperty(PropertyName = "min_version", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("min_version")]
        public string MinVersion { get; set; }
        [JsonProperty(PropertyName = "upgrade_code", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("upgrade_code")]
        public Guid UpgradeCode { get; set; }

        public bool Equals(TqSoftwarePackageDependency other)
        {
            return other != null &&
                MinVersion == other.MinVersion &&
                UpgradeCode == other.UpgradeCode;
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as TqSoftwarePackageDependency);
        }

        public static bool operator ==(TqSoftwarePackageDependency lhs, TqSoftwarePackageDependency rhs) => ReferenceEquals(lhs, null) ? ReferenceEquals(rhs, null) : lhs.Equals(rhs);
        public static bool operator !=(TqSoftwarePackageDependency lhs, TqSoftwarePackageDependency rhs) => !(lhs == rhs);
        public override int GetHashCode()
        {
            return (MinVersion, UpgradeCode).GetHashCode();
        }
    }
}
