using System;
using System.Linq;
using Newtonsoft.Json;
using NodaTime;

namespace Tranquility.Net
{
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqOrganization : TqResource, IEquatable<TqOrganization>
    {
        public const string RESOURCE_TYPE = "Organization";

        public static TqOrganization FromNewOrganization(TqNewOrganization tqNewOrganization)
        {
            return new TqOrganization
            {
                Id = Guid.NewGuid().ToString(),
                Name = tqNewOrganization.Name,
                Type = tqNewOrganization.Type
            };
        }

        private string[] RequiredFields = new[] {"_type", "id", "name"};

        public TqOrganization()
        {
            _Type = RESOURCE_TYPE;
        }

        [JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqOrganization(string _type)
        {
            _Type = _type;
        }

        /// <summary>Id of this organization.</summary>
        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>Name of this organization.</summary>
        [JsonProperty(PropertyName = "name", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>Organization type indicating how others may relate to this organization.</summary>
        [JsonProperty(PropertyName = "type")]
        [System.Text.Json.Serialization.JsonPropertyName("type")]
        public TqOrganizationType? Type { get; set; }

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
            /// <summary>Organizations of type CUSTOMER provided by this organization.</summary>
            [JsonProperty(PropertyName = "rel/customers")]
            [System.Text.Json.Serialization.JsonPropertyName("rel/customers")]
            public TqOrganizations Customers { get; set; }

            /// <summary>A collection of devices accessible to the user.</summary>
            [JsonProperty(PropertyName = "rel/devices")]
            [System.Text.Json.Serialization.JsonPropertyName("rel/devices")]
            public TqDevices Devices { get; set; }

            /// <summary>Owned locations for this customer organization.</summary>
            [JsonProperty(PropertyName = "rel/locations")]
            [System.Text.Json.Serialization.JsonPropertyName("rel/locations")]
            public TqLocations Locations { get; set; }

            /// <summary>Organizations of type PROVIDER providing services to this customer organization.</summary>
            [JsonProperty(PropertyName = "rel/providers")]
            [System.Text.Json.Serialization.JsonPropertyName("rel/providers")]
            public TqOrganizations Providers { get; set; }

            /// <summary>Sites owned by this customer organization.</summary>
            [JsonProperty(PropertyName = "rel/sites")]
            [System.Text.Json.Serialization.JsonPropertyName("rel/sites")]
            public TqSystems Sites { get; set; }

            /// <summary>User groups available to this organization.</summary>
            [JsonProperty(PropertyName = "rel/user_groups")]
            [System.Text.Json.Serialization.JsonPropertyName("rel/user_groups")]
            public TqUserGroups UserGroups { get; set; }

            /// <summary>Users associated with this organization and available to the requesting user.</summary>
            [JsonProperty(PropertyName = "rel/users")]
            [System.Text.Json.Serialization.JsonPropertyName("rel/users")]
            public TqUsers Users { get; set; }
        }

        [JsonProperty(PropertyName = "_embedded")]
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        public void EmbedCustomers(TqOrganizations tqOrganizations)
        {
            if (tqOrganizations == null)
                return;
            if (Embedded == null)
                Embedded = new EmbeddableResources();
            Embedded.Customers = tqOrganizations;
        }

        public void EmbedDevices(TqDevices tqDevices)
        {
            if (tqDevices == null)
                return;
            if (Embedded == null)
                Embedded = new EmbeddableResources();
            Embedded.Devices = tqDevices;
        }

        public void EmbedLocations(TqLocations tqLocations)
        {
            if (tqLocations == null)
                return;
            if (Embedded == null)
                Embedded = new EmbeddableResources();
            Embedded.Locations = tqLocations;
        }

        public void EmbedProviders(TqOrganizations tqOrganizations)
        {
            if (tqOrganizations == null)
                return;
            if (Embedded == null)
                Embedded = new EmbeddableResources();
            Embedded.Providers = tqOrganizations;
        }

        public void EmbedSites(TqSystems tqSystems)
        {
            if (tqSystems == null)
                return;
            if (Embedded == null)
                Embedded = new EmbeddableResources();
            Embedded.Sites = tqSystems;
        }

        public void EmbedUserGroups(TqUserGroups tqUserGroups)
        {
            if (tqUserGroups == null)
                return;
            if (Embedded == null)
                Embedded = new EmbeddableResources();
            Embedded.UserGroups = tqUserGroups;
        }

        public void EmbedUsers(TqUsers tqUsers)
        {
            if (tqUsers == null)
                return;
            if (Embedded == null)
                Embedded = new EmbeddableResources();
            Embedded.Users = tqUsers;
        }

        public static class Rels
        {
            /// <summary>Organizations of type CUSTOMER provided by this organization.</summary>
            public const string Customers = "rel/customers";

            /// <summary>Operation used to delete this organization.</summary>
            public const string Delete = "rel/delete";

            /// <summary>A collection of devices accessible to the user.</summary>
            public const string Devices = "rel/devices";

            /// <summary>Operation used to edit this organization.</summary>
            public const string Edit = "rel/edit";

            /// <summary>Owned locations for this customer organization.</summary>
            public const string Locations = "rel/locations";

            /// <summary>Organizations of type PROVIDER providing services to this customer organization.</summary>
            public const string Providers = "rel/providers";

            /// <summary>Simple GET to the resource.</summary>
            public const string Self = "rel/self";

            /// <summary>Sites owned by this customer organization.</summary>
            public const string Sites = "rel/sites";

            /// <summary>User groups available to this organization.</summary>
            public const string UserGroups = "rel/user_groups";

            /// <summary>Users associated with this organization and available to the requesting user.</summary>
            public const string Users = "rel/users";
        }

        #endregion

        #region Field Filters + Sort Order

        public static class FieldFilters
        {
            /// <summary>Filter by organization type. Default is all types. To specify an OR, pass multiple values with a comma.</summary>
            public const string Type = "type";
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

        public Patch CreatePatch(TqOrganization original)
        {
            var result = new Patch();

            if (Name != original.Name)
                result.Name = Name;

            return result;
        }

        public TqOrganization ApplyPatch(Patch patch)
        {
            if (patch.Name != null)
            {
                if (Name != patch.Name)
                    Name = patch.Name;
            }

            return this;
        }

        #endregion

        #region Equality

        public bool Equals(TqOrganization other)
        {
            return other != null && base.Equals(other) && Id == other.Id && Name == other.Name && Type == other.Type;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TqOrganization);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCodeOrdinal();
        }

        #endregion

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqOrganization>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE)
                throw new System.Runtime.Serialization.SerializationException("Invalid resource type -- expected Organization got " + _Type);
        }
    }
}
