using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;


namespace Tranquility.Net
{
    /// <summary>
    /// Tranquility Resource: NewService
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqNewService : TqResource, IEquatable<TqNewService>
    {
        public const string RESOURCE_TYPE = "NewService";

        /// <inheritdoc />
        public TqNewService() {
            this._Type = RESOURCE_TYPE;
        }
        
        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqNewService(string _type) {
            this._Type = _type;
        }

        /// <summary>
        /// If > 0, instances of this service should time out automatically after expiration_seconds
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("expiration_seconds")]
        [JsonProperty(PropertyName = "expiration_seconds")]
        public long? ExpirationSeconds { get; set; }
        /// <summary>
        /// Hostname where the service is running
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("host")]
        [JsonProperty(PropertyName = "host")]
        public string Host { get; set; }
        /// <summary>
        /// Unique identifier for the (service type, host, port) triple. If not specified, we will generate one.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        /// <summary>
        /// TCP port number the service is listening on
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("port")]
        [JsonProperty(PropertyName = "port", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        public ushort Port { get; set; }
        /// <summary>
        /// Routes reverse proxies should use to locate the service
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("routes")]
        [JsonProperty(PropertyName = "routes")]
        public List<TqProxyRoute> Routes { get; set; }
        /// <summary>
        /// Server on which this service is physically located
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("server_id")]
        [JsonProperty(PropertyName = "server_id")]
        public string ServerId { get; set; }
        /// <summary>
        /// Type of service
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("service_type")]
        [JsonProperty(PropertyName = "service_type", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        public string ServiceType { get; set; }
        /// <summary>
        /// Version number of the service
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("version")]
        [JsonProperty(PropertyName = "version")]
        public string Version { get; set; }

        private string[] RequiredFields = new string[] {"_type", "port", "service_type"};
        
        /// <inheritdoc />
        public override bool IsFieldRequired(string propertyName) {
            return RequiredFields.Contains(propertyName);
        }
        
        /// <inheritdoc />
        public override string GetUniqueId() {
            return Id;
        }
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        [JsonProperty(PropertyName = "_embedded")]
        public EmbeddableResources Embedded { get; set; }
        
        
        public class EmbeddableResources {}

        /// <inheritdoc />
        public bool Equals(TqNewService other) {
            if(other == null) return false;
            if(!base.Equals(other)) return false;
            
            if(this.ExpirationSeconds != other.ExpirationSeconds) return false;
            if(this.Host != other.Host) return false;
            if(this.Id != other.Id) return false;
            if(this.Port != other.Port) return false;
            if(!Routes.NullHandlingSequenceEqual(other.Routes)) return false;
            if(this.ServerId != other.ServerId) return false;
            if(this.ServiceType != other.ServiceType) return false;
            if(this.Version != other.Version) return false;
            
            return true;
        }
        
        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            return Equals(obj as TqNewService);
        }

        /// <inheritdoc />
        public override int GetHashCode() {
            return StringExtensions.GetHashCodeOrdinal(this.Id);
        }
        
        public static class FieldFilters
        {
            public const string ExpirationSeconds = "expiration_seconds";
            public const string Host = "host";
            public const string Id = "id";
            public const string Routes = "routes";
            public const string ServerId = "server_id";
            public const string Version = "version";
        }
        
        /// <inheritdoc />
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNewService>(TranquilitySerializer.Serialize(this, false), this.Context);
        }
        
        /// <inheritdoc />
        internal override void Validate() {
            if (_Type != RESOURCE_TYPE) {
                throw new SerializationException($"Invalid resource type -- expected NewService got {_Type}");
            }
        }
    }
}
