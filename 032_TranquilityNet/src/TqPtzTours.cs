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
    public class TqPtzTours : TqResourceCollection, IEquatable<TqPtzTours> {

        public const string RESOURCE_TYPE = "PtzTours";

        private string[] RequiredFields = {
            "_type",
			"ptz_tours",
		};

        public TqPtzTours() : base() {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqPtzTours(string _type) {
            _Type = _type;
        }

        /// <summary>
        /// Gets or sets the PtzTours
        /// </summary>

        [JsonProperty(PropertyName = "ptz_tours", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("ptz_tours")]

        public List<TqPtzTour> PtzTours { get; set; }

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
            get => this.PtzTours.Count;
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string ItemPropertyName {
            get => RESOURCE_TYPE;
        }

        public override IReadOnlyList<TResource> GetItems<TResource>() {
            return this.PtzTours as IReadOnlyList<TResource>;
        }

        internal override void Join(TqResourceCollection other) {
            var otherActual = other as TqPtzTours;
            if ((otherActual != null) && (otherActual.CollectionHeader != null)) {
                CollectionHeader = otherActual.CollectionHeader;
                CollectionHeader.StartIndex = 0;
                PtzTours.AddRange(otherActual.PtzTours);
            }
        }

        public bool Equals(TqPtzTours other) {
            return other != null && base.Equals(other) 
            	&& object.Equals(CollectionHeader, other.CollectionHeader)

            	&& PtzTours.NullHandlingSequenceEqual(other.PtzTours)

;
        }

        public override bool Equals(object obj) {
            return Equals(obj as TqPtzTours);
        }

        public override int GetHashCode() {
            return (
                base.GetHashCode(),
                CollectionHeader,
                PtzTours?.Count
            ).GetHashCode();
        }

        public override object Clone() {
            return TranquilitySerializer.DeserializeResource<TqPtzTours>(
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
