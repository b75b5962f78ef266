using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;


namespace Tranquility.Net
{
    /// <summary>
    /// Tranquility Resource: NewLocation
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqNewLocation : TqResource, IEquatable<TqNewLocation>
    {
        public const string RESOURCE_TYPE = "NewLocation";

        /// <inheritdoc />
        public TqNewLocation() {
            this._Type = RESOURCE_TYPE;
        }
        
        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqNewLocation(string _type) {
            this._Type = _type;
        }

        /// <summary>
        /// Street number and name for new location
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("address")]
        [JsonProperty(PropertyName = "address")]
        public string Address { get; set; }
        /// <summary>
        /// City for new location
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("city")]
        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }
        /// <summary>
        /// Country for new location, in ISO 3166 format
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("country")]
        [JsonProperty(PropertyName = "country")]
        public string Country { get; set; }
        /// <summary>
        /// Name for new location
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        [JsonProperty(PropertyName = "name", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        public string Name { get; set; }
        /// <summary>
        /// Phone number of new location
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("phone_number")]
        [JsonProperty(PropertyName = "phone_number")]
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Postal code for new location
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("postal_code")]
        [JsonProperty(PropertyName = "postal_code")]
        public string PostalCode { get; set; }
        /// <summary>
        /// State, province, etc for new location; must be ISO 3166 format and must match the selected country
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("region")]
        [JsonProperty(PropertyName = "region")]
        public string Region { get; set; }
        /// <summary>
        /// Time zone for new location, as described at https://en.wikipedia.org/wiki/List_of_tz_database_time_zones
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("time_zone")]
        [JsonProperty(PropertyName = "time_zone")]
        public string TimeZone { get; set; }

        private string[] RequiredFields = new string[] {"_type", "name"};
        
        /// <inheritdoc />
        public override bool IsFieldRequired(string propertyName) {
            return RequiredFields.Contains(propertyName);
        }
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        [JsonProperty(PropertyName = "_embedded")]
        public EmbeddableResources Embedded { get; set; }
        
        
        
        public class EmbeddableResources {}

        /// <inheritdoc />
        public bool Equals(TqNewLocation other) {
            if(other == null) return false;
            if(!base.Equals(other)) return false;
            
            if(this.Address != other.Address) return false;
            if(this.City != other.City) return false;
            if(this.Country != other.Country) return false;
            if(this.Name != other.Name) return false;
            if(this.PhoneNumber != other.PhoneNumber) return false;
            if(this.PostalCode != other.PostalCode) return false;
            if(this.Region != other.Region) return false;
            if(this.TimeZone != other.TimeZone) return false;
            
            return true;
        }
        
        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            return Equals(obj as TqNewLocation);
        }

        /// <inheritdoc />
        public override int GetHashCode() {
            return (base.GetHashCode(), this.Address, this.City, this.Country, this.Name, this.PhoneNumber, this.PostalCode, this.Region, this.TimeZone).GetHashCode();
        }
        
        public static class FieldFilters
        {
            public const string Address = "address";
            public const string City = "city";
            public const string Country = "country";
            public const string PhoneNumber = "phone_number";
            public const string PostalCode = "postal_code";
            public const string Region = "region";
            public const string TimeZone = "time_zone";
        }
        
        /// <inheritdoc />
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNewLocation>(TranquilitySerializer.Serialize(this, false), this.Context);
        }
        
        /// <inheritdoc />
        internal override void Validate() {
            if (_Type != RESOURCE_TYPE) {
                throw new SerializationException($"Invalid resource type -- expected NewLocation got {_Type}");
            }
        }
    }
}
