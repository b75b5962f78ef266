using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NodaTime;
using NodaTime.Serialization.JsonNet;

namespace Tranquility.Net
{
    [GeneratedCode( "codegen.py", "1.0" )]
    public class TqNewBookmark : TqResource, IEquatable<TqNewBookmark>
    {
        public const string RESOURCE_TYPE = "NewBookmark";

        private string[] RequiredFields = { "_type", "data_source_ids" };

        public TqNewBookmark()
        {
            _Type = RESOURCE_TYPE;
        }

        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqNewBookmark(string _type)
        {
            _Type = _type;
        }

        #region Properties

        [JsonProperty( PropertyName = "data_source_ids", NullValueHandling = NullValueHandling.Include, Required = Required.Always )]
        [System.Text.Json.Serialization.JsonPropertyName( "data_source_ids" )]
        public List<string> DataSourceIds { get; set; }

        [JsonProperty( PropertyName = "description", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "description" )]
        public string Description { get; set; }

        [JsonProperty( PropertyName = "end_time", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "end_time" )]
        public Instant? EndTime { get; set; }

        [JsonProperty( PropertyName = "name", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "name" )]
        public string Name { get; set; }

        [JsonProperty( PropertyName = "private", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "private" )]
        public bool? Private { get; set; }

        [JsonProperty( PropertyName = "protected", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "protected" )]
        public bool? Protected { get; set; }

        [JsonProperty( PropertyName = "start_time", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "start_time" )]
        public Instant? StartTime { get; set; }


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
            public const string Description = "description";

            public const string EndTime = "end_time";

            public const string Name = "name";

            public const string Private = "private";

            public const string Protected = "protected";

            public const string StartTime = "start_time";

        }

        #region IEquatable

        public bool Equals( TqNewBookmark other )
        {
            return other != null &&
                   base.Equals( other ) &&
                   EnumerableExtensions.NullHandlingSequenceEqual( DataSourceIds, other.DataSourceIds ) &&
                   Description == other.Description &&
                   EndTime == other.EndTime &&
                   Name == other.Name &&
                   Private == other.Private &&
                   Protected == other.Protected &&
                   StartTime == other.StartTime;
        }

        public override bool Equals( object obj )
{
    return Equals( obj as TqNewBookmark );
}

public override int GetHashCode()
{
    return ( base.GetHashCode(), EnumerableExtensions.NullHandlingSequenceHashCode( DataSourceIds ), Description, EndTime, Name, Private, Protected, StartTime ).GetHashCode();
}

#endregion

public override object Clone()
{
    var serializedResource = TranquilitySerializer.Serialize( this );

    return TranquilitySerializer.DeserializeResource<TqNewBookmark>( serializedResource, Context );
}

internal override void Validate()
{
    if ( _Type != RESOURCE_TYPE )
        throw new SerializationException( $"Invalid resource type -- expected { RESOURCE_TYPE } got { _Type }" );
}
}
}
