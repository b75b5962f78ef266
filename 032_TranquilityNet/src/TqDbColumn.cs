using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System;

namespace Tranquility.Net {
    [GeneratedCode("codegen.py", "1.0")]
    public class TqDbColumn : IEquatable<TqDbColumn> {

        [JsonProperty(PropertyName = "name", Required = Newtonsoft.Json.Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "default")]
        [System.Text.Json.Serialization.JsonPropertyName("default")]
        public string Default { get; set; }

        [JsonProperty(PropertyName = "required", Required = Newtonsoft.Json.Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("required")]
        public bool Required { get; set; }

        [JsonProperty(PropertyName = "data_type", Required = Newtonsoft.Json.Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("data_type")]
        public string DataType { get; set; }

        [JsonProperty(PropertyName = "foreign_key")]
        [System.Text.Json.Serialization.JsonPropertyName("foreign_key")]
        public TqDbForeignKey ForeignKey { get; set; }

        public bool Equals(TqDbColumn other) {
            return other != null
                && Name == other.Name
                && Default == other.Default
                && Required == other.Required
                && DataType == other.DataType
                && ForeignKey == other.ForeignKey;
        }

        public override bool Equals(object obj) {
            return Equals(obj as TqDbColumn);
        }

        public static bool operator ==(TqDbColumn lhs, TqDbColumn rhs) {
            if(lhs is null) return rhs is null;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(TqDbColumn lhs, TqDbColumn rhs) {
            return !(lhs == rhs);
        }

        public override int GetHashCode() {
            return (Name, Default, Required, DataType, ForeignKey).GetHashCode();
        }
    }
}
