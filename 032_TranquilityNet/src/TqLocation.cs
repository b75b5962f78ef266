using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using NodaTime;
using System.Text.Json.Serialization;

namespace Tranquility.Net {
    /// <summary>
    /// Locations contain one or more Systems/Sites.
    /// </summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqLocation : TqResource, IEquatable<TqLocation> {
        #region Constructors

        /// <summary>
        /// Initializes a new default instance of the <see cref="TqLocation"/> class.
        /// </summary>
        public TqLocation()
        {
            _Type = RESOURCE_TYPE;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TqLocation"/> class with
        /// the given resource type.
        /// </summary>
        /// <param name="_type">The resource type</param>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqLocation(string _type)
        {
            _Type = _type;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="TqLocation"/> class from
        /// a new location.
        /// </summary>
        /// <remarks>
        /// The new location is used to initialize the nonspecified fields.
        /// </remarks>
        /// <param name="tqNewLocation">The location to initialize all unspecified fields</param>
        public static TqLocation FromNewLocation(TqNewLocation tqNewLocation) 
        {
            return new TqLocation() {
                Address = tqNewLocation.Address,
                City = tqNewLocation.City,
                Country = tqNewLocation.Country,
                Id = Guid.NewGuid().ToString(),
                Name = tqNewLocation.Name,
                PhoneNumber = tqNewLocation.PhoneNumber,
                PostalCode = tqNewLocation.PostalCode,
                Region = tqNewLocation.Region,
                TimeZone = tqNewLocation.TimeZone
            };
        }
        #endregion

        /// <summary>
        /// A static instance that refers to the resource type "Location"
        /// </summary>
        public const string RESOURCE_TYPE = "Location";

        #region Fields

        /// <summary>
        /// Street address.
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        [JsonPropertyName("address")]
        public string Address { get; set; }

        /// <summary>
        /// City name.
        /// </summary>
        [JsonProperty(PropertyName = "city")]
        [JsonPropertyName("city")]
        public string City { get; set; }

        /// <summary>
        /// Country.
        /// </summary>
        [JsonProperty(PropertyName = "country")]
        [JsonPropertyName("country")]
        public string Country { get; set; }

        /// <summary>
        /// Unique identifier for this Location.
        /// </summary>
        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Human-readable Location name.
        /// </summary>
        [JsonProperty(PropertyName = "name", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Location phone number.
        /// </summary>
        [JsonProperty(PropertyName = "phone_number")]
        [JsonPropertyName("phone_number")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Location postal code.
        /// </summary>
        [JsonProperty(PropertyName = "postal_code")]
        [JsonPropertyName("postal_code")]
        public string PostalCode { get; set; }

        /// <summary>
        /// State, county, or other high-level political division.
        /// </summary>
        [JsonProperty(PropertyName = "region")]
        [JsonPropertyName("region")]
        public string Region { get; set; }

        /// <summary>
        /// Valid IANA time zone identifier.
        /// </summary>
        [JsonProperty(PropertyName = "time_zone")]
        [JsonPropertyName("time_zone")]
        public string TimeZone { get; set; }

        #endregion

        /// <summary>
        /// Additional field filters.
        /// </summary>
        public static class FieldFilters 
        {
            /// <summary>
            /// Filter field for street address.
            /// </summary>
            public const string Address = "address";
            /// <summary>
            /// Filter field for city name.
            /// </summary>
            public const string City = "city";
            /// <summary>
            /// Filter field for country.
            /// </summary>
            public const string Country = "country";
            /// <summary>
            /// Filter field for location phone number.
            /// </summary>
            public const string PhoneNumber = "phone_number";
            /// <summary>
            /// Filter field for location postal code.
            /// </summary>
            public const string PostalCode = "postal_code";
            /// <summary>
            /// Filter field for state, county, or other high-level political
            /// division.
            /// </summary>
            public const string Region = "region";
            /// <summary>
            /// Filter field for valid IANA time zone identifier.
            /// </summary>
            public const string TimeZone = "time_zone";
        }

        /// <summary>
        /// This resource's relationships.
        /// </summary>
        public static class Rels 
        {
            /// <summary>
            /// Delete this Location.
            /// </summary>
            public const string Delete = "rel/delete";
            /// <summary>
            /// Update this Location.
            /// </summary>
            public const string Edit = "rel/edit";
            /// <summary>
            /// List the Organization that contains this Location as an
            /// Organizations (plural) resource.
            /// </summary>
            public const string Organization = "rel/organization";
            /// <summary>
            /// Fetch this Location.
            /// </summary>
            public const string Self = "rel/self";
            /// <summary>
            /// List the Systems/Sites that are part of this Location as a Systems
            /// (plural) resource.
            /// </summary>
            public const string Sites = "rel/sites";
        }

        #region Field requirements

        private string[] RequiredFields = new string[] {"_type", "id", "name"};

        /// <summary>
        /// Returns true if the specified field is required.
        /// </summary>
        /// <returns><c>true</c>, if the specified field is required, <c>false</c>
        /// otherwise.</returns>
        /// <param name="propertyName">The Pascal-cased property name of the field to check.</param>
        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }
        #endregion

        #region unique ID

        /// <summary>
        /// Gets the unique identifier for this resource.
        /// </summary>
        /// <returns>A string that uniquely identifies this resource, or null if not
        /// yet assigned.</returns>
        public override string GetUniqueId()
        {
            return Id;
        }
        #endregion

        #region Embedded resources

        public class EmbeddableResources
        {
            /// <summary>
            /// The Organization that contains this Location, if embedded (optional).
            /// </summary>
            [JsonProperty(PropertyName = "rel/organization")]
            [JsonPropertyName("rel/organization")]
            public TqOrganization Organization { get; set; }
            /// <summary>
            /// The Systems/Sites that are part of this Location, if embedded
            /// (optional)
            /// </summary>
            [JsonProperty(PropertyName = "rel/sites")]
            [JsonPropertyName("rel/sites")]
            public TqSystems Sites { get; set; }
        }
        
        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }
        /// <summary>
        /// Embeds the associated Organization resource in this resource.
        /// </summary>
        /// <param name="tqOrganization">The Organization resource to embed.</param>
        public void EmbedOrganization(TqOrganization tqOrganization)
        {
            if (tqOrganization == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Organization = tqOrganization;
        }

        /// <summary>
        /// Embeds the Systems/Sites that are part of this Location resource into
        /// this resource.
        /// </summary>
        /// <param name="tqSystems">The Systems/Sites resource to embed, which must
        /// contain all the Systems and/or Sites that are part of the Location.</param>
        public void EmbedSites(TqSystems tqSystems)
        {
            if (tqSystems == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Sites = tqSystems;
        }
        #endregion

        #region Patch 
        public class Patch: PatchBase {
            /// <summary>
            /// Street address.
            /// </summary>
            [JsonProperty(PropertyName = "address")]
            [JsonPropertyName("address")]
            public string Address {
                get => _address;
                set => Set(ref _address, value);
            }
            private string _address;

            /// <summary>
            /// City name.
            /// </summary>
            [JsonProperty(PropertyName = "city")]
            [JsonPropertyName("city")]
            public string City {
                get => _city;
                set => Set(ref _city, value);
            }
            private string _city;

            /// <summary>
            /// Country.
            /// </summary>
            [JsonProperty(PropertyName = "country")]
            [JsonPropertyName("country")]
            public string Country {
                get => _country;
                set => Set(ref _country, value);
            }
            private string _country;

            /// <summary>
            /// Human-readable Location name.
            /// </summary>
            [JsonProperty(PropertyName = "name")]
            [JsonPropertyName("name")]
            public string Name {
                get => _name;
                set => Set(ref _name, value);
            }
            private string _name;

            /// <summary>
            /// Location phone number.
            /// </summary>
            [JsonProperty(PropertyName = "phone_number")]
            [JsonPropertyName("phone_number")]
            public string PhoneNumber {
                get => _phone_number;
                set => Set(ref _phone_number, value);
            }
            private string _phone_number;

            /// <summary>
            /// Location postal code.
            /// </summary>
            [JsonProperty(PropertyName = "postal_code")]
            [JsonPropertyName("postal_code")]
            public string PostalCode {
                get => _postal_code;
                set => Set(ref _postal_code, value);
            }
            private string _postal_code;

            /// <summary>
            /// State, county, or other high-level political division.
            /// </summary>
            [JsonProperty(PropertyName = "region")]
            [JsonPropertyName("region")]
            public string Region {
                get => _region;
                set => Set(ref _region, value);
            }
            private string _region;

            /// <summary>
            /// Valid IANA time zone identifier.
            /// </summary>
            [JsonProperty(PropertyName = "time_zone")]
            [JsonPropertyName("time_zone")]
            public string TimeZone {
                get => _time_zone;
                set => Set(ref _time_zone, value);
            }
            private string _time_zone;
        }

        /// <summary>
        /// Creates a a patch object corresponding to changes between this object
        /// and the original.
        /// </summary>
        /// <param name="original">The original TqLocation object</param>
        /// <returns>A patch object containing the changed fields</returns>
        public Patch CreatePatch(TqLocation original)
        {
            Patch patch = new Patch();

            if (Address != original.Address)
                patch.Address = Address;

            if (City != original.City)
                patch.City = City;

            if (Country != original.Country)
                patch.Country = Country;

            if (Name != original.Name)
                patch.Name = Name;

            if (PhoneNumber != original.PhoneNumber)
                patch.PhoneNumber = PhoneNumber;

            if (PostalCode != original.PostalCode)
                patch.PostalCode = PostalCode;

            if (Region != original.Region)
                patch.Region = Region;

            if (TimeZone != original.TimeZone)
                patch.TimeZone = TimeZone;

            return patch;
        }

        /// <summary>
        /// Applies the specified patch to this instance.
        /// </summary>
        /// <param name="patch">The pathc to apply</param>
        /// <returns>This object with the patch applied</returns>
        public TqLocation ApplyPatch(Patch patch)
        {
            if (patch.IsFieldSet("Address") && Address != patch.Address)
                Address = patch.Address;

            if (patch.IsFieldSet("City") && City != patch.City)
                City = patch.City;

            if (patch.IsFieldSet("Country") && Country != patch.Country)
                Country = patch.Country;

            if (patch.Name != null && Name != patch.Name)
                Name = patch.Name;

            if (patch.IsFieldSet("PhoneNumber") && PhoneNumber != patch.PhoneNumber)
                PhoneNumber = patch.PhoneNumber;

            if (patch.IsFieldSet("PostalCode") && PostalCode != patch.PostalCode)
                PostalCode = patch.PostalCode;

            if (patch.IsFieldSet("Region") && Region != patch.Region)
                Region = patch.Region;

            if (patch.IsFieldSet("TimeZone") && TimeZone != patch.TimeZone)
                TimeZone = patch.TimeZone;

            return this;
        }
        #endregion

        #region Comparison operators 

        /// <summary>
        /// Indicates whether the current object is equal to another object of
        /// the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to
        /// the <paramref name="other">other</paramref>
        /// parameter; otherwise, false.</returns>
        public bool Equals(TqLocation other) 
        {
            return other != null &&
                base.Equals(other) &&
                Address == other.Address &&
                City == other.City &&
                Country == other.Country &&
                Id == other.Id &&
                Name == other.Name &&
                PhoneNumber == other.PhoneNumber &&
                PostalCode == other.PostalCode &&
                Region == other.Region &&
                TimeZone == other.TimeZone;
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current
        /// <see cref="object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with the current <see cref="object"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="object"/> is equal to the current
        /// <see cref="object"/>; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj) => Equals(obj as TqLocation);

        /// <summary>
        /// Serves as a hash function for a <see cref="TqLocation"/> object.
        /// </summary>
        /// <returns>A hash code for this instance that is suitable for use in
        ///  hashing algorithms and data structures such as a hash table.</returns>
        public override int GetHashCode() => Id.GetHashCodeOrdinal();

        #endregion

        #region ICloneable

        #pragma warning disable CS1591
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqLocation>(
                TranquilitySerializer.Serialize(this), Context);
        }
        #pragma warning restore CS1591
        #endregion

        #region Validation method

        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE)
            {
                throw new SerializationException("Invalid resource type -- expected Location got " + _Type);
            }
        }
        #endregion

    }
}
