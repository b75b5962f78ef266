#pragma warning disable 108 // Suppress warning for 'new' on properties that hide other properties

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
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
	/// IP addresses configured for this system.
	/// </summary>
	[GeneratedCode("codegen.py", "1.0")]
	public partial class TqIPAddresses : TqResourceCollection, IEquatable<TqIPAddresses>
	{
		/// <summary>
		/// The type descriminator for this type.
		/// </summary>
		public const string RESOURCE_TYPE = "IPAddresses";

		private string[] RequiredFields = { "_type", "ip_addresses" };

		/// <summary>
		/// Construct a TqIPAddresses
		/// </summary>
		public TqIPAddresses() : base()
		{
			_Type = RESOURCE_TYPE;
		}

		/// <summary>
		/// Construct a TqIPAddresses with explicit values.
		/// </summary>
		[JsonConstructor]
		#if FULL_SERIALIZE
		[System.Text.Json.Serialization.JsonConstructor]
		#endif
		public TqIPAddresses(string _type)
		{
			_Type = _type;
		}

		/// <summary>
		/// Ip addresses.
		/// </summary>
		[JsonProperty( PropertyName = "ip_addresses", Required = Required.Always, NullValueHandling = NullValueHandling.Include )]
		#if FULL_SERIALIZE
		[JsonPropertyName("ip_addresses")]
		#endif
		public List<string> IpAddresses { get; set; }
	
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
		/// The number of items contained in this collection.
		/// </summary>
		/// <returns>The total number of items.</returns>
		#if FULL_SERIALIZE
		[System.Text.Json.Serialization.JsonIgnore]
		#endif
		[JsonIgnore]
		public override int NumItems { get { return this.IpAddresses.Count; } }


		/// <summary>
		/// The type of the item container.
		/// </summary>
		/// <returns>The type of the item container.</returns>
		#if FULL_SERIALIZE
		[System.Text.Json.Serialization.JsonIgnore]
		#endif
		[JsonIgnore]
		public override string ItemPropertyName { get { return "IpAddresses"; } }
		/// <summary>
		/// Returns the items from this collection
		/// </summary>
		/// <returns>The item list</returns>
		public override IReadOnlyList<TResource> GetItems<TResource>()
		{
			return (IReadOnlyList<TResource>) this.IpAddresses;
		}

		/// <summary>
		/// Internal use, joins another page
		/// </summary>
		/// <param name="other"></param>
		internal override void Join(TqResourceCollection other)
		{
			if (other is TqIPAddresses _ipAddresses)
			{
				if (_ipAddresses.CollectionHeader != null)
				{
					CollectionHeader = _ipAddresses.CollectionHeader;
					CollectionHeader.StartIndex = 0;
					this.IpAddresses.AddRange(_ipAddresses.IpAddresses);
				}
			}
		}

		/// <summary>
		/// Support both IEquatables and class subtypes in our equality
		/// </summary>
		public bool Equals(TqIPAddresses other)
		{
			return other != null && 
				base.Equals(other) &&
				object.Equals(this.CollectionHeader, other.CollectionHeader) &&
 				this.IpAddresses.NullHandlingSequenceEqual(other.IpAddresses);
		}

		/// <summary>
		/// This type, when being checked for equality, should only ever be checked against an instance of its same sub-type
		/// because the JSON might be a conflict in types -- i.e. this specific DataPoint and its base class, DataPoint, could
		/// have equivalent JSON but only in the sub-class does the proper _type discrimination occur
		/// </summary>
		public override bool Equals(object obj)
		{
			return this.Equals(obj as TqIPAddresses);
		}

		/// <summary>
		/// For things that implement IEquatable, we really should explicitly define our GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			return (base.GetHashCode(), CollectionHeader, IpAddresses.NullHandlingSequenceHashCode()).GetHashCode();
		}

		/// <summary>
		/// Deep copy the object
		/// </summary>
		public override object Clone()
		{
			return TranquilitySerializer.DeserializeResource<TqIPAddresses>(TranquilitySerializer.Serialize(this, false), this.Context);
		}

		/// <summary>
		/// Internal use -- validates the resource type of the collection or resource
		/// </summary>
		internal override void Validate()
		{
			if (_Type != RESOURCE_TYPE)
			{
				throw new SerializationException("Invalid resource type -- expected IPAddresses got " + _Type);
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
		#endregion
		}
}
