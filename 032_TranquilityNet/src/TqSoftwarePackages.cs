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
    public class TqSoftwarePackages: TqResourceCollection, IEquatable<TqSoftwarePackages>
    {

        public const string RESOURCE_TYPE = "SoftwarePackages";

        public TqSoftwarePackages()
        {
            this._Type = RESOURCE_TYPE;
        }
    
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqSoftwarePackages(
                   string _type
        )
        {
            this._Type = _type;
        }
       
        
        [JsonProperty(PropertyName = "software_packages", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("software_packages")]
        public List<TqSoftwarePackage> SoftwarePackages { get; set; }

        
        public enum Filters
        {
            [EnumMember(Value = "_system_id")]
           _SYSTEM_ID,
            [EnumMember(Value = "id")]
           ID,
            [EnumMember(Value = "latest_version")]
           LATEST_VERSION,
            [EnumMember(Value = "name")]
           NAME,
            [EnumMember(Value = "upgrade_code")]
           UPGRADE_CODE,
            [EnumMember(Value = "version")]
           VERSION,
        }

        public class EmbeddableResources
        {
        }


        public static class Rels
        {
            public const string Add = "rel/add";
            public const string Refresh = "rel/refresh";
        }

        public static class Sort
        {
            public const string Name = "name";
            public const string UpgradeCode = "upgrade_code";
            public const string Version = "version";
        }

        private string[] RequiredFields = new string[] {
            "_type", "software_packages"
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
        public override int NumItems { get => SoftwarePackages.Count; }
        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string ItemPropertyName { get => RESOURCE_TYPE; }
        public override IReadOnlyList<TResource> GetItems<TResource>() => (IReadOnlyList<TResource>)(object)SoftwarePackages;
        internal override void Join(TqResourceCollection other)
        {
            if (other is TqSoftwarePackages converted && converted.CollectionHeader != null)
            {
                CollectionHeader = converted.CollectionHeader;
                CollectionHeader.StartIndex = 0; // This gets left out of a joined response but we need it in our RC
                SoftwarePackages.AddRange(converted.SoftwarePackages);
            }
        }

        public bool Equals(TqSoftwarePackages other)
        {
            return other != null
                && base.Equals(other)
                  && Equals(CollectionHeader, other.CollectionHeader)
                  && SoftwarePackages.NullHandlingSequenceEqual(other.SoftwarePackages)
                ;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TqSoftwarePackages);
        }

        // Explanation: https://stackoverflow.com/questions/1646807/quick-and-simple-hash-code-combinations
        public override int GetHashCode()
        {
            return (base.GetHashCode(), CollectionHeader, SoftwarePackages?.Count).GetHashCode();
        }

        public override object Clone() 
        {
            return TranquilitySerializer.DeserializeResource<TqSoftwarePackages>(TranquilitySerializer.Serialize(this), Context);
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
