using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System.Collections.Generic;
using System;

namespace Tranquility.Net {
    [GeneratedCode("codegen.py", "1.0")]
    public class TqDbEnumType : IEquatable<TqDbEnumType> {

        [JsonProperty(PropertyName = "name", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "values", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("values")]
        public List<string> Values { get; set; }

        public bool Equals(TqDbEnumType other) {
            return other != null
                && Name == other.Name
                && Values.NullHandlingSequenceEqual(other.Values);
        }

        public override bool Equals(object obj) {
            return Equals(obj as TqDbEnumType);
        }

        public static bool operator ==(TqDbEnumType lhs, TqDbEnumType rhs) {
            if(lhs is null) return rhs is null;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(TqDbEnumType lhs, TqDbEnumType rhs) {
            return !(lhs == rhs);
        }

        public override int GetHashCode() {
            return (Name, Values?.Count).GetHashCode();
        }
    }
}
