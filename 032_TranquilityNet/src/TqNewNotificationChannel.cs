using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;


namespace Tranquility.Net
{
    /// <summary>
    /// Tranquility Resource: NewNotificationChannel
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqNewNotificationChannel : TqResource, IEquatable<TqNewNotificationChannel>
    {
        public const string RESOURCE_TYPE = "NewNotificationChannel";

        /// <inheritdoc />
        public TqNewNotificationChannel() {
            this._Type = RESOURCE_TYPE;
        }
        
        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqNewNotificationChannel(string _type) {
            this._Type = _type;
        }

        /// <summary>
        /// Protocol to use when sending alerts
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("protocol")]
        [JsonProperty(PropertyName = "protocol")]
        public TqNotificationProtocol? Protocol { get; set; }
        /// <summary>
        /// Maximum number of notifications to send in one window.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("rate_limit")]
        [JsonProperty(PropertyName = "rate_limit")]
        public long? RateLimit { get; set; }
        /// <summary>
        /// Time window over which to limit notification.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("rate_window")]
        [JsonProperty(PropertyName = "rate_window")]
        public long? RateWindow { get; set; }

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
        public bool Equals(TqNewNotificationChannel other) {
            if(other == null) return false;
            if(!base.Equals(other)) return false;
            
            if(this.Protocol != other.Protocol) return false;
            if(this.RateLimit != other.RateLimit) return false;
            if(this.RateWindow != other.RateWindow) return false;
            
            return true;
        }
        
        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            return Equals(obj as TqNewNotificationChannel);
        }

        /// <inheritdoc />
        public override int GetHashCode() {
            return (base.GetHashCode(), this.Protocol, this.RateLimit, this.RateWindow).GetHashCode();
        }
        
        public static class FieldFilters
        {
            public const string Protocol = "protocol";
            public const string RateLimit = "rate_limit";
            public const string RateWindow = "rate_window";
        }
        
        /// <inheritdoc />
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNewNotificationChannel>(TranquilitySerializer.Serialize(this, false), this.Context);
        }
        
        /// <inheritdoc />
        internal override void Validate() {
            if (_Type != RESOURCE_TYPE) {
                throw new SerializationException($"Invalid resource type -- expected NewNotificationChannel got {_Type}");
            }
        }
    }
}
