using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using NodaTime;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Newtonsoft.Json.Serialization;
using NodaTime.Serialization.JsonNet;
using NodaTime.Serialization.SystemTextJson;
using System.Collections.Generic;
namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqSoftwareUpdatesConfig : TqResource, IEquatable<TqSoftwareUpdatesConfig>
    {
        public const string RESOURCE_TYPE = "SoftwareUpdatesConfig";
        [DefaultValue(false)]
        [JsonProperty(PropertyName = "auto_reboot")]
        [JsonPropertyName("auto_reboot")]
        public bool?                 AutoReboot                   { get; set; }
        /// <summary>
        /// Instantiate a TqSoftwareUpdatesConfig instance with no properties set.
        /// </summary>
        public TqSoftwareUpdatesConfig()
        {
            _Type = RESOURCE_TYPE;
            AutoReboot = false;
        }
        /// <summary>
        /// Instantiate a TqSoftwareUpdatesConfig instance with all of its required properties set.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqSoftwareUpdatesConfig(string                _type)
        {
            _Type                   = _type;
        }
        // Required fields.
        private string[] RequiredFields = {"_type"};
        /// <summary>
        /// Return true iff the given JSON property (using for example nameof(AccountEventTypeReason.foo)) corresponds to a required field.
        /// </summary>
        public override bool IsFieldRequired(string propertyName) => RequiredFields.Contains(propertyName);
        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public TqSoftwareUpdatesConfig.EmbeddableResources Embedded { get; set; }
        public class EmbeddableResources
        {
            public EmbeddableResources()
            {
            }
        }
        /// <summary>Create a new resource using only those properties that are different from the original.</summary>
        public TqSoftwareUpdatesConfig.Patch CreatePatch(TqSoftwareUpdatesConfig original)
        {
            var result = new TqSoftwareUpdatesConfig.Patch();
            if (AutoReboot != original.AutoReboot) result.AutoReboot = AutoReboot;
            return result;
        }
        /// <summary>Apply this patch to the given resource.</summary>
        public TqSoftwareUpdatesConfig ApplyPatch(TqSoftwareUpdatesConfig.Patch patch)
        {
            if (patch.IsFieldSet(nameof(AutoReboot)) && AutoReboot != patch.AutoReboot) AutoReboot = patch.AutoReboot.GetValueOrDefault();
            return this;
        }
        public class Patch : PatchBase
        {
            [JsonProperty(PropertyName = "auto_reboot")]
            [JsonPropertyName("auto_reboot")]
            public bool?                 AutoReboot                   { get => _auto_reboot;                   set => Set(ref _auto_reboot, value); }
            private bool?                 _auto_reboot;
        }
        public bool Equals(TqSoftwareUpdatesConfig other)
        {
            if (other == null) return false;
            if (!base.Equals(other)) return false;
            if (AutoReboot != other.AutoReboot) return false;
            return true;
        }
        public override bool Equals(Object obj)
        {
            return Equals(obj as TqSoftwareUpdatesConfig);
        }
        public override int GetHashCode()
        {
            return (base.GetHashCode(), AutoReboot).GetHashCode();
        }
        public override Object Clone()
        {
            var json = TranquilitySerializer.Serialize(this);
            return TranquilitySerializer.DeserializeResource<TqSoftwareUpdatesConfig>(json, Context);
        }
        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE) throw new SerializationException($"Invalid resource type -- expected {RESOURCE_TYPE} got {_Type}");
        }
        // For ease of specifying properties for sort/filter in URLs
        public static class FieldFilters
        {
            public const string AutoReboot = "auto_reboot";
        }
        public static class Rels
        {
            public const string Edit = "rel/edit";
            public const string Self = "rel/self";
        }
        public static class Defaults
        {
            public const bool AutoReboot = false;
        }
    }
}
