using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;


namespace Tranquility.Net
{
    /// <summary>
    /// Tranquility Resource: NewServer
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqNewServer : TqResource, IEquatable<TqNewServer>
    {
        public const string RESOURCE_TYPE = "NewServer";

        /// <inheritdoc />
        public TqNewServer() {
            this._Type = RESOURCE_TYPE;
        }
        
        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqNewServer(string _type) {
            this._Type = _type;
        }

        /// <summary>
        /// Server's UUID
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        /// <summary>
        /// Server name
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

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
        public bool Equals(TqNewServer other) {
            if(other == null) return false;
            if(!base.Equals(other)) return false;
            
            if(this.Id != other.Id) return false;
            if(this.Name != other.Name) return false;
            
            return true;
        }
        
        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            return Equals(obj as TqNewServer);
        }

        /// <inheritdoc />
        public override int GetHashCode() {
            return StringExtensions.GetHashCodeOrdinal(this.Id);
        }
        
        /// <inheritdoc />
        public override string GetUniqueId() {
            return Id;
        }
        
        public static class FieldFilters
        {
            public const string Id = "id";
            public const string Name = "name";
        }
        
        /// <inheritdoc />
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNewServer>(TranquilitySerializer.Serialize(this, false), this.Context);
        }
        
        /// <inheritdoc />
        internal override void Validate() {
            if (_Type != RESOURCE_TYPE) {
                throw new SerializationException($"Invalid resource type -- expected NewServer got {_Type}");
            }
        }
    }
}
