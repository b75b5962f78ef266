using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;


namespace Tranquility.Net
{
    /// <summary>
    /// Tranquility Resource: NewOrganization
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqNewOrganization : TqResource, IEquatable<TqNewOrganization>
    {
        public const string RESOURCE_TYPE = "NewOrganization";

        /// <inheritdoc />
        public TqNewOrganization() {
            this._Type = RESOURCE_TYPE;
        }
        
        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqNewOrganization(string _type) {
            this._Type = _type;
        }

        /// <summary>
        /// Name for the new organization
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        [JsonProperty(PropertyName = "name", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        public string Name { get; set; }
        /// <summary>
        /// Type for the new organization
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("type")]
        [JsonProperty(PropertyName = "type", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        public TqOrganizationType Type { get; set; }

        private string[] RequiredFields = new string[] {"_type", "name", "type"};
        
        /// <inheritdoc />
        public override bool IsFieldRequired(string propertyName) {
            return RequiredFields.Contains(propertyName);
        }
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        [JsonProperty(PropertyName = "_embedded")]
        public EmbeddableResources Embedded { get; set; }
        
        
        
        public class EmbeddableResources {}

        /// <inheritdoc />
        public bool Equals(TqNewOrganization other) {
            if(other == null) return false;
            if(!base.Equals(other)) return false;
            
            if(this.Name != other.Name) return false;
            if(this.Type != other.Type) return false;
            
            return true;
        }
        
        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            return Equals(obj as TqNewOrganization);
        }

        /// <inheritdoc />
        public override int GetHashCode() {
            return (base.GetHashCode(), this.Name, this.Type).GetHashCode();
        }
        
        /// <inheritdoc />
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNewOrganization>(TranquilitySerializer.Serialize(this, false), this.Context);
        }
        
        /// <inheritdoc />
        internal override void Validate() {
            if (_Type != RESOURCE_TYPE) {
                throw new SerializationException($"Invalid resource type -- expected NewOrganization got {_Type}");
            }
        }
    }
}
