using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System;

namespace Tranquility.Net {
    [GeneratedCode("codegen.py", "1.0")]
    public class TqDbForeignKey : IEquatable<TqDbForeignKey> {

        [JsonProperty(PropertyName = "foreign_table", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("foreign_table")]
        public string ForeignTable { get; set; }

        [JsonProperty(PropertyName = "foreign_column", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("foreign_column")]
        public string ForeignColumn { get; set; }

        public bool Equals(TqDbForeignKey other) {
            return other != null
                && ForeignTable == other.ForeignTable
                && ForeignColumn == other.ForeignColumn;
        }

        public override bool Equals(object obj) {
            return Equals(obj as TqDbForeignKey);
        }

        public static bool operator ==(TqDbForeignKey lhs, TqDbForeignKey rhs) {
            if(lhs is null) return rhs is null;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(TqDbForeignKey lhs, TqDbForeignKey rhs) {
            return !(lhs == rhs);
        }

        public override int GetHashCode() {
            return (ForeignTable, ForeignColumn).GetHashCode();
        }
    }
}
