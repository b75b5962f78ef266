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
    public class TqNewEmail : TqResource, IEquatable<TqNewEmail>
    {
        public const string RESOURCE_TYPE = "NewEmail";

        private string[] RequiredFields = { "_type", "recipients", "sender", "subject" };

        public TqNewEmail()
        {
            _Type = RESOURCE_TYPE;
        }

        [System.Text.Json.Serialization.JsonConstructor]
        [JsonConstructor]
        public TqNewEmail(string _type)
        {
            _Type = _type;
        }

        #region Properties

        [JsonProperty( PropertyName = "attachments", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "attachments" )]
        public List<TqEmailAttachment> Attachments { get; set; }

        [JsonProperty( PropertyName = "body", Required = Required.Default )]
        [System.Text.Json.Serialization.JsonPropertyName( "body" )]
        public TqEmailBody Body { get; set; }

        [JsonProperty( PropertyName = "recipients", NullValueHandling = NullValueHandling.Include, Required = Required.Always )]
        [System.Text.Json.Serialization.JsonPropertyName( "recipients" )]
        public List<TqEmailContact> Recipients { get; set; }

        [JsonProperty( PropertyName = "sender", NullValueHandling = NullValueHandling.Include, Required = Required.Always )]
        [System.Text.Json.Serialization.JsonPropertyName( "sender" )]
        public TqEmailContact Sender { get; set; }

        [JsonProperty( PropertyName = "subject", NullValueHandling = NullValueHandling.Include, Required = Required.Always )]
        [System.Text.Json.Serialization.JsonPropertyName( "subject" )]
        public string Subject { get; set; }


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
            public const string Attachments = "attachments";

            public const string Body = "body";

        }

        #region IEquatable

        public bool Equals( TqNewEmail other )
        {
            return other != null &&
                   base.Equals( other ) &&
                   EnumerableExtensions.NullHandlingSequenceEqual( Attachments, other.Attachments ) &&
                   Body == other.Body &&
                   EnumerableExtensions.NullHandlingSequenceEqual( Recipients, other.Recipients ) &&
                   Sender == other.Sender &&
                   Subject == other.Subject;
        }

        public override bool Equals( object obj )
{
    return Equals( obj as TqNewEmail );
}

public override int GetHashCode()
{
    return ( base.GetHashCode(), EnumerableExtensions.NullHandlingSequenceHashCode( Attachments ), Body, EnumerableExtensions.NullHandlingSequenceHashCode( Recipients ), Sender, Subject ).GetHashCode();
}

#endregion

public override object Clone()
{
    var serializedResource = TranquilitySerializer.Serialize( this );

    return TranquilitySerializer.DeserializeResource<TqNewEmail>( serializedResource, Context );
}

internal override void Validate()
{
    if ( _Type != RESOURCE_TYPE )
        throw new SerializationException( $"Invalid resource type -- expected { RESOURCE_TYPE } got { _Type }" );
}
}
}
