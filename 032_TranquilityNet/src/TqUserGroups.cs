using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.CodeDom.Compiler;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Tranquility.Net
{
    /// <summary>
    /// Specialized collection of UserGroups.
    /// </summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqUserGroups : TqResourceCollection, IEquatable<TqUserGroups>
    {
        public const string RESOURCE_TYPE = "UserGroups";

        /// <summary>
        /// Required fields for this resource.
        ///
        /// Fields marked as required on a resource may not actually be in the
        /// JSON data provided by the Tranquillity API. This is due to the
        /// "minimal response" flag accepted by the API.
        ///
        /// When marked as required a certain field will be guaranteed to be
        /// set after a normal (non-minimal) response.
        /// </summary>
        private string[] RequiredFields = new string[]
        {"_type", "user_groups"};

        public TqUserGroups() : base()
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqUserGroups(string _type)
        {
            _Type = _type;
        }

        public enum Filters
        {
            [System.Runtime.Serialization.EnumMember(Value = "_system_id")]_SYSTEM_ID,
            [System.Runtime.Serialization.EnumMember(Value = "name")]NAME,
        }

        /// <summary>
        /// Constants that define the maximum result set orderings.
        /// </summary>
        public static class Sort
        {
            public const string Name = "name";
        }

        /// <summary>
        /// UserGroups Array
        /// </summary>
        [JsonProperty(PropertyName = "user_groups", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("user_groups")]
        public List<TqUserGroup> UserGroups { get; set; }

        /// <summary>
        /// Returns true if the specified field is marked as required on this
        /// resource. This does not mean that the field is not present in a
        /// serialized instance of this resource.
        /// </summary>
        /// <param name="propertyName">Name of the C# property.</param>
        /// <returns>True if this field is required.</returns>
        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }

        /// <summary>
        /// Constants that define the following resources.
        /// </summary>
        public static class Rels
        {
            public const string Add = "rel/add";
        }

        /// <summary>
        /// This class contains any included sub-objects.
        /// </summary>
        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override int NumItems { get => UserGroups.Count; }

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override string ItemPropertyName { get => RESOURCE_TYPE; }

        public override IReadOnlyList<TResource> GetItems<TResource>()
        {
            return (IReadOnlyList<TResource>)UserGroups;
        }

        internal override void Join(TqResourceCollection other)
        {
            var g = other as TqUserGroups;
            if (g != null && g.CollectionHeader != null)
            {
                CollectionHeader = g.CollectionHeader;
                CollectionHeader.StartIndex = 0;
                UserGroups.AddRange(g.UserGroups);
            }
        }

        public bool Equals(TqUserGroups other)
        {
            return other != null &&
                base.Equals(other) &&
                object.Equals(CollectionHeader, other.CollectionHeader) &&
                UserGroups.NullHandlingSequenceEqual(other.UserGroups);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TqUserGroups);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode(), CollectionHeader, UserGroups?.Count).GetHashCode();
        }

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqUserGroups>(
                TranquilitySerializer.Serialize(this), Context);
        }

        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE)
            {
                throw new System.Runtime.Serialization.SerializationException(
                    $"Invalid resource type -- expected UserGroups got {_Type}");
            }
        }

        /// <summary>
        /// Embedded object types.
        /// </summary>
        public class EmbeddableResources
        {
        }
    }
}
