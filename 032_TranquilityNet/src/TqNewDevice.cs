using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Tranquility.Net
{
    [GeneratedCode( "codegen.py", "1.0" )]
    public class TqNewDevice : TqResource, IEquatable<TqNewDevice>
    {
        public const string RESOURCE_TYPE = "NewDevice";

        private string[] RequiredFields = { "_type", "type" };

        public TqNewDevice()
        {
            _Type = RESOURCE_TYPE;
        }

        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqNewDevice(string _type)
        {
            _Type = _type;
        }

        #region Properties

        [JsonProperty( PropertyName = "driver_data", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "driver_data" )]
        public string DriverData { get; set; }

        [JsonProperty( PropertyName = "driver_type", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "driver_type" )]
        public string DriverType { get; set; }

        [JsonProperty( PropertyName = "endpoints", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "endpoints" )]
        public List<string> Endpoints { get; set; }

        [JsonProperty( PropertyName = "host", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "host" )]
        public string Host { get; set; }

        [JsonProperty( PropertyName = "id", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "id" )]
        public string Id { get; set; }

        [JsonProperty( PropertyName = "model", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "model" )]
        public string Model { get; set; }

        [JsonProperty( PropertyName = "name", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "name" )]
        public string Name { get; set; }

        [JsonProperty( PropertyName = "password", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "password" )]
        public string Password { get; set; }

        [JsonProperty( PropertyName = "port", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "port" )]
        public ushort? Port { get; set; }

        [JsonProperty( PropertyName = "serial", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "serial" )]
        public string Serial { get; set; }

        [JsonProperty( PropertyName = "type", NullValueHandling = NullValueHandling.Include, Required = Required.Always )]
        [System.Text.Json.Serialization.JsonPropertyName( "type" )]
        public TqDeviceType Type { get; set; }

        [JsonProperty( PropertyName = "username", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "username" )]
        public string Username { get; set; }

        [JsonProperty( PropertyName = "vendor", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "vendor" )]
        public string Vendor { get; set; }

        [JsonProperty( PropertyName = "version", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "version" )]
        public string Version { get; set; }


        #endregion

        public override bool IsFieldRequired( string propertyName )
        {
            return RequiredFields.Contains( propertyName );
        }

        public override string GetUniqueId()
        {
            return Id;
        }

        [JsonProperty( PropertyName = "_embedded" )]
        [System.Text.Json.Serialization.JsonPropertyName( "_embedded" )]
        public EmbeddableResources Embedded { get; set; }

        public class EmbeddableResources
        {
            public EmbeddableResources()
            {
            }
        }

        public static class FieldFilters
        {
            public const string DriverData = "driver_data";

            public const string DriverType = "driver_type";

            public const string Endpoints = "endpoints";

            public const string Host = "host";

            public const string Id = "id";

            public const string Model = "model";

            public const string Name = "name";

            public const string Password = "password";

            public const string Port = "port";

            public const string Serial = "serial";

            public const string Username = "username";

            public const string Vendor = "vendor";

            public const string Version = "version";

        }

        #region IEquatable

        public bool Equals( TqNewDevice other )
        {
            return other != null &&
                   base.Equals( other ) &&
                   DriverData == other.DriverData &&
                   DriverType == other.DriverType &&
                   EnumerableExtensions.NullHandlingSequenceEqual( Endpoints, other.Endpoints ) &&
                   Host == other.Host &&
                   Id == other.Id &&
                   Model == other.Model &&
                   Name == other.Name &&
                   Password == other.Password &&
                   Port == other.Port &&
                   Serial == other.Serial &&
                   Type == other.Type &&
                   Username == other.Username &&
                   Vendor == other.Vendor &&
                   Version == other.Version;
        }

        public override bool Equals( object obj )
{
    return Equals( obj as TqNewDevice );
}

public override int GetHashCode()
{
    return Id.GetHashCodeOrdinal();
}

#endregion

public override object Clone()
{
    var serializedResource = TranquilitySerializer.Serialize( this );

    return TranquilitySerializer.DeserializeResource<TqNewDevice>( serializedResource, Context );
}

internal override void Validate()
{
    if ( _Type != RESOURCE_TYPE )
        throw new SerializationException( $"Invalid resource type -- expected { RESOURCE_TYPE } got { _Type }" );
}
}
}
