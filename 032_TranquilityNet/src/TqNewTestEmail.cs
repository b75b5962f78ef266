using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;


namespace Tranquility.Net
{
    /// <summary>
    /// Tranquility Resource: NewTestEmail
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqNewTestEmail : TqResource, IEquatable<TqNewTestEmail>
    {
        public const string RESOURCE_TYPE = "NewTestEmail";

        /// <inheritdoc />
        public TqNewTestEmail() {
            this._Type = RESOURCE_TYPE;
        }
        
        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqNewTestEmail(string _type) {
            this._Type = _type;
        }

        /// <summary>
        /// Email to send
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("email")]
        [JsonProperty(PropertyName = "email", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        public TqNewEmail Email { get; set; }
        /// <summary>
        /// SMTP info to send email with
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("settings")]
        [JsonProperty(PropertyName = "settings", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        public TqSmtp Settings { get; set; }

        private string[] RequiredFields = new string[] {"_type", "email", "settings"};
        
        /// <inheritdoc />
        public override bool IsFieldRequired(string propertyName) {
            return RequiredFields.Contains(propertyName);
        }
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        [JsonProperty(PropertyName = "_embedded")]
        public EmbeddableResources Embedded { get; set; }
        
        
        
        public class EmbeddableResources {}

        /// <inheritdoc />
        public bool Equals(TqNewTestEmail other) {
            if(other == null) return false;
            if(!base.Equals(other)) return false;
            
            if(this.Email != other.Email) return false;
            if(this.Settings != other.Settings) return false;
            
            return true;
        }
        
        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            return Equals(obj as TqNewTestEmail);
        }

        /// <inheritdoc />
        public override int GetHashCode() {
            return (base.GetHashCode(), this.Email, this.Settings).GetHashCode();
        }
        
        /// <inheritdoc />
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNewTestEmail>(TranquilitySerializer.Serialize(this, false), this.Context);
        }
        
        /// <inheritdoc />
        internal override void Validate() {
            if (_Type != RESOURCE_TYPE) {
                throw new SerializationException($"Invalid resource type -- expected NewTestEmail got {_Type}");
            }
        }
    }
}
