using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System.Collections.Generic;
using System;

namespace Tranquility.Net {
    [GeneratedCode("codegen.py", "1.0")]
    public class TqDbTableIndex : IEquatable<TqDbTableIndex> {

        [JsonProperty(PropertyName = "column_names", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("column_names")]
        public List<string> ColumnNames { get; set; }

        public bool Equals(TqDbTableIndex other) {
            return other != null
                && ColumnNames.NullHandlingSequenceEqual(other.ColumnNames);
        }

        public override bool Equals(object obj) {
            return Equals(obj as TqDbTableIndex);
        }

        public static bool operator ==(TqDbTableIndex lhs, TqDbTableIndex rhs) {
            if(lhs is null) return rhs is null;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(TqDbTableIndex lhs, TqDbTableIndex rhs) {
            return !(lhs == rhs);
        }

        public override int GetHashCode() {
            unchecked {
                int hash = 17;
                foreach (var name in ColumnNames) hash = hash * 31 + (name?.GetHashCode() ?? 0);
                return hash;
            }
        }
    }
}
