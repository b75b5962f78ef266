#pragma warning disable 108 // Suppress warning for 'new' on properties that hide other properties

using System;
using System.CodeDom.Compiler;
using System.Linq;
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
	/// Describes a driver installed on this system.
	/// </summary>
	[GeneratedCode("codegen.py", "1.0")]
	public partial class TqDriver : TqResource, IEquatable<TqDriver>
	{
		/// <summary>
		/// Well known relationship types provided here for programmatic access.
		/// </summary>
		public static class Rels
		{
			/// <summary>
			/// The relationship that describes what the resource is about. The driver is this, hence no relationship URIs are
			/// associated with setting.
			/// </summary>
			public const string Self = "rel/self";

		}
		/// <summary>
		/// The type descriminator for this type.
		/// </summary>
		public const string RESOURCE_TYPE = "Driver";

		private string[] RequiredFields = { "_type", "type", "vendor" };

		/// <summary>
		/// Construct a TqDriver
		/// </summary>
		public TqDriver() : base()
		{
			_Type = RESOURCE_TYPE;
		}

		/// <summary>
		/// Construct a TqDriver with explicit values.
		/// </summary>
		[JsonConstructor]
		#if FULL_SERIALIZE
		[System.Text.Json.Serialization.JsonConstructor]
		#endif
		public TqDriver(string _type)
		{
			_Type = _type;
		}

		/// <summary>
		/// The friendly name of the driver
		/// </summary>
		[JsonProperty( PropertyName = "name" )]
		#if FULL_SERIALIZE
		[JsonPropertyName("name")]
		#endif
		public string Name { get; set; }
	
		/// <summary>
		/// The base type of hardware or service that this driver supports
		/// </summary>
		[JsonProperty( PropertyName = "type", Required = Required.Always, NullValueHandling = NullValueHandling.Include )]
		#if FULL_SERIALIZE
		[JsonPropertyName("type")]
		#endif
		public string Type { get; set; }
	
		/// <summary>
		/// The vendor and/or publisher of the driver software.
		/// </summary>
		[JsonProperty( PropertyName = "vendor", Required = Required.Always, NullValueHandling = NullValueHandling.Include )]
		#if FULL_SERIALIZE
		[JsonPropertyName("vendor")]
		#endif
		public string Vendor { get; set; }
	
		/// <summary>
		/// A human readable version that connotes the support and/or update
		/// compatibility with the driver. `1.0.1`
		/// </summary>
		[JsonProperty( PropertyName = "version" )]
		#if FULL_SERIALIZE
		[JsonPropertyName("version")]
		#endif
		public string Version { get; set; }
	
		public override bool IsFieldRequired(string propertyName)
		{
			return this.RequiredFields.Contains(propertyName);
		}

		[JsonProperty(PropertyName = "_embedded")]
		#if FULL_SERIALIZE
		[JsonPropertyName("_embedded")]
		#endif
		public EmbeddableResources Embedded { get; set; }

		/// <summary>
		/// Support both IEquatables and class subtypes in our equality
		/// </summary>
		public bool Equals(TqDriver other)
		{
			return other != null && 
				base.Equals(other) &&
				this.Name == other.Name &&
				this.Type == other.Type &&
				this.Vendor == other.Vendor &&
				this.Version == other.Version;
		}

		/// <summary>
		/// This type, when being checked for equality, should only ever be checked against an instance of its same sub-type
		/// because the JSON might be a conflict in types -- i.e. this specific DataPoint and its base class, DataPoint, could
		/// have equivalent JSON but only in the sub-class does the proper _type discrimination occur
		/// </summary>
		public override bool Equals(object obj)
		{
			return this.Equals(obj as TqDriver);
		}

		/// <summary>
		/// For things that implement IEquatable, we really should explicitly define our GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			return (base.GetHashCode(), Name, Type, Vendor, Version).GetHashCode();
		}

		/// <summary>
		/// Deep copy the object
		/// </summary>
		public override object Clone()
		{
			return TranquilitySerializer.DeserializeResource<TqDriver>(TranquilitySerializer.Serialize(this, false), this.Context);
		}

		/// <summary>
		/// Internal use -- validates the resource type of the collection or resource
		/// </summary>
		internal override void Validate()
		{
			if (_Type != RESOURCE_TYPE)
			{
				throw new SerializationException("Invalid resource type -- expected Driver got " + _Type);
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
		{}
		#endregion
		#region Filters
		public static class FieldFilters
		{
			public const string Name = "name";

			public const string Version = "version";

		}
		#endregion
		}
}
