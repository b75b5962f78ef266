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
	/// Request a driver manager to perform a device search operation.
	/// </summary>
	[GeneratedCode("codegen.py", "1.0")]
	public partial class TqDiscoveryRequest : TqResource, IEquatable<TqDiscoveryRequest>
	{
		/// <summary>
		/// The type descriminator for this type.
		/// </summary>
		public const string RESOURCE_TYPE = "DiscoveryRequest";

		private string[] RequiredFields = { "_type" };

		/// <summary>
		/// Construct a TqDiscoveryRequest
		/// </summary>
		public TqDiscoveryRequest() : base()
		{
			_Type = RESOURCE_TYPE;
		}

		/// <summary>
		/// Construct a TqDiscoveryRequest with explicit values.
		/// </summary>
		[JsonConstructor]
		#if FULL_SERIALIZE
		[System.Text.Json.Serialization.JsonConstructor]
		#endif
		public TqDiscoveryRequest(string _type)
		{
			_Type = _type;
		}

		/// <summary>
		/// The search request has been modified to permit additional devices
		/// to be discovered that may not have completed the Registration
		/// process.
		/// </summary>
		[JsonProperty( PropertyName = "extend" )]
		#if FULL_SERIALIZE
		[JsonPropertyName("extend")]
		#endif
		public Nullable<bool> Extend { get; set; }
	
		/// <summary>
		/// An ordered list of Discovery protocols to attempt.
		/// </summary>
		[JsonProperty( PropertyName = "protocols" )]
		#if FULL_SERIALIZE
		[JsonPropertyName("protocols")]
		#endif
		public List<TqDiscoveryProtocol> Protocols { get; set; }
	
		/// <summary>
		/// A device search discriminates devices based upon their reported
		/// Service Type. A discovered device is associated with a driver
		/// supporting a Service Manager that declares implementation of
		/// a defined service type such as `ctl.coredata:1.0`.
		/// 
		/// A device search is performed across all devices declaring such
		/// a service. An empty set leads to no devices being discovered.
		/// </summary>
		[JsonProperty( PropertyName = "search_targets" )]
		#if FULL_SERIALIZE
		[JsonPropertyName("search_targets")]
		#endif
		public List<TqDeviceSearch> SearchTargets { get; set; }
	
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
		public bool Equals(TqDiscoveryRequest other)
		{
			return other != null && 
				base.Equals(other) &&
				this.Extend == other.Extend &&
 				this.Protocols.NullHandlingSequenceEqual(other.Protocols) &&
 				this.SearchTargets.NullHandlingSequenceEqual(other.SearchTargets);
		}

		/// <summary>
		/// This type, when being checked for equality, should only ever be checked against an instance of its same sub-type
		/// because the JSON might be a conflict in types -- i.e. this specific DataPoint and its base class, DataPoint, could
		/// have equivalent JSON but only in the sub-class does the proper _type discrimination occur
		/// </summary>
		public override bool Equals(object obj)
		{
			return this.Equals(obj as TqDiscoveryRequest);
		}

		/// <summary>
		/// For things that implement IEquatable, we really should explicitly define our GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			return (base.GetHashCode(), Extend, Protocols?.Count, SearchTargets?.Count).GetHashCode();
		}

		/// <summary>
		/// Deep copy the object
		/// </summary>
		public override object Clone()
		{
			return TranquilitySerializer.DeserializeResource<TqDiscoveryRequest>(TranquilitySerializer.Serialize(this, false), this.Context);
		}

		/// <summary>
		/// Internal use -- validates the resource type of the collection or resource
		/// </summary>
		internal override void Validate()
		{
			if (_Type != RESOURCE_TYPE)
			{
				throw new SerializationException("Invalid resource type -- expected DiscoveryRequest got " + _Type);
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
			public const string Extend = "extend";

			public const string Protocols = "protocols";

			public const string SearchTargets = "search_targets";

		}
		#endregion
		}
}
