#pragma warning disable 108 // Suppress warning for 'new' on properties that hide other properties

using System;
using System.CodeDom.Compiler;
#if NETSTANDARD1_5
using System.Net.Http.Headers;
#else
#endif
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using NodaTime;
#if FULL_SERIALIZE
using JsonPropertyNameAttribute = System.Text.Json.Serialization.JsonPropertyNameAttribute;
#endif
#pragma warning restore 108

namespace Tranquility.Net
{
	/// <summary>
	/// Defines an internal user (the application account).
	/// </summary>
	[GeneratedCode("codegen.py", "1.0")]
	public partial class TqInternal : TqResource, IEquatable<TqInternal>
	{
		/// <summary>
		/// Well known relationship types provided here for programmatic access.
		/// </summary>
		public static class Rels
		{
			public const string Cryptography = "rel/cryptography";

			public const string DbSchemas = "rel/db_schemas";

			public const string MessageBrokers = "rel/message_brokers";

			public const string Self = "rel/self";

			public const string Services = "rel/services";

		}
		/// <summary>
		/// The type descriminator for this type.
		/// </summary>
		public const string RESOURCE_TYPE = "Internal";

		/// <summary>
		/// Construct a TqInternal
		/// </summary>
		public TqInternal() : base()
		{
			_Type = RESOURCE_TYPE;
		}

		/// <summary>
		/// Construct a TqInternal with explicit values.
		/// </summary>
		[JsonConstructor]
		#if FULL_SERIALIZE
		[System.Text.Json.Serialization.JsonConstructor]
		#endif
		public TqInternal(string _type)
		{
			_Type = _type;
		}

		[JsonProperty(PropertyName = "_embedded")]
		#if FULL_SERIALIZE
		[JsonPropertyName("_embedded")]
		#endif
		public EmbeddableResources Embedded { get; set; }

		/// <summary>
		/// Populates this instance's embedded relation to its related TqCryptography if an instance is provided
		/// Otherwise no action takes place, and no error or registration of this relationship occurs.
		/// </summary>
		/// <param name="tqCryptography">The instance of TqCryptography to bind</param>
		public void EmbedCryptography(TqCryptography tqCryptography)
		{
			if ( tqCryptography != null )
			{
				if ( this.Embedded == null ) this.Embedded = new EmbeddableResources();
				this.Embedded.Cryptography = tqCryptography;
			}
		}

		/// <summary>
		/// Populates this instance's embedded relation to its related TqDbSchemas if an instance is provided
		/// Otherwise no action takes place, and no error or registration of this relationship occurs.
		/// </summary>
		/// <param name="tqDbSchemas">The instance of TqDbSchemas to bind</param>
		public void EmbedDbSchemas(TqDbSchemas tqDbSchemas)
		{
			if ( tqDbSchemas != null )
			{
				if ( this.Embedded == null ) this.Embedded = new EmbeddableResources();
				this.Embedded.DbSchemas = tqDbSchemas;
			}
		}

		/// <summary>
		/// Populates this instance's embedded relation to its related TqMessageBrokers if an instance is provided
		/// Otherwise no action takes place, and no error or registration of this relationship occurs.
		/// </summary>
		/// <param name="tqMessageBrokers">The instance of TqMessageBrokers to bind</param>
		public void EmbedMessageBrokers(TqMessageBrokers tqMessageBrokers)
		{
			if ( tqMessageBrokers != null )
			{
				if ( this.Embedded == null ) this.Embedded = new EmbeddableResources();
				this.Embedded.MessageBrokers = tqMessageBrokers;
			}
		}

		/// <summary>
		/// Populates this instance's embedded relation to its related TqServices if an instance is provided
		/// Otherwise no action takes place, and no error or registration of this relationship occurs.
		/// </summary>
		/// <param name="tqServices">The instance of TqServices to bind</param>
		public void EmbedServices(TqServices tqServices)
		{
			if ( tqServices != null )
			{
				if ( this.Embedded == null ) this.Embedded = new EmbeddableResources();
				this.Embedded.Services = tqServices;
			}
		}

		/// <summary>
		/// Support both IEquatables and class subtypes in our equality
		/// </summary>
		public bool Equals(TqInternal other)
		{
			return other != null && 
				base.Equals(other);
		}

		/// <summary>
		/// This type, when being checked for equality, should only ever be checked against an instance of its same sub-type
		/// because the JSON might be a conflict in types -- i.e. this specific DataPoint and its base class, DataPoint, could
		/// have equivalent JSON but only in the sub-class does the proper _type discrimination occur
		/// </summary>
		public override bool Equals(object obj)
		{
			return this.Equals(obj as TqInternal);
		}

		/// <summary>
		/// For things that implement IEquatable, we really should explicitly define our GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			return (base.GetHashCode()).GetHashCode();
		}

		/// <summary>
		/// Deep copy the object
		/// </summary>
		public override object Clone()
		{
			return TranquilitySerializer.DeserializeResource<TqInternal>(TranquilitySerializer.Serialize(this, false), this.Context);
		}

		/// <summary>
		/// Internal use -- validates the resource type of the collection or resource
		/// </summary>
		internal override void Validate()
		{
			if (_Type != RESOURCE_TYPE)
			{
				throw new SerializationException("Invalid resource type -- expected Internal got " + _Type);
			}
		}

		#region Class Attributes

		/// <summary>
		/// Holder class for container fields in our schema. Not for public consumption. These dictate what can (and can
		/// potentially) be embedded into the structure, although in many circumstances the available set of embeddables is
		/// limited by the caller. As we can never know all possible things you might want to embed into a given resource
		/// without lazy loading, we have to declare this at call time.
		/// </summary>
		public class EmbeddableResources
		{
			/// <summary>
			/// Gets or sets a Cryptography embedded resource link
			/// </summary>
			[JsonProperty( PropertyName = "rel/cryptography" )]
			#if FULL_SERIALIZE
			[JsonPropertyName("rel/cryptography")]
			#endif
			public TqCryptography Cryptography { get; set; }

			/// <summary>
			/// Gets or sets a DbSchemas embedded resource link
			/// </summary>
			[JsonProperty( PropertyName = "rel/db_schemas" )]
			#if FULL_SERIALIZE
			[JsonPropertyName("rel/db_schemas")]
			#endif
			public TqDbSchemas DbSchemas { get; set; }

			/// <summary>
			/// Gets or sets a MessageBrokers embedded resource link
			/// </summary>
			[JsonProperty( PropertyName = "rel/message_brokers" )]
			#if FULL_SERIALIZE
			[JsonPropertyName("rel/message_brokers")]
			#endif
			public TqMessageBrokers MessageBrokers { get; set; }

			/// <summary>
			/// Gets or sets a Services embedded resource link
			/// </summary>
			[JsonProperty( PropertyName = "rel/services" )]
			#if FULL_SERIALIZE
			[JsonPropertyName("rel/services")]
			#endif
			public TqServices Services { get; set; }

		}
		#endregion
		#region Filters
		#endregion
		}
}
