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
	/// The structural model representing a geographic region in which
	/// mapped devices can be located. Analogous to folders on a hard
	/// drive.
	/// </summary>
	[GeneratedCode("codegen.py", "1.0")]
	public partial class TqLocations : TqResourceCollection, IEquatable<TqLocations>
	{
		/// <summary>
		/// Returns OBJECTS for lucene filtering this instance.
		/// </summary>
		public enum Filters
		{
			/// <summary>
			/// Gets or sets the system ID.
			/// </summary>
			[EnumMember(Value = "_system_id")]
			_SYSTEM_ID,
			/// <summary>
			/// Gets or sets the location name.
			/// </summary>
			[EnumMember(Value = "name")]
			NAME
		}
		/// <summary>
		/// Well known relationship types provided here for programmatic access.
		/// </summary>
		public static class Rels
		{
			/// <summary>
			/// Add a child location to this one
			/// </summary>
			public const string Add = "rel/add";

		}
		/// <summary>
		/// Well known sort direction provided here for programmatic access.
		/// </summary>
		public static class Sort
		{
			public const string Name = "name";

		}
		/// <summary>
		/// The type descriminator for this type.
		/// </summary>
		public const string RESOURCE_TYPE = "Locations";

		private string[] RequiredFields = { "_type", "locations" };

		/// <summary>
		/// Construct a TqLocations
		/// </summary>
		public TqLocations() : base()
		{
			_Type = RESOURCE_TYPE;
		}

		/// <summary>
		/// Construct a TqLocations with explicit values.
		/// </summary>
		[JsonConstructor]
		#if FULL_SERIALIZE
		[System.Text.Json.Serialization.JsonConstructor]
		#endif
		public TqLocations(string _type)
		{
			_Type = _type;
		}

		/// <summary>
		/// The enumeration of locations
		/// </summary>
		[JsonProperty( PropertyName = "locations", Required = Required.Always, NullValueHandling = NullValueHandling.Include )]
		#if FULL_SERIALIZE
		[JsonPropertyName("locations")]
		#endif
		public List<TqLocation> Locations { get; set; }
	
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
		public override int NumItems { get { return this.Locations.Count; } }


		/// <summary>
		/// The type of the item container.
		/// </summary>
		/// <returns>The type of the item container.</returns>
		#if FULL_SERIALIZE
		[System.Text.Json.Serialization.JsonIgnore]
		#endif
		[JsonIgnore]
		public override string ItemPropertyName { get { return "Locations"; } }
		/// <summary>
		/// Returns the items from this collection
		/// </summary>
		/// <returns>The item list</returns>
		public override IReadOnlyList<TResource> GetItems<TResource>()
		{
			return (IReadOnlyList<TResource>) this.Locations;
		}

		/// <summary>
		/// Internal use, joins another page
		/// </summary>
		/// <param name="other"></param>
		internal override void Join(TqResourceCollection other)
		{
			if (other is TqLocations _locations)
			{
				if (_locations.CollectionHeader != null)
				{
					CollectionHeader = _locations.CollectionHeader;
					CollectionHeader.StartIndex = 0;
					this.Locations.AddRange(_locations.Locations);
				}
			}
		}

		/// <summary>
		/// Support both IEquatables and class subtypes in our equality
		/// </summary>
		public bool Equals(TqLocations other)
		{
			return other != null && 
				base.Equals(other) &&
				object.Equals(this.CollectionHeader, other.CollectionHeader) &&
 				this.Locations.NullHandlingSequenceEqual(other.Locations);
		}

		/// <summary>
		/// This type, when being checked for equality, should only ever be checked against an instance of its same sub-type
		/// because the JSON might be a conflict in types -- i.e. this specific DataPoint and its base class, DataPoint, could
		/// have equivalent JSON but only in the sub-class does the proper _type discrimination occur
		/// </summary>
		public override bool Equals(object obj)
		{
			return this.Equals(obj as TqLocations);
		}

		/// <summary>
		/// For things that implement IEquatable, we really should explicitly define our GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			return (base.GetHashCode(), CollectionHeader, Locations.NullHandlingSequenceHashCode()).GetHashCode();
		}

		/// <summary>
		/// Deep copy the object
		/// </summary>
		public override object Clone()
		{
			return TranquilitySerializer.DeserializeResource<TqLocations>(TranquilitySerializer.Serialize(this, false), this.Context);
		}

		/// <summary>
		/// Internal use -- validates the resource type of the collection or resource
		/// </summary>
		internal override void Validate()
		{
			if (_Type != RESOURCE_TYPE)
			{
				throw new SerializationException("Invalid resource type -- expected Locations got " + _Type);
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
