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
    public class TqSoftwarePackage: TqResource, IEquatable<TqSoftwarePackage>
    {

        public const string RESOURCE_TYPE = "SoftwarePackage";

        public TqSoftwarePackage()
        {
            this._Type = RESOURCE_TYPE;
        }
    
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqSoftwarePackage(
                   string _type
        )
        {
            this._Type = _type;
        }
       
        
        [JsonProperty(PropertyName = "arg_install")]
        [JsonPropertyName("arg_install")]
        public string ArgInstall { get; set; }

        [JsonProperty(PropertyName = "arg_repair")]
        [JsonPropertyName("arg_repair")]
        public string ArgRepair { get; set; }

        [JsonProperty(PropertyName = "arg_uninstall")]
        [JsonPropertyName("arg_uninstall")]
        public string ArgUninstall { get; set; }

        [JsonProperty(PropertyName = "arg_update")]
        [JsonPropertyName("arg_update")]
        public string ArgUpdate { get; set; }

        [JsonProperty(PropertyName = "arguments")]
        [JsonPropertyName("arguments")]
        public List<TqPackageArgument> Arguments { get; set; }

        [JsonProperty(PropertyName = "dependencies")]
        [JsonPropertyName("dependencies")]
        public List<TqSoftwarePackageDependency> Dependencies { get; set; }

        [JsonProperty(PropertyName = "detect_command")]
        [JsonPropertyName("detect_command")]
        public string DetectCommand { get; set; }

        [JsonProperty(PropertyName = "host_requirement")]
        [JsonPropertyName("host_requirement")]
        public TqHostRequirement HostRequirement { get; set; }

        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "min_version")]
        [JsonPropertyName("min_version")]
        public string MinVersion { get; set; }

        [JsonProperty(PropertyName = "name")]
        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "type")]
        [JsonPropertyName("type")]
        public TqSoftwarePackageType? Type { get; set; }

        [JsonProperty(PropertyName = "upgrade_code", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("upgrade_code")]
        public Guid UpgradeCode { get; set; }

        [JsonProperty(PropertyName = "version", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("version")]
        public string Version { get; set; }

        
        public class EmbeddableResources
        {
        }



        public static class FieldFilters
        {
            public const string ArgInstall = "arg_install";
            public const string ArgRepair = "arg_repair";
            public const string ArgUninstall = "arg_uninstall";
            public const string ArgUpdate = "arg_update";
            public const string Arguments = "arguments";
            public const string Dependencies = "dependencies";
            public const string DetectCommand = "detect_command";
            public const string HostRequirement = "host_requirement";
            public const string MinVersion = "min_version";
            public const string Name = "name";
            public const string Type = "type";
        }


        public static class Rels
        {
            public const string Download = "rel/download";
            public const string ManagementModule = "rel/management_module";
            public const string Self = "rel/self";
        }

        private string[] RequiredFields = new string[] {
            "_type", "id", "upgrade_code", "version"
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

        public bool Equals(TqSoftwarePackage other)
        {
            return other != null
                && base.Equals(other)
                  && ArgInstall == other.ArgInstall
                  && ArgRepair == other.ArgRepair
                  && ArgUninstall == other.ArgUninstall
                  && ArgUpdate == other.ArgUpdate
                  && Arguments.NullHandlingSequenceEqual(other.Arguments)
                  && Dependencies.NullHandlingSequenceEqual(other.Dependencies)
                  && DetectCommand == other.DetectCommand
                  && HostRequirement == other.HostRequirement
                  && Id == other.Id
                  && MinVersion == other.MinVersion
                  && Name == other.Name
                  && Type == other.Type
                  && UpgradeCode == other.UpgradeCode
                  && Version == other.Version
                ;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TqSoftwarePackage);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCodeOrdinal();
        }

        public override object Clone() 
        {
            return TranquilitySerializer.DeserializeResource<TqSoftwarePackage>(TranquilitySerializer.Serialize(this), Context);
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
