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
    /// Specialized collection of Users.
    /// </summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqUsers : TqResourceCollection, IEquatable<TqUsers>
    {
        public const string RESOURCE_TYPE = "Users";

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
        {"_type", "users"};

        public TqUsers() : base()
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqUsers(string _type)
        {
            _Type = _type;
        }

        public enum Filters
        {
            [System.Runtime.Serialization.EnumMember(Value = "_system_id")]_SYSTEM_ID,
            [System.Runtime.Serialization.EnumMember(Value = "first_name")]FIRST_NAME,
            [System.Runtime.Serialization.EnumMember(Value = "last_name")]LAST_NAME,
            [System.Runtime.Serialization.EnumMember(Value = "name")]NAME,
        }

        /// <summary>
        /// Constants that define the maximum result set orderings.
        /// </summary>
        public static class Sort
        {
            public const string FirstName = "first_name";
            public const string LastName = "last_name";
            public const string Name = "name";
        }

        /// <summary>
        /// Users Array
        /// </summary>
        [JsonProperty(PropertyName = "users", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("users")]
        public List<TqUser> Users { get; set; }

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
        public override int NumItems { get => Users.Count; }

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override string ItemPropertyName { get => RESOURCE_TYPE; }

        public override IReadOnlyList<TResource> GetItems<TResource>()
        {
            return (IReadOnlyList<TResource>)Users;
        }

        internal override void Join(TqResourceCollection other)
        {
            var g = other as TqUsers;
            if (g != null && g.CollectionHeader != null)
            {
                CollectionHeader = g.CollectionHeader;
                CollectionHeader.StartIndex = 0;
                Users.AddRange(g.Users);
            }
        }

        public bool Equals(TqUsers other)
        {
            return other != null &&
                base.Equals(other) &&
                object.Equals(CollectionHeader, other.CollectionHeader) &&
                Users.NullHandlingSequenceEqual(other.Users);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TqUsers);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode(), CollectionHeader, Users?.Count).GetHashCode();
        }

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqUsers>(
                TranquilitySerializer.Serialize(this), Context);
        }

        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE)
            {
                throw new System.Runtime.Serialization.SerializationException(
                    $"Invalid resource type -- expected Users got {_Type}");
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
