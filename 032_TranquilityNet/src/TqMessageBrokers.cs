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
    public class TqMessageBrokers : TqResourceCollection, IEquatable<TqMessageBrokers>
    {
        public const string RESOURCE_TYPE = "MessageBrokers";

        private string[] RequiredFields = { "_type", "brokers" };

        public TqMessageBrokers()
        {
            _Type = RESOURCE_TYPE;
        }

        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqMessageBrokers(string _type)
        {
            _Type = _type;
        }

        #region Properties

        [JsonProperty( PropertyName = "brokers", NullValueHandling = NullValueHandling.Include, Required = Required.Always )]
        [System.Text.Json.Serialization.JsonPropertyName( "brokers" )]
        public List<TqMessageBroker> Brokers { get; set; }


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
        public enum Filters
        {
            [EnumMember( Value = "id" )]
            ID
        }

#region IReadOnlyList

        [JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override int NumItems => Brokers.Count;

        [JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override string ItemPropertyName => nameof( Brokers );

        public override IReadOnlyList<TResource> GetItems<TResource>()
        {
            return (IReadOnlyList<TResource>) Brokers;
        }

#endregion

#region Join Overrides

        internal override void Join( TqResourceCollection other )
        {
            var temp = other as TqMessageBrokers;

            if ( temp?.CollectionHeader != null )
            {
                CollectionHeader = temp.CollectionHeader;
                CollectionHeader.StartIndex = 0;

                Brokers.AddRange( temp.Brokers );
            }
        }

#endregion

        #region IEquatable

        public bool Equals( TqMessageBrokers other )
        {
            return other != null &&
                   base.Equals( other ) &&
                   EnumerableExtensions.NullHandlingSequenceEqual( Brokers, other.Brokers ) &&
                   Equals( CollectionHeader, other.CollectionHeader );
        }

        public override bool Equals( object obj )
{
    return Equals( obj as TqMessageBrokers );
}

public override int GetHashCode()
{
    return ( base.GetHashCode(), Brokers?.Count, CollectionHeader ).GetHashCode();
}

#endregion

public override object Clone()
{
    var serializedResource = TranquilitySerializer.Serialize( this );

    return TranquilitySerializer.DeserializeResource<TqMessageBrokers>( serializedResource, Context );
}

internal override void Validate()
{
    if ( _Type != RESOURCE_TYPE )
        throw new SerializationException( $"Invalid resource type -- expected { RESOURCE_TYPE } got { _Type }" );
}
}
}
