using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Web;
using Newtonsoft.Json;
using NodaTime;
using NodaTime.Serialization.JsonNet;
using System.Text.Json.Serialization;
using System.CodeDom.Compiler;

#pragma warning disable CS0649
namespace Tranquility.Net {
    [GeneratedCode("codegen.py", "1.0")]
    public class TqPtzPattern : TqResource, IEquatable<TqPtzPattern> {

        public const string RESOURCE_TYPE = "PtzPattern";

        private string[] RequiredFields = {
            "_type",
		};

        public TqPtzPattern() : base() {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqPtzPattern(string _type) {
            _Type = _type;
        }


        /// <summary>
        /// Gets or sets the Index
        /// </summary>

        [JsonProperty(PropertyName = "index")]
        [System.Text.Json.Serialization.JsonPropertyName("index")]

        public long? Index { get; set; }


        /// <summary>
        /// Gets or sets the Name
        /// </summary>

        [JsonProperty(PropertyName = "name")]
        [System.Text.Json.Serialization.JsonPropertyName("name")]

        public string Name { get; set; }

        public override bool IsFieldRequired(string propertyName) {
            return RequiredFields.Contains(propertyName);
        }


        public static class FieldFilters {
            public const string Index = "index";
            public const string Name = "name";
        }

        public static class Rels {
            /// <summary>
            /// Used for representation of this resource.
            /// </summary>
            public const string Self = "rel/self";
            /// <summary>
            /// Used when the resource representation is the root of a hierarchy
            /// </summary>
            public const string Start = "rel/start";
        }

		[JsonProperty(PropertyName = "_embedded")]
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        public class EmbeddableResources {
        }

        public bool Equals(TqPtzPattern other) {
            return other != null && base.Equals(other) 

            	&& Index == other.Index

            	&& Name == other.Name

;
        }

        public override bool Equals(object obj) {
            return Equals(obj as TqPtzPattern);
        }

        public override int GetHashCode() {
            return (
                base.GetHashCode(),
                Index,
                Name
            ).GetHashCode();
        }

        public override object Clone() {
            return TranquilitySerializer.DeserializeResource<TqPtzPattern>(
                TranquilitySerializer.Serialize(this, false),
                Context
            );
        }

        internal override void Validate() {
            if (_Type != RESOURCE_TYPE) {
                throw new SerializationException(
                    "Invalid resource type -- expected " + RESOURCE_TYPE + " got " + _Type 
                );
            }
        }


    }

}
