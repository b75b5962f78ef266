using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System.Collections.Generic;
using System;

namespace Tranquility.Net {
    [GeneratedCode("codegen.py", "1.0")]
    public class TqDbTable : IEquatable<TqDbTable> {

        [JsonProperty(PropertyName = "name", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "columns", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("columns")]
        public List<TqDbColumn> Columns { get; set; }

        [JsonProperty(PropertyName = "primary_key")]
        [System.Text.Json.Serialization.JsonPropertyName("primary_key")]
        public List<string> PrimaryKey { get; set; }

        [JsonProperty(PropertyName = "namespace")]
        [System.Text.Json.Serialization.JsonPropertyName("namespace")]
        public string Namespace { get; set; }

        [JsonProperty(PropertyName = "indices")]
        [System.Text.Json.Serialization.JsonPropertyName("indices")]
        public List<TqDbTableIndex> Indices { get; set; }

        public bool Equals(TqDbTable other) {
            return other != null
                && Name == other.Name
                && Columns.NullHandlingSequenceEqual(other.Columns)
                && PrimaryKey.NullHandlingSequenceEqual(other.PrimaryKey)
                && Namespace == other.Namespace
                && Indices.NullHandlingSequenceEqual(other.Indices);
        }

        public override bool Equals(object obj) {
            return Equals(obj as TqDbTable);
        }

        public static bool operator ==(TqDbTable lhs, TqDbTable rhs) {
            if(lhs is null) return rhs is null;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(TqDbTable lhs, TqDbTable rhs) {
            return !(lhs == rhs);
        }

        public override int GetHashCode() {
            return (Name, Namespace).GetHashCode();
        }
    }
}
