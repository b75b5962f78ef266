using System;
using System.Collections.Generic;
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
    public class TqResource_ResourceRefs : TqResource, IEquatable<TqResource_ResourceRefs> {

        public const string RESOURCE_TYPE = "Resource.ResourceRefs";

        private string[] RequiredFields = {
            "_type",
            "value",
		};

        public TqResource_ResourceRefs() : base() {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqResource_ResourceRefs(string _type) {
            _Type = _type;
        }

        /// <summary>
        /// Gets or sets the value
        /// </summary>

        [JsonProperty(PropertyName = "value", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("value")]

        public List<TqResourceRef> Value { get; set; }

        public override bool IsFieldRequired(string propertyName) {
            return RequiredFields.Contains(propertyName);
        }


		[JsonProperty(PropertyName = "_embedded")]
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        public class EmbeddableResources {
        }

        public bool Equals(TqResource_ResourceRefs other) {
            return other != null && base.Equals(other) 
            	&& Value.NullHandlingSequenceEqual(other.Value);
        }

        public override bool Equals(object obj) {
            return Equals(obj as TqResource_ResourceRefs);
        }

        public override int GetHashCode() {
            return (
                base.GetHashCode(),
                Value?.Count ?? 0
            ).GetHashCode();
        }

        public override object Clone() {
            return TranquilitySerializer.DeserializeResource<TqResource_ResourceRefs>(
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
