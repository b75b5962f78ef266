using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqDevices : TqResourceCollection, IEquatable<TqDevices>
    {
        public const string RESOURCE_TYPE = "Devices";
        private string[] RequiredFields = { "_type", "devices" };

        public TqDevices() : base()
        {
            this._Type = RESOURCE_TYPE;
        }

        [JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqDevices(string _type)
        {
            this._Type = _type;
        }

        [JsonProperty(PropertyName = "devices", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("devices")]
        public List<TqDevice> Devices { get; set; }

        /// <inheritdoc />
        public override bool IsFieldRequired(string propertyName) =>
            this.RequiredFields.Contains(propertyName);

        [JsonProperty(PropertyName = "_embedded", Required = Required.Default)]
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded {get; set;}

        public void EmbedDiscovery(TqDiscovery tqDiscovery)
        {
            if (tqDiscovery == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Discovery = tqDiscovery;
        }


        [System.Text.Json.Serialization.JsonIgnore]
        [JsonIgnore]
        public override int NumItems => Devices.Count;
        [System.Text.Json.Serialization.JsonIgnore]
        [JsonIgnore]
        public override string ItemPropertyName => RESOURCE_TYPE;
        /// <inheritdoc />
        public override IReadOnlyList<TResource> GetItems<TResource>() => (IReadOnlyList<TResource>)(object)this.Devices;

        /// <inheritdoc />
        internal override void Join(TqResourceCollection other)
        {
            if (other is TqDevices devs && devs.CollectionHeader != null)
            {
                CollectionHeader = devs.CollectionHeader;
                CollectionHeader.StartIndex = 0L;
                Devices.AddRange(devs.Devices);
            }
        }

        public enum Filters
        {
            [EnumMember(Value = "_system_id")]
            _SYSTEM_ID,
            [EnumMember(Value = "discovered")]
            DISCOVERED,
            [EnumMember(Value = "driver_type")]
            DRIVER_TYPE,
            [EnumMember(Value = "has_status")]
            HAS_STATUS,
            [EnumMember(Value = "hostname")]
            HOSTNAME,
            [EnumMember(Value = "id")]
            ID,
            [EnumMember(Value = "ip")]
            IP,
            [EnumMember(Value = "model")]
            MODEL,
            [EnumMember(Value = "name")]
            NAME,
            [EnumMember(Value = "serial")]
            SERIAL,
            [EnumMember(Value = "state")]
            STATE,
            [EnumMember(Value = "type")]
            TYPE,
            [EnumMember(Value = "vendor")]
            VENDOR,
            [EnumMember(Value = "version")]
            VERSION,
        }

        public static class Rels
        {
            public const string Add = "rel/add";
            public const string Discovery = "rel/discovery";
        }

        public static class Sort
        {
            public const string Discovered = "discovered";
            public const string DriverType = "driver_type";
            public const string Hostname = "hostname";
            public const string Id = "id";
            public const string Ip = "ip";
            public const string Model = "model";
            public const string Name = "name";
            public const string Serial = "serial";
            public const string State = "state";
            public const string Type = "type";
            public const string Vendor = "vendor";
            public const string Version = "version";
        }

        /// <summary>
        /// Manages embedded resource fields for TqDevices
        /// </summary>
        public class EmbeddableResources
        {
            [JsonProperty(PropertyName = "rel/discovery")]
            [System.Text.Json.Serialization.JsonPropertyName("rel/discovery")]
            public TqDiscovery Discovery { get; set; }
        }

        /// <inheritdoc />
        public bool Equals(TqDevices other)
        {
            if (other == null) return false;

            if (!base.Equals(other)) return false;
            if (!object.Equals(this.CollectionHeader, other.CollectionHeader)) return false;
            if (!EnumerableExtensions.NullHandlingSequenceEqual<TqDevice>(this.Devices, other.Devices)) return false;

            return true;
        }

        /// <inheritdoc />
        public override bool Equals(object obj) => Equals(obj as TqDevices);

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                return (base.GetHashCode(), CollectionHeader, Devices?.Count).GetHashCode();
            }
        }

        /// <inheritdoc />
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqDevices>(
                TranquilitySerializer.Serialize(this, false), Context);
        }

        /// <inheritdoc />
        internal override void Validate()
        {
            if (this._Type != RESOURCE_TYPE)
            {
                throw new SerializationException($"Invalid resource type -- expected Devices got {this._Type}");
            }
        }
    }
}
