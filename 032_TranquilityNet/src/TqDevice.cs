using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using NodaTime;
using Newtonsoft.Json;

namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqDevice : TqResource, IEquatable<TqDevice>
    {
        public const string RESOURCE_TYPE = "Device";
        private string[] RequiredFields = { "_type", "id", "type" };

        public TqDevice() : base()
        {
            this._Type = RESOURCE_TYPE;
        }

        [JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqDevice(string _type)
        {
            this._Type = _type;
        }

        [JsonProperty(PropertyName = "description")]
        [System.Text.Json.Serialization.JsonPropertyName("description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "discovered")]
        [System.Text.Json.Serialization.JsonPropertyName("discovered")]
        public Instant? Discovered { get; set; }

        [JsonProperty(PropertyName = "driver_type")]
        [System.Text.Json.Serialization.JsonPropertyName("driver_type")]
        public string DriverType { get; set; }

        [JsonProperty(PropertyName = "endpoints")]
        [System.Text.Json.Serialization.JsonPropertyName("endpoints")]
        public List<string> Endpoints { get; set; }

        [JsonProperty(PropertyName = "geolocation")]
        [System.Text.Json.Serialization.JsonPropertyName("geolocation")]
        public TqGeolocation Geolocation { get; set; }

        [JsonProperty(PropertyName = "hostname")]
        [System.Text.Json.Serialization.JsonPropertyName("hostname")]
        public string Hostname { get; set; }

        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "location_description")]
        [System.Text.Json.Serialization.JsonPropertyName("location_description")]
        public string LocationDescription { get; set; }

        [JsonProperty(PropertyName = "mac_address")]
        [System.Text.Json.Serialization.JsonPropertyName("mac_address")]
        public string MacAddress { get; set; }

        [JsonProperty(PropertyName = "model")]
        [System.Text.Json.Serialization.JsonPropertyName("model")]
        public string Model { get; set; }

        [JsonProperty(PropertyName = "name")]
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "password")]
        [System.Text.Json.Serialization.JsonPropertyName("password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "serial")]
        [System.Text.Json.Serialization.JsonPropertyName("serial")]
        public string Serial { get; set; }

        [JsonProperty(PropertyName = "state")]
        [System.Text.Json.Serialization.JsonPropertyName("state")]
        public TqDeviceState? State { get; set; }

        [JsonProperty(PropertyName = "status")]
        [System.Text.Json.Serialization.JsonPropertyName("status")]
        public List<TqDeviceStatus> Status { get; set; }

        [JsonProperty(PropertyName = "type", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("type")]
        public TqDeviceType Type { get; set; }

        [JsonProperty(PropertyName = "username")]
        [System.Text.Json.Serialization.JsonPropertyName("username")]
        public string Username { get; set; }

        [JsonProperty(PropertyName = "vendor")]
        [System.Text.Json.Serialization.JsonPropertyName("vendor")]
        public string Vendor { get; set; }

        [JsonProperty(PropertyName = "version")]
        [System.Text.Json.Serialization.JsonPropertyName("version")]
        public string Version { get; set; }

        [JsonProperty(PropertyName = "webapp_url")]
        [System.Text.Json.Serialization.JsonPropertyName("webapp_url")]
        public string WebappUrl { get; set; }

        /// <inheritdoc />
        public override bool IsFieldRequired(string propertyName) =>
            this.RequiredFields.Contains(propertyName);

        /// <inheritdoc />
        public override string GetUniqueId() => Id;

        [JsonProperty(PropertyName = "_embedded", Required = Required.Default)]
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded {get; set;}

        public void EmbedDataSources(TqDataSources tqDataSources)
        {
            if (tqDataSources == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.DataSources = tqDataSources;
        }

        public void EmbedIpAddresses(TqIPAddresses tqIPAddresses)
        {
            if (tqIPAddresses == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.IpAddresses = tqIPAddresses;
        }

        public void EmbedSoftwareUpdates(TqSoftwareUpdates tqSoftwareUpdates)
        {
            if (tqSoftwareUpdates == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.SoftwareUpdates = tqSoftwareUpdates;
        }

        public void EmbedSupportedDrivers(TqDrivers tqDrivers)
        {
            if (tqDrivers == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.SupportedDrivers = tqDrivers;
        }

        /// <summary>
        /// Body for device change requests.
        /// </summary>
        public class Patch : PatchBase
        {
            private string _description;
            [JsonProperty(PropertyName = "description")]
            [System.Text.Json.Serialization.JsonPropertyName("description")]
            public string Description { get { return _description; } set { Set(ref _description, value); } }

            private string _driver_type;
            [JsonProperty(PropertyName = "driver_type")]
            [System.Text.Json.Serialization.JsonPropertyName("driver_type")]
            public string DriverType { get { return _driver_type; } set { Set(ref _driver_type, value); } }

            private List<string> _endpoints;
            [JsonProperty(PropertyName = "endpoints")]
            [System.Text.Json.Serialization.JsonPropertyName("endpoints")]
            public List<string> Endpoints { get { return _endpoints; } set { Set(ref _endpoints, value); } }

            private TqGeolocation _geolocation;
            [JsonProperty(PropertyName = "geolocation")]
            [System.Text.Json.Serialization.JsonPropertyName("geolocation")]
            public TqGeolocation Geolocation { get { return _geolocation; } set { Set(ref _geolocation, value); } }

            private string _hostname;
            [JsonProperty(PropertyName = "hostname")]
            [System.Text.Json.Serialization.JsonPropertyName("hostname")]
            public string Hostname { get { return _hostname; } set { Set(ref _hostname, value); } }

            private string _location_description;
            [JsonProperty(PropertyName = "location_description")]
            [System.Text.Json.Serialization.JsonPropertyName("location_description")]
            public string LocationDescription { get { return _location_description; } set { Set(ref _location_description, value); } }

            private string _name;
            [JsonProperty(PropertyName = "name")]
            [System.Text.Json.Serialization.JsonPropertyName("name")]
            public string Name { get { return _name; } set { Set(ref _name, value); } }

            private string _password;
            [JsonProperty(PropertyName = "password")]
            [System.Text.Json.Serialization.JsonPropertyName("password")]
            public string Password { get { return _password; } set { Set(ref _password, value); } }

            private string _username;
            [JsonProperty(PropertyName = "username")]
            [System.Text.Json.Serialization.JsonPropertyName("username")]
            public string Username { get { return _username; } set { Set(ref _username, value); } }

            private string _version;
            [JsonProperty(PropertyName = "version")]
            [System.Text.Json.Serialization.JsonPropertyName("version")]
            public string Version { get { return _version; } set { Set(ref _version, value); } }
        }

        public static class FieldFilters
        {
            public const string Description = "description";
            public const string Discovered = "discovered";
            public const string DriverType = "driver_type";
            public const string Endpoints = "endpoints";
            public const string Geolocation = "geolocation";
            public const string Hostname = "hostname";
            public const string LocationDescription = "location_description";
            public const string MacAddress = "mac_address";
            public const string Model = "model";
            public const string Name = "name";
            public const string Password = "password";
            public const string Serial = "serial";
            public const string State = "state";
            public const string Status = "status";
            public const string Username = "username";
            public const string Vendor = "vendor";
            public const string Version = "version";
            public const string WebappUrl = "webapp_url";
        }

        public static class Rels
        {
            public const string DataSources = "rel/data_sources";
            public const string Delete = "rel/delete";
            public const string Edit = "rel/edit";
            public const string IpAddresses = "rel/ip_addresses";
            public const string Reboot = "rel/reboot";
            public const string Reset = "rel/reset";
            public const string Self = "rel/self";
            public const string SoftwareUpdates = "rel/software_updates";
            public const string SupportedDrivers = "rel/supported_drivers";
            public const string UpdateSoftware = "rel/update_software";
        }

        /// <summary>
        /// Manages embedded resource fields for TqDevice
        /// </summary>
        public class EmbeddableResources
        {
            [JsonProperty(PropertyName = "rel/data_sources")]
            [System.Text.Json.Serialization.JsonPropertyName("rel/data_sources")]
            public TqDataSources DataSources { get; set; }
            [JsonProperty(PropertyName = "rel/ip_addresses")]
            [System.Text.Json.Serialization.JsonPropertyName("rel/ip_addresses")]
            public TqIPAddresses IpAddresses { get; set; }
            [JsonProperty(PropertyName = "rel/software_updates")]
            [System.Text.Json.Serialization.JsonPropertyName("rel/software_updates")]
            public TqSoftwareUpdates SoftwareUpdates { get; set; }
            [JsonProperty(PropertyName = "rel/supported_drivers")]
            [System.Text.Json.Serialization.JsonPropertyName("rel/supported_drivers")]
            public TqDrivers SupportedDrivers { get; set; }
        }

        /// <inheritdoc />
        public bool Equals(TqDevice other)
        {
            if (other == null) return false;

            if (!base.Equals(other)) return false;
            if (this.Description != other.Description) return false;
            if (this.Discovered != other.Discovered) return false;
            if (this.DriverType != other.DriverType) return false;
            if (!EnumerableExtensions.NullHandlingSequenceEqual<string>(this.Endpoints, other.Endpoints)) return false;
            if (this.Geolocation != other.Geolocation) return false;
            if (this.Hostname != other.Hostname) return false;
            if (this.Id != other.Id) return false;
            if (this.LocationDescription != other.LocationDescription) return false;
            if (this.MacAddress != other.MacAddress) return false;
            if (this.Model != other.Model) return false;
            if (this.Name != other.Name) return false;
            if (this.Password != other.Password) return false;
            if (this.Serial != other.Serial) return false;
            if (this.State != other.State) return false;
            if (!EnumerableExtensions.NullHandlingSequenceEqual<TqDeviceStatus>(this.Status, other.Status)) return false;
            if (this.Type != other.Type) return false;
            if (this.Username != other.Username) return false;
            if (this.Vendor != other.Vendor) return false;
            if (this.Version != other.Version) return false;
            if (this.WebappUrl != other.WebappUrl) return false;

            return true;
        }

        /// <inheritdoc />
        public override bool Equals(object obj) => Equals(obj as TqDevice);

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return Id.GetHashCodeOrdinal();
        }

        /// <inheritdoc />
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqDevice>(
                TranquilitySerializer.Serialize(this, false), Context);
        }

        /// <inheritdoc />
        public TqDevice ApplyPatch(Patch patch)
        {
            if (patch.IsFieldSet(nameof(Description)) && Description != patch.Description) Description = patch.Description;
            if (patch.IsFieldSet(nameof(DriverType)) && DriverType != patch.DriverType) DriverType = patch.DriverType;
            if (patch.IsFieldSet(nameof(Endpoints)) && !EnumerableExtensions.NullHandlingSequenceEqual<string>(Endpoints, patch.Endpoints)) Endpoints = patch.Endpoints;
            if (patch.IsFieldSet(nameof(Geolocation)) && Geolocation != patch.Geolocation) Geolocation = patch.Geolocation;
            if (patch.IsFieldSet(nameof(Hostname)) && Hostname != patch.Hostname) Hostname = patch.Hostname;
            if (patch.IsFieldSet(nameof(LocationDescription)) && LocationDescription != patch.LocationDescription) LocationDescription = patch.LocationDescription;
            if (patch.IsFieldSet(nameof(Name)) && Name != patch.Name) Name = patch.Name;
            if (patch.IsFieldSet(nameof(Password)) && Password != patch.Password) Password = patch.Password;
            if (patch.IsFieldSet(nameof(Username)) && Username != patch.Username) Username = patch.Username;
            if (patch.IsFieldSet(nameof(Version)) && Version != patch.Version) Version = patch.Version;
            return this;
        }
        /// <inheritdoc />
        public Patch CreatePatch(TqDevice original)
        {
            Patch delta = new Patch();
            if (Description != original.Description) delta.Description = Description;
            if (DriverType != original.DriverType) delta.DriverType = DriverType;
            if (!EnumerableExtensions.NullHandlingSequenceEqual<string>(Endpoints, original.Endpoints)) delta.Endpoints = Endpoints;
            if (Geolocation != original.Geolocation) delta.Geolocation = Geolocation;
            if (Hostname != original.Hostname) delta.Hostname = Hostname;
            if (LocationDescription != original.LocationDescription) delta.LocationDescription = LocationDescription;
            if (Name != original.Name) delta.Name = Name;
            if (Password != original.Password) delta.Password = Password;
            if (Username != original.Username) delta.Username = Username;
            if (Version != original.Version) delta.Version = Version;
            return delta;
        }

        /// <inheritdoc />
        internal override void Validate()
        {
            if (this._Type != RESOURCE_TYPE)
            {
                throw new SerializationException($"Invalid resource type -- expected Device got {this._Type}");
            }
        }
    }
}
