using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using NodaTime;
using Newtonsoft.Json;

namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqDiscovery : TqResource, IEquatable<TqDiscovery>
    {
        public const string RESOURCE_TYPE = "Discovery";
        private string[] RequiredFields = { "_type" };

        public TqDiscovery() : base()
        {
            this._Type = RESOURCE_TYPE;
            this.IsDiscovering = false;
            this.IsInitializing = false;
        }

        [JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqDiscovery(string _type)
        {
            this._Type = _type;
        }

        [JsonProperty(PropertyName = "initiated")]
        [System.Text.Json.Serialization.JsonPropertyName("initiated")]
        public Instant? Initiated { get; set; }

        [DefaultValue(false)]
        [JsonProperty(PropertyName = "is_discovering")]
        [System.Text.Json.Serialization.JsonPropertyName("is_discovering")]
        public bool? IsDiscovering { get; set; }

        [DefaultValue(false)]
        [JsonProperty(PropertyName = "is_initializing")]
        [System.Text.Json.Serialization.JsonPropertyName("is_initializing")]
        public bool? IsInitializing { get; set; }

        [JsonProperty(PropertyName = "num_discovered")]
        [System.Text.Json.Serialization.JsonPropertyName("num_discovered")]
        public long? NumDiscovered { get; set; }

        [JsonProperty(PropertyName = "num_initialization_errors")]
        [System.Text.Json.Serialization.JsonPropertyName("num_initialization_errors")]
        public long? NumInitializationErrors { get; set; }

        [JsonProperty(PropertyName = "num_initialized")]
        [System.Text.Json.Serialization.JsonPropertyName("num_initialized")]
        public long? NumInitialized { get; set; }

        /// <inheritdoc />
        public override bool IsFieldRequired(string propertyName) =>
            this.RequiredFields.Contains(propertyName);

        [JsonProperty(PropertyName = "_embedded", Required = Required.Default)]
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded {get; set;}

        /// <inheritdoc />
        public bool Equals(TqDiscovery other)
        {
            if (other == null) return false;

            if (!base.Equals(other)) return false;
            if (this.Initiated != other.Initiated) return false;
            if (this.IsDiscovering != other.IsDiscovering) return false;
            if (this.IsInitializing != other.IsInitializing) return false;
            if (this.NumDiscovered != other.NumDiscovered) return false;
            if (this.NumInitializationErrors != other.NumInitializationErrors) return false;
            if (this.NumInitialized != other.NumInitialized) return false;

            return true;
        }

        /// <inheritdoc />
        public override bool Equals(object obj) => Equals(obj as TqDiscovery);

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                return (base.GetHashCode(), Initiated, IsDiscovering, IsInitializing, NumDiscovered, NumInitializationErrors, NumInitialized).GetHashCode();
            }
        }

        /// <inheritdoc />
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqDiscovery>(
                TranquilitySerializer.Serialize(this, false), Context);
        }

        /// <inheritdoc />
        internal override void Validate()
        {
            if (this._Type != RESOURCE_TYPE)
            {
                throw new SerializationException($"Invalid resource type -- expected Discovery got {this._Type}");
            }
        }

        /// <summary>
        /// Manages embedded resource fields for TqDiscovery
        /// </summary>
        public class EmbeddableResources
        {
        }

        public static class Defaults
        {
            public const bool IsDiscovering = false;
            public const bool IsInitializing = false;
        }

        public static class FieldFilters
        {
            public const string Initiated = "initiated";
            public const string IsDiscovering = "is_discovering";
            public const string IsInitializing = "is_initializing";
            public const string NumDiscovered = "num_discovered";
            public const string NumInitializationErrors = "num_initialization_errors";
            public const string NumInitialized = "num_initialized";
        }

        public static class Rels
        {
            public const string Self = "rel/self";
            public const string Trigger = "rel/trigger";
        }
    }
}
