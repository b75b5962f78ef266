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
	/// Describes email service configurations. This type of resource
	/// corresponds to email subscription type. You can subscribe to
	/// events related to one or more devices or data points. Currently
	/// email subscription type has a few removed fields i.e. device,
	/// alternateIdentifier, deviceGroup, dataPointGroup, dataSourceGroup,
	/// dataPoints and dataSources.
	/// </summary>
	[GeneratedCode("codegen.py", "1.0")]
	public partial class TqEmails : TqResource, IEquatable<TqEmails>
	{
		/// <summary>
		/// Well known relationship types provided here for programmatic access.
		/// </summary>
		public static class Rels
		{
			/// <summary>
			/// Adds an email configuration
			/// </summary>
			public const string Add = "rel/add";

			/// <summary>
			/// Gets the saved email configuration test result. After using
			/// the rel/add_test URL it should re assigned
			/// </summary>
			public const string AddTest = "rel/add_test";

			/// <summary>
			/// User configured smtp host for using with email delivery setting
			/// </summary>
			public const string Smtp = "rel/smtp";

		}
		/// <summary>
		/// The type descriminator for this type.
		/// </summary>
		public const string RESOURCE_TYPE = "Emails";

		/// <summary>
		/// Construct a TqEmails
		/// </summary>
		public TqEmails() : base()
		{
			_Type = RESOURCE_TYPE;
		}

		/// <summary>
		/// Construct a TqEmails with explicit values.
		/// </summary>
		[JsonConstructor]
		#if FULL_SERIALIZE
		[System.Text.Json.Serialization.JsonConstructor]
		#endif
		public TqEmails(string _type)
		{
			_Type = _type;
		}

		[JsonProperty(PropertyName = "_embedded")]
		#if FULL_SERIALIZE
		[JsonPropertyName("_embedded")]
		#endif
		public EmbeddableResources Embedded { get; set; }

		/// <summary>
		/// Populates this instance's embedded relation to its related TqSmtp if an instance is provided
		/// Otherwise no action takes place, and no error or registration of this relationship occurs.
		/// </summary>
		/// <param name="tqSmtp">The instance of TqSmtp to bind</param>
		public void EmbedSmtp(TqSmtp tqSmtp)
		{
			if ( tqSmtp != null )
			{
				if ( this.Embedded == null ) this.Embedded = new EmbeddableResources();
				this.Embedded.Smtp = tqSmtp;
			}
		}

		/// <summary>
		/// Support both IEquatables and class subtypes in our equality
		/// </summary>
		public bool Equals(TqEmails other)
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
			return this.Equals(obj as TqEmails);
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
			return TranquilitySerializer.DeserializeResource<TqEmails>(TranquilitySerializer.Serialize(this, false), this.Context);
		}

		/// <summary>
		/// Internal use -- validates the resource type of the collection or resource
		/// </summary>
		internal override void Validate()
		{
			if (_Type != RESOURCE_TYPE)
			{
				throw new SerializationException("Invalid resource type -- expected Emails got " + _Type);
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
			/// Gets or sets a Smtp embedded resource link
			/// </summary>
			[JsonProperty( PropertyName = "rel/smtp" )]
			#if FULL_SERIALIZE
			[JsonPropertyName("rel/smtp")]
			#endif
			public TqSmtp Smtp { get; set; }

		}
		#endregion
		#region Filters
		#endregion
		}
}
