namespace Tranquility.Net {
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Text.Json.Serialization;

    using Newtonsoft.Json;

    /// <summary>
    /// Definition of a service.
    /// </summary>
    // Type: Service
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqService : TqResource, IEquatable<TqService>
    {
        public const string                     RESOURCE_TYPE = "Service";
        private string[]                        RequiredFields = { "_type", "id", "server_id", "service_type" };

        //
        //  Fields
        //

        /// <summary>
        /// Expiration time for service definitions in seconds. Service definitions that are not renewed before expiry may be removed. A value of -1 means never expires and the service must be explicitly deleted to be removed.
        /// </summary>
        [DefaultValue(Defaults.ExpirationSeconds)]
        [JsonProperty("expiration_seconds")]
        [JsonPropertyName("expiration_seconds")]
        public long?                            ExpirationSeconds { get; set; }

        /// <summary>
        /// Hostname or IP address of the service API endpoint.
        /// </summary>
        [JsonProperty("host")]
        [JsonPropertyName("host")]
        public string                           Host { get; set; }

        /// <summary>
        /// Unique identifier of the service.
        /// </summary>
        [JsonProperty("id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("id")]
        public string                           Id { get; set; }

        /// <summary>
        /// Port number of the service API endpoint.
        /// </summary>
        [JsonProperty("port")]
        [JsonPropertyName("port")]
        public ushort?                          Port { get; set; }

        /// <summary>
        /// For services that provide proxy functionality, a list of URL routes that should direct to the services API endpoint.
        /// </summary>
        [JsonProperty("routes")]
        [JsonPropertyName("routes")]
        public List<TqProxyRoute>               Routes { get; set; }

        /// <summary>
        /// Unique identifier of the server for which this service provides service.
        /// </summary>
        [JsonProperty("server_id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("server_id")]
        public string                           ServerId { get; set; }

        /// <summary>
        /// Declared type of the service. This is represented in the collection identifier, allowing the retrieval of services that provide a particular functionality.
        /// </summary>
        [JsonProperty("service_type", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("service_type")]
        public string                           ServiceType { get; set; }

        /// <summary>
        /// An array of status messages regarding the platform and/or operation of the service.
        /// </summary>
        [JsonProperty("status")]
        [JsonPropertyName("status")]
        public List<TqServiceStatus>            Status { get; set; }

        /// <summary>
        /// Provides a general indication as to the version of the service, which is not guaranteed to be standardised across all services.
        /// </summary>
        [JsonProperty("version")]
        [JsonPropertyName("version")]
        public string                           Version { get; set; }

        // Instantiation

        public TqService()
        {
            _Type = RESOURCE_TYPE;
            ExpirationSeconds = Defaults.ExpirationSeconds;
        }
        
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqService(string _type)
        {
            _Type = _type;
        }

        public static class Defaults
        {
            public const long                   ExpirationSeconds = 15L;
        }

        // Validation

        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }

        public override string GetUniqueId()
        {
            return Id;
        }

        // Collections

        /// <summary>
        /// Embeddable resources. This contains related resources, such as events, notifications and associated custom fields. These resources are automatically retrieved if field selection has been applied which includes an _embedded element.
        /// </summary>
        [JsonProperty("_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources              Embedded { get; set; }

        /// <summary>
        /// Contains definitions of all embeddable resources (such as audit events and notifications).
        /// </summary>
        ///
        public class EmbeddableResources
        {
            public EmbeddableResources()
            {
            }
        }

        /// <summary>
        /// A patch representing the differences (or part of a resource) between two <see cref="TqService"/> instances.
        /// </summary>
        public class Patch : PatchBase
        {
            /// <summary>
            /// Expiration time for service definitions in seconds. Service definitions that are not renewed before expiry may be removed. A value of -1 means never expires and the service must be explicitly deleted to be removed.
            /// </summary>
            private long?                  _expiration_seconds;
            [JsonProperty("expiration_seconds")]
            [JsonPropertyName("expiration_seconds")]
            public long?                   ExpirationSeconds
            {
                get => _expiration_seconds;
                set => Set(ref _expiration_seconds, value, "ExpirationSeconds");
            }

            /// <summary>
            /// Hostname or IP address of the service API endpoint.
            /// </summary>
            private string                 _host;
            [JsonProperty("host")]
            [JsonPropertyName("host")]
            public string                  Host
            {
                get => _host;
                set => Set(ref _host, value, "Host");
            }

            /// <summary>
            /// Port number of the service API endpoint.
            /// </summary>
            private ushort?                _port;
            [JsonProperty("port")]
            [JsonPropertyName("port")]
            public ushort?                 Port
            {
                get => _port;
                set => Set(ref _port, value, "Port");
            }

            /// <summary>
            /// For services that provide proxy functionality, a list of URL routes that should direct to the services API endpoint.
            /// </summary>
            private List<TqProxyRoute>      _routes;
            [JsonProperty("routes")]
            [JsonPropertyName("routes")]
            public List<TqProxyRoute>       Routes
            {
                get => _routes;
                set => Set(ref _routes, value, "Routes");
            }

            /// <summary>
            /// An array of status messages regarding the platform and/or operation of the service.
            /// </summary>
            private List<TqServiceStatus>   _status;
            [JsonProperty("status")]
            [JsonPropertyName("status")]
            public List<TqServiceStatus>    Status
            {
                get => _status;
                set => Set(ref _status, value, "Status");
            }

            /// <summary>
            /// Provides a general indication as to the version of the service, which is not guaranteed to be standardised across all services.
            /// </summary>
            private string                 _version;
            [JsonProperty("version")]
            [JsonPropertyName("version")]
            public string                  Version
            {
                get => _version;
                set => Set(ref _version, value, "Version");
            }
        }

        /// <summary>
        /// Creates a patch by comparing the diffs between two <see cref="TqService"/> instances.
        /// </summary>
        public Patch CreatePatch(TqService original)
        {
            var                     ret = new Patch();

            if(ExpirationSeconds != original.ExpirationSeconds) {
                ret.ExpirationSeconds = ExpirationSeconds;
            }
            if(Host != original.Host) {
                ret.Host = Host;
            }
            if(Port != original.Port) {
                ret.Port = Port;
            }
            if(!Routes.NullHandlingSequenceEqual(original.Routes)) {
                ret.Routes = Routes;
            }
            if(!Status.NullHandlingSequenceEqual(original.Status)) {
                ret.Status = Status;
            }
            if(Version != original.Version) {
                ret.Version = Version;
            }
            return ret;
        }

        /// <summary>
        /// Applies a patch to the current instance.
        /// </summary>
        public TqService ApplyPatch(Patch patch)
        {
            if(patch.IsFieldSet("ExpirationSeconds") && ExpirationSeconds != patch.ExpirationSeconds) { ExpirationSeconds = patch.ExpirationSeconds ?? Defaults.ExpirationSeconds; }
            if(patch.IsFieldSet("Host") && Host != patch.Host) { Host = patch.Host; }
            if(patch.IsFieldSet("Port") && Port != patch.Port) { Port = patch.Port; }
            if(patch.IsFieldSet("Routes") && !Routes.NullHandlingSequenceEqual(patch.Routes)) { Routes = patch.Routes; }
            if(patch.IsFieldSet("Status") && !Status.NullHandlingSequenceEqual(patch.Status)) { Status = patch.Status; }
            if(patch.IsFieldSet("Version") && Version != patch.Version) { Version = patch.Version; }
            return this;
        }

        // Equality

        public bool Equals(TqService other) =>
            other != null &&
            base.Equals(other) &&
            ExpirationSeconds == other.ExpirationSeconds &&
            Host == other.Host &&
            Id == other.Id &&
            Port == other.Port &&
            Routes.NullHandlingSequenceEqual(other.Routes) &&
            ServerId == other.ServerId &&
            ServiceType == other.ServiceType &&
            Status.NullHandlingSequenceEqual(other.Status) &&
            Version == other.Version;

        public override bool Equals(object obj) =>
            Equals(obj as TqService);

        public override int GetHashCode() =>
            Id.GetHashCodeOrdinal();

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqService>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if(_Type != RESOURCE_TYPE) {
                throw new SerializationException($"Invalid resource type -- expected {RESOURCE_TYPE} got {_Type}");
            }
        }

        public static class Rels
        {
            public const string                 Delete = "rel/delete";
            public const string                 Edit = "rel/edit";
            public const string                 Renew = "rel/renew";
            public const string                 Self = "rel/self";
        }

        public static class FieldFilters
        {
            public const string                 ExpirationSeconds = "expiration_seconds";
            public const string                 Host = "host";
            public const string                 Port = "port";
            public const string                 Routes = "routes";
            public const string                 Status = "status";
            public const string                 Version = "version";
        }
    }
}
