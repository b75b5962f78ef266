namespace Tranquility.Net {
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text.Json.Serialization;

    using Newtonsoft.Json;

    /// <summary>
    /// A set of services.
    /// </summary>
    // Type: Services
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqServices : TqResourceCollection, IEquatable<TqServices>
    {
        public const string                     RESOURCE_TYPE = "Services";
        private string[]                        RequiredFields = { "_type", "services" };

        //
        //  Fields
        //

        /// <summary>
        /// Services that match the requested filter parameters.
        /// </summary>
        [JsonProperty("services", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("services")]
        public List<TqService>                  Services { get; set; }

        // Instantiation

        public TqServices()
        {
            _Type = RESOURCE_TYPE;
        }
        
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqServices(string _type)
        {
            _Type = _type;
        }

        // Validation

        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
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

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override int NumItems =>
            Services.Count;

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override string ItemPropertyName =>
            TqServices.RESOURCE_TYPE;

        public override IReadOnlyList<TResource> GetItems<TResource>() =>
            (IReadOnlyList<TResource>)Services;

        internal override void Join(TqResourceCollection other)
        {
            if(other is TqServices services && services.CollectionHeader != null) {
                CollectionHeader = services.CollectionHeader;
                CollectionHeader.StartIndex = 0;
                Services.AddRange(services.Services);
            }
        }

        // Equality

        public bool Equals(TqServices other) =>
            other != null &&
            base.Equals(other) &&
            object.Equals(CollectionHeader, other.CollectionHeader) &&
            Services.NullHandlingSequenceEqual(other.Services);

        public override bool Equals(object obj) =>
            Equals(obj as TqServices);

        public override int GetHashCode() =>
            (base.GetHashCode(), CollectionHeader, Services?.Count).GetHashCode();

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqServices>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if(_Type != RESOURCE_TYPE) {
                throw new SerializationException($"Invalid resource type -- expected {RESOURCE_TYPE} got {_Type}");
            }
        }

        public static class Rels
        {
            public const string                 Add = "rel/add";
        }

        public static class Sort
        {
            public const string                 ServiceType = "service_type";
        }

        public enum Filters
        {
            [EnumMember(Value = "_system_id")]
            _SYSTEM_ID,
            [EnumMember(Value = "id")]
            ID,
            [EnumMember(Value = "has_status")]
            HAS_STATUS,
            [EnumMember(Value = "server_id")]
            SERVER_ID,
            [EnumMember(Value = "service_type")]
            SERVICE_TYPE,
        }
    }
}
