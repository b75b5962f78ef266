#pragma warning disable 1591
using Newtonsoft.Json;
using NodaTime;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqSoftwareUpdate: TqResource, IEquatable<TqSoftwareUpdate>
    {

        public const string RESOURCE_TYPE = "SoftwareUpdate";

        public TqSoftwareUpdate()
        {
            this._Type = RESOURCE_TYPE;
        }
    
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqSoftwareUpdate(
                   string _type
        )
        {
            this._Type = _type;
        }
       
        
        [JsonProperty(PropertyName = "arguments")]
        [JsonPropertyName("arguments")]
        public Dictionary<string, string> Arguments { get; set; }

        [JsonProperty(PropertyName = "creation_time", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("creation_time")]
        public Instant CreationTime { get; set; }

        [JsonProperty(PropertyName = "current_state")]
        [JsonPropertyName("current_state")]
        public TqSoftwareUpdateState? CurrentState { get; set; }

        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "software_package_id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("software_package_id")]
        public string SoftwarePackageId { get; set; }

        [JsonProperty(PropertyName = "status")]
        [JsonPropertyName("status")]
        public TqSoftwareUpdateOperationStatus? Status { get; set; }

        [JsonProperty(PropertyName = "target")]
        [JsonPropertyName("target")]
        public TqResourceRef Target { get; set; }

        [JsonProperty(PropertyName = "target_state")]
        [JsonPropertyName("target_state")]
        public TqSoftwareUpdateState? TargetState { get; set; }

        
        public static class FieldFilters
        {
            public const string Arguments = "arguments";
            public const string CurrentState = "current_state";
            public const string Status = "status";
            public const string Target = "target";
            public const string TargetState = "target_state";
        }


        public static class Rels
        {
            public const string Abort = "rel/abort";
            public const string Dependencies = "rel/dependencies";
            public const string Repair = "rel/repair";
            public const string Self = "rel/self";
            public const string Uninstall = "rel/uninstall";
        }

        public class EmbeddableResources
        {
            [JsonProperty(PropertyName = "rel/dependencies")]
            [JsonPropertyName("rel/dependencies")]
            public TqSoftwareUpdates Dependencies { get; set; }
        }
        /// <summary>
        /// Embeds the provided TqSoftwareUpdates resource collection representing this resource's dependencies.
        /// </summary>
        public void EmbedDependencies(TqSoftwareUpdates tqSoftwareUpdates)
        {
            if (tqSoftwareUpdates == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Dependencies = tqSoftwareUpdates;
        }

        private string[] RequiredFields = new string[] {
            "_type", "creation_time", "id", "software_package_id"
        };

        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }
        public override string GetUniqueId()
        {
            return Id;
        }
        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        public bool Equals(TqSoftwareUpdate other)
        {
            return other != null
                && base.Equals(other)
                  && ReferenceEquals(Arguments, other.Arguments)
                  && CreationTime == other.CreationTime
                  && CurrentState == other.CurrentState
                  && Id == other.Id
                  && SoftwarePackageId == other.SoftwarePackageId
                  && Status == other.Status
                  && Target == other.Target
                  && TargetState == other.TargetState
                ;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TqSoftwareUpdate);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCodeOrdinal();
        }

        public override object Clone() 
        {
            return TranquilitySerializer.DeserializeResource<TqSoftwareUpdate>(TranquilitySerializer.Serialize(this), Context);
        }

        internal override void Validate()
        {
            // Check valid resource type
            if (_Type != RESOURCE_TYPE)
            {
                throw new SerializationException("Invalid resource type -- expected " + RESOURCE_TYPE + " got " + _Type);
            }
        }

    }
    
}
#pragma warning restore 1591
