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
    public class TqPtzPresets : TqResourceCollection, IEquatable<TqPtzPresets> {

        public const string RESOURCE_TYPE = "PtzPresets";

        private string[] RequiredFields = {
            "_type",
			"ptz_presets",
		};

        public TqPtzPresets() : base() {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqPtzPresets(string _type) {
            _Type = _type;
        }

        /// <summary>
        /// Gets or sets the PtzPresets
        /// </summary>

        [JsonProperty(PropertyName = "ptz_presets", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("ptz_presets")]

        public List<TqPtzPreset> PtzPresets { get; set; }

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
            get => this.PtzPresets.Count;
        }

        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string ItemPropertyName {
            get => RESOURCE_TYPE;
        }

        public override IReadOnlyList<TResource> GetItems<TResource>() {
            return this.PtzPresets as IReadOnlyList<TResource>;
        }

        internal override void Join(TqResourceCollection other) {
            var otherActual = other as TqPtzPresets;
            if ((otherActual != null) && (otherActual.CollectionHeader != null)) {
                CollectionHeader = otherActual.CollectionHeader;
                CollectionHeader.StartIndex = 0;
                PtzPresets.AddRange(otherActual.PtzPresets);
            }
        }

        public bool Equals(TqPtzPresets other) {
            return other != null && base.Equals(other) 
            	&& object.Equals(CollectionHeader, other.CollectionHeader)

            	&& PtzPresets.NullHandlingSequenceEqual(other.PtzPresets)

;
        }

        public override bool Equals(object obj) {
            return Equals(obj as TqPtzPresets);
        }

        public override int GetHashCode() {
            return (
                base.GetHashCode(),
                CollectionHeader,
                PtzPresets?.Count
            ).GetHashCode();
        }

        public override object Clone() {
            return TranquilitySerializer.DeserializeResource<TqPtzPresets>(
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
