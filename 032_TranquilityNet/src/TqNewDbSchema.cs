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
    public class TqNewDbSchema : TqResource, IEquatable<TqNewDbSchema>
    {
        public const string RESOURCE_TYPE = "NewDbSchema";

        private string[] RequiredFields = { "_type", "service_id" };

        public TqNewDbSchema()
        {
            _Type = RESOURCE_TYPE;
        }

        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqNewDbSchema(string _type)
        {
            _Type = _type;
        }

        #region Properties

        [JsonProperty( PropertyName = "enumerations", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "enumerations" )]
        public List<TqDbEnumType> Enumerations { get; set; }

        [JsonProperty( PropertyName = "service_id", NullValueHandling = NullValueHandling.Include, Required = Required.Always )]
        [System.Text.Json.Serialization.JsonPropertyName( "service_id" )]
        public string ServiceId { get; set; }

        [JsonProperty( PropertyName = "tables", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "tables" )]
        public List<TqDbTable> Tables { get; set; }


        #endregion

        public override bool IsFieldRequired( string propertyName )
        {
            return RequiredFields.Contains( propertyName );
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
            public const string Enumerations = "enumerations";

            public const string Tables = "tables";

        }

        #region IEquatable

        public bool Equals( TqNewDbSchema other )
        {
            return other != null &&
                   base.Equals( other ) &&
                   EnumerableExtensions.NullHandlingSequenceEqual( Enumerations, other.Enumerations ) &&
                   ServiceId == other.ServiceId &&
                   EnumerableExtensions.NullHandlingSequenceEqual( Tables, other.Tables );
        }

        public override bool Equals( object obj )
{
    return Equals( obj as TqNewDbSchema );
}

public override int GetHashCode()
{
    return ( base.GetHashCode(), EnumerableExtensions.NullHandlingSequenceHashCode( Enumerations ), ServiceId, EnumerableExtensions.NullHandlingSequenceHashCode( Tables ) ).GetHashCode();
}

#endregion

public override object Clone()
{
    var serializedResource = TranquilitySerializer.Serialize( this );

    return TranquilitySerializer.DeserializeResource<TqNewDbSchema>( serializedResource, Context );
}

internal override void Validate()
{
    if ( _Type != RESOURCE_TYPE )
        throw new SerializationException( $"Invalid resource type -- expected { RESOURCE_TYPE } got { _Type }" );
}
}
}
