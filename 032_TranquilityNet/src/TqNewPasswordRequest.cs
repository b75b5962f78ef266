using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;


namespace Tranquility.Net
{
    /// <summary>
    /// Tranquility Resource: NewPasswordRequest
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqNewPasswordRequest : TqResource, IEquatable<TqNewPasswordRequest>
    {
        public const string RESOURCE_TYPE = "NewPasswordRequest";

        /// <inheritdoc />
        public TqNewPasswordRequest() {
            this._Type = RESOURCE_TYPE;
        }
        
        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqNewPasswordRequest(string _type) {
            this._Type = _type;
        }

        [System.Text.Json.Serialization.JsonPropertyName("change_password")]
        [JsonProperty(PropertyName = "change_password")]
        public bool? ChangePassword { get; set; }
        /// <summary>
        /// Password to set on the user's account.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("new_password")]
        [JsonProperty(PropertyName = "new_password", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        public string NewPassword { get; set; }

        private string[] RequiredFields = new string[] {"_type", "new_password"};
        
        /// <inheritdoc />
        public override bool IsFieldRequired(string propertyName) {
            return RequiredFields.Contains(propertyName);
        }
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        [JsonProperty(PropertyName = "_embedded")]
        public EmbeddableResources Embedded { get; set; }
        
        
        
        public class EmbeddableResources {}

        /// <inheritdoc />
        public bool Equals(TqNewPasswordRequest other) {
            if(other == null) return false;
            if(!base.Equals(other)) return false;
            
            if(this.ChangePassword != other.ChangePassword) return false;
            if(this.NewPassword != other.NewPassword) return false;
            
            return true;
        }
        
        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            return Equals(obj as TqNewPasswordRequest);
        }

        /// <inheritdoc />
        public override int GetHashCode() {
            return (base.GetHashCode(), this.ChangePassword, this.NewPassword).GetHashCode();
        }
        
        public static class FieldFilters
        {
            public const string ChangePassword = "change_password";
        }
        
        /// <inheritdoc />
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNewPasswordRequest>(TranquilitySerializer.Serialize(this, false), this.Context);
        }
        
        /// <inheritdoc />
        internal override void Validate() {
            if (_Type != RESOURCE_TYPE) {
                throw new SerializationException($"Invalid resource type -- expected NewPasswordRequest got {_Type}");
            }
        }
    }
}
