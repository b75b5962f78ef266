using System;
using System.Linq;
using Newtonsoft.Json;
using NodaTime;

namespace Tranquility.Net
{
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqUserGroup : TqResource, IEquatable<TqUserGroup>
    {
        public const string RESOURCE_TYPE = "UserGroup";

        public static TqUserGroup FromNewUserGroup(TqNewUserGroup tqNewUserGroup)
        {
            return new TqUserGroup
            {
                Id = Guid.NewGuid().ToString(),
                Name = tqNewUserGroup.Name
            };
        }

        private string[] RequiredFields = new[] {"_type", "id"};

        public TqUserGroup()
        {
            _Type = RESOURCE_TYPE;
        }

        [JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqUserGroup(string _type)
        {
            _Type = _type;
        }

        /// <summary>Id of this user group.</summary>
        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>Name of this user group.</summary>
        [JsonProperty(PropertyName = "name")]
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }

        public override string GetUniqueId()
        {
            return Id;
        }

        #region Relationships

        public class EmbeddableResources
        {
        }

        [JsonProperty(PropertyName = "_embedded")]
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        public static class Rels
        {
            /// <summary>Operation used to delete this user group.</summary>
            public const string Delete = "rel/delete";

            /// <summary>Operation used to edit this user group.</summary>
            public const string Edit = "rel/edit";

            /// <summary>Simple GET to the resource.</summary>
            public const string Self = "rel/self";
        }

        #endregion

        #region Field Filters + Sort Order

        public static class FieldFilters
        {
            /// <summary>Name of this user group.</summary>
            public const string Name = "name";
        }

        #endregion

        #region Patching

        public class Patch : PatchBase
        {
            [JsonProperty(PropertyName = "name")]
            [System.Text.Json.Serialization.JsonPropertyName("name")]
            public string Name
            {
                get => _name;
                set => Set(ref _name, value);
            }

            private string _name;
        }

        public Patch CreatePatch(TqUserGroup original)
        {
            var result = new Patch();

            if (Name != original.Name)
                result.Name = Name;

            return result;
        }

        public TqUserGroup ApplyPatch(Patch patch)
        {
            if (patch.IsFieldSet("Name"))
            {
                if (Name != patch.Name)
                    Name = patch.Name;
            }

            return this;
        }

        #endregion

        #region Equality

        public bool Equals(TqUserGroup other)
        {
            return other != null && base.Equals(other) && Id == other.Id && Name == other.Name;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TqUserGroup);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCodeOrdinal();
        }

        #endregion

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqUserGroup>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE)
                throw new System.Runtime.Serialization.SerializationException("Invalid resource type -- expected UserGroup got " + _Type);
        }
    }
}
