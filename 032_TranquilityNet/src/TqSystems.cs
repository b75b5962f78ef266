using System;
using System.CodeDom.Compiler;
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
    public class TqSystems : TqResourceCollection, IEquatable<TqSystems>
    {
        public const string RESOURCE_TYPE = "Systems";
        [JsonProperty(PropertyName = "systems", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        [JsonPropertyName("systems")]
        public List<TqSystem>        Systems                      { get; set; }
        /// <summary>
        /// Instantiate a TqSystems instance with no properties set.
        /// </summary>
        public TqSystems()
        {
            _Type = RESOURCE_TYPE;
        }
        /// <summary>
        /// Instantiate a TqSystems instance with its resource type set.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqSystems(string                _type)
        {
            _Type                   = _type;
        }
        // Required fields.
        private string[] RequiredFields = {"_type","systems"};
        /// <summary>
        /// Return true iff the given JSON property (using for example nameof(AccountEventTypeReason.foo)) corresponds to a required field.
        /// </summary>
        public override bool IsFieldRequired(string propertyName) => RequiredFields.Contains(propertyName);
        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public TqSystems.EmbeddableResources Embedded { get; set; }
        public class EmbeddableResources
        {
            public EmbeddableResources()
            {
            }
        }
        public enum Filters {
            [EnumMember(Value = "name")]              NAME,
        }
        public static class Sort
        {
            public const string Name = "name";
        }
        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override int NumItems => Systems.Count;
        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string ItemPropertyName => RESOURCE_TYPE;
        public override IReadOnlyList<TResource> GetItems<TResource>() => (IReadOnlyList<TResource>)Systems;
        internal override void Join(TqResourceCollection other)
        {
            if (other is TqSystems _other && _other.CollectionHeader != null)
            {
                CollectionHeader = _other.CollectionHeader;
                CollectionHeader.StartIndex = 0;
                Systems.AddRange(_other.Systems);
            }
        }
        public bool Equals(TqSystems other)
        {
            if (other == null) return false;
            if (!base.Equals(other)) return false;
            if (!object.Equals(CollectionHeader, other.CollectionHeader)) return false;
            if (!Systems.NullHandlingSequenceEqual(other.Systems)) return false;
            return true;
        }
        public override bool Equals(Object obj)
        {
            return Equals(obj as TqSystems);
        }
        public override int GetHashCode()
        {
            return (base.GetHashCode(), CollectionHeader, Systems?.Count).GetHashCode();
        }
        public override Object Clone()
        {
            var json = TranquilitySerializer.Serialize(this);
            return TranquilitySerializer.DeserializeResource<TqSystems>(json, Context);
        }
        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE) throw new SerializationException($"Invalid resource type -- expected {RESOURCE_TYPE} got {_Type}");
        }
    } // end class
} // end namespace
