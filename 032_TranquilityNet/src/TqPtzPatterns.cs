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
    public class TqPtzPatterns : TqResourceCollection, IEquatable<TqPtzPatterns> {

        public const string RESOURCE_TYPE = "PtzPatterns";

        private string[] RequiredFields = {
            "_type",
			"ptz_patterns",
		};

        public TqPtzPatterns() : base() {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqPtzPatterns(string _type) {
            _Type = _type;
        }

        /// <summary>
        /// Gets or sets the PtzPatterns
        /// </summary>

        [JsonProperty(PropertyName = "ptz_patterns", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("ptz_patterns")]

        public List<TqPtzPattern> PtzPatterns { get; set; }

        public override bool IsFieldRequired(string propertyName) {
            return RequiredFields.Contains(propertyName);
        }


		[JsonProperty(PropertyName = "_embedded")]
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        public class EmbeddableResources {
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override int NumItems {
            get => this.PtzPatterns.Count;
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string ItemPropertyName {
            get => RESOURCE_TYPE;
        }

        public override IReadOnlyList<TResource> GetItems<TResource>() {
            return this.PtzPatterns as IReadOnlyList<TResource>;
        }

        internal override void Join(TqResourceCollection other) {
            var otherActual = other as TqPtzPatterns;
            if ((otherActual != null) && (otherActual.CollectionHeader != null)) {
                CollectionHeader = otherActual.CollectionHeader;
                CollectionHeader.StartIndex = 0;
                PtzPatterns.AddRange(otherActual.PtzPatterns);
            }
        }

        public bool Equals(TqPtzPatterns other) {
            return other != null && base.Equals(other) 
            	&& object.Equals(CollectionHeader, other.CollectionHeader)

            	&& PtzPatterns.NullHandlingSequenceEqual(other.PtzPatterns)

;
        }

        public override bool Equals(object obj) {
            return Equals(obj as TqPtzPatterns);
        }

        public override int GetHashCode() {
            return (
                base.GetHashCode(),
                CollectionHeader,
                PtzPatterns?.Count
            ).GetHashCode();
        }

        public override object Clone() {
            return TranquilitySerializer.DeserializeResource<TqPtzPatterns>(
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
