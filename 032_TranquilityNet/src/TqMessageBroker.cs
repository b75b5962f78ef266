using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Tranquility.Net
{
    [GeneratedCode( "codegen.py", "1.0" )]
    public class TqMessageBroker : TqResource, IEquatable<TqMessageBroker>
    {
        public const string RESOURCE_TYPE = "MessageBroker";

        private string[] RequiredFields = { "_type", "id" };

        public TqMessageBroker()
        {
            _Type = RESOURCE_TYPE;
        }

        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqMessageBroker(string _type)
        {
            _Type = _type;
        }

        #region Properties

        [JsonProperty( PropertyName = "host", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "host" )]
        public string Host { get; set; }

        [JsonProperty( PropertyName = "id", NullValueHandling = NullValueHandling.Include, Required = Required.Always )]
        [System.Text.Json.Serialization.JsonPropertyName( "id" )]
        public string Id { get; set; }

        [JsonProperty( PropertyName = "port", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "port" )]
        public ushort? Port { get; set; }

        [JsonProperty( PropertyName = "type", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "type" )]
        public TqMessageBrokerType? Type { get; set; }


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
            public const string Host = "host";

            public const string Port = "port";

            public const string Type = "type";

        }

        public static class Rels
        {
            ///<summary>Provides the url to GET this resource.</summary>
            public const string Self = "rel/self";

        }

        #region IEquatable

        public bool Equals( TqMessageBroker other )
        {
            return other != null &&
                   base.Equals( other ) &&
                   Host == other.Host &&
                   Id == other.Id &&
                   Port == other.Port &&
                   Type == other.Type;
        }

        public override bool Equals( object obj )
{
    return Equals( obj as TqMessageBroker );
}

public override int GetHashCode()
{
    return Id.GetHashCodeOrdinal();
}

#endregion

public override object Clone()
{
    var serializedResource = TranquilitySerializer.Serialize( this );

    return TranquilitySerializer.DeserializeResource<TqMessageBroker>( serializedResource, Context );
}

internal override void Validate()
{
    if ( _Type != RESOURCE_TYPE )
        throw new SerializationException( $"Invalid resource type -- expected { RESOURCE_TYPE } got { _Type }" );
}
}
}
