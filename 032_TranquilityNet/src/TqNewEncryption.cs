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
    public class TqNewEncryption : TqResource, IEquatable<TqNewEncryption>
    {
        public const string RESOURCE_TYPE = "NewEncryption";

        private string[] RequiredFields = { "_type", "content" };

        public TqNewEncryption()
        {
            _Type = RESOURCE_TYPE;
        }

        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqNewEncryption(string _type)
        {
            _Type = _type;
        }

        #region Properties

        [JsonProperty( PropertyName = "content", NullValueHandling = NullValueHandling.Include, Required = Required.Always )]
        [System.Text.Json.Serialization.JsonPropertyName( "content" )]
        public string Content { get; set; }

        [JsonProperty( PropertyName = "scope", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "scope" )]
        public string Scope { get; set; }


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
            public const string Scope = "scope";

        }

        #region IEquatable

        public bool Equals( TqNewEncryption other )
        {
            return other != null &&
                   base.Equals( other ) &&
                   Content == other.Content &&
                   Scope == other.Scope;
        }

        public override bool Equals( object obj )
{
    return Equals( obj as TqNewEncryption );
}

public override int GetHashCode()
{
    return ( base.GetHashCode(), Content, Scope ).GetHashCode();
}

#endregion

public override object Clone()
{
    var serializedResource = TranquilitySerializer.Serialize( this );

    return TranquilitySerializer.DeserializeResource<TqNewEncryption>( serializedResource, Context );
}

internal override void Validate()
{
    if ( _Type != RESOURCE_TYPE )
        throw new SerializationException( $"Invalid resource type -- expected { RESOURCE_TYPE } got { _Type }" );
}
}
}
