using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;


namespace Tranquility.Net
{
    /// <summary>
    /// Tranquility Resource: NewSoftwareUpdate
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqNewSoftwareUpdate : TqResource, IEquatable<TqNewSoftwareUpdate>
    {
        public const string RESOURCE_TYPE = "NewSoftwareUpdate";

        /// <inheritdoc />
        public TqNewSoftwareUpdate() {
            this._Type = RESOURCE_TYPE;
        }
        
        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqNewSoftwareUpdate(string _type) {
            this._Type = _type;
        }

        /// <summary>
        /// Package arguments. Only if no software_package_id is set.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("arguments")]
        [JsonProperty(PropertyName = "arguments")]
        public Dictionary<string, string> Arguments { get; set; }
        /// <summary>
        /// Package to load
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("software_package_id")]
        [JsonProperty(PropertyName = "software_package_id")]
        public string SoftwarePackageId { get; set; }
        /// <summary>
        /// Target to have update the software
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("target")]
        [JsonProperty(PropertyName = "target")]
        public TqResourceRef Target { get; set; }

        private string[] RequiredFields = new string[] {"_type"};
        
        /// <inheritdoc />
        public override bool IsFieldRequired(string propertyName) {
            return RequiredFields.Contains(propertyName);
        }
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        [JsonProperty(PropertyName = "_embedded")]
        public EmbeddableResources Embedded { get; set; }
        
        
        
        public class EmbeddableResources {}

        /// <inheritdoc />
        public bool Equals(TqNewSoftwareUpdate other) {
            if(other == null) return false;
            if(!base.Equals(other)) return false;
            
            if(!this.Arguments.DictionaryEqual(other.Arguments)) return false;
            if(this.SoftwarePackageId != other.SoftwarePackageId) return false;
            if(this.Target != other.Target) return false;
            
            return true;
        }
        
        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            return Equals(obj as TqNewSoftwareUpdate);
        }

        /// <inheritdoc />
        public override int GetHashCode() {
            return (base.GetHashCode(), this.Arguments?.Count, this.SoftwarePackageId, this.Target).GetHashCode();
        }
        
        public static class FieldFilters
        {
            public const string Arguments = "arguments";
            public const string SoftwarePackageId = "software_package_id";
            public const string Target = "target";
        }
        
        /// <inheritdoc />
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNewSoftwareUpdate>(TranquilitySerializer.Serialize(this, false), this.Context);
        }
        
        /// <inheritdoc />
        internal override void Validate() {
            if (_Type != RESOURCE_TYPE) {
                throw new SerializationException($"Invalid resource type -- expected NewSoftwareUpdate got {_Type}");
            }
        }
    }
}
