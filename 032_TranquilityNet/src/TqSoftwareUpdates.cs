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
    public class TqSoftwareUpdates: TqResourceCollection, IEquatable<TqSoftwareUpdates>
    {

        public const string RESOURCE_TYPE = "SoftwareUpdates";

        public TqSoftwareUpdates()
        {
            this._Type = RESOURCE_TYPE;
        }
    
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqSoftwareUpdates(
                   string _type
        )
        {
            this._Type = _type;
        }
       
        
        [JsonProperty(PropertyName = "software_updates", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("software_updates")]
        public List<TqSoftwareUpdate> SoftwareUpdates { get; set; }

        
        public enum Filters
        {
            [EnumMember(Value = "_system_id")]
           _SYSTEM_ID,
            [EnumMember(Value = "id")]
           ID,
            [EnumMember(Value = "status")]
           STATUS,
            [EnumMember(Value = "software_package_id")]
           SOFTWARE_PACKAGE_ID,
            [EnumMember(Value = "target")]
           TARGET,
        }

        public static class Rels
        {
            public const string Add = "rel/add";
            public const string Config = "rel/config";
        }

        public static class Sort
        {
            public const string Status = "status";
            public const string Target = "target";
        }

        public class EmbeddableResources
        {
            [JsonProperty(PropertyName = "rel/config")]
            [JsonPropertyName("rel/config")]
            public TqSoftwareUpdatesConfig Config { get; set; }
        }
        /// <summary>
        /// Embeds the provided TqSoftwareUpdatesConfig resource representing the configuration for this resource.
        /// </summary>
        public void EmbedConfig(TqSoftwareUpdatesConfig tqSoftwareUpdatesConfig)
        {
            if (tqSoftwareUpdatesConfig == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Config = tqSoftwareUpdatesConfig;
        }

        private string[] RequiredFields = new string[] {
            "_type", "software_updates"
        };

        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }

        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override int NumItems { get => SoftwareUpdates.Count; }
        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string ItemPropertyName { get => RESOURCE_TYPE; }
        public override IReadOnlyList<TResource> GetItems<TResource>() => (IReadOnlyList<TResource>)(object)SoftwareUpdates;
        internal override void Join(TqResourceCollection other)
        {
            if (other is TqSoftwareUpdates converted && converted.CollectionHeader != null)
            {
                CollectionHeader = converted.CollectionHeader;
                CollectionHeader.StartIndex = 0; // This gets left out of a joined response but we need it in our RC
                SoftwareUpdates.AddRange(converted.SoftwareUpdates);
            }
        }

        public bool Equals(TqSoftwareUpdates other)
        {
            return other != null
                && base.Equals(other)
                  && Equals(CollectionHeader, other.CollectionHeader)
                  && SoftwareUpdates.NullHandlingSequenceEqual(other.SoftwareUpdates)
                ;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TqSoftwareUpdates);
        }

        // Explanation: https://stackoverflow.com/questions/1646807/quick-and-simple-hash-code-combinations
        public override int GetHashCode()
        {
            return (base.GetHashCode(), CollectionHeader, SoftwareUpdates?.Count).GetHashCode();
        }

        public override object Clone() 
        {
            return TranquilitySerializer.DeserializeResource<TqSoftwareUpdates>(TranquilitySerializer.Serialize(this), Context);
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
