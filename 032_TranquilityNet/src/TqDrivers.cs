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
	/// An enumeration of all drivers running in this build, dependency or otherwise.
	/// </summary>
	[GeneratedCode("codegen.py", "1.0")]
	public partial class TqDrivers : TqResourceCollection, IEquatable<TqDrivers>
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
			/// Gets or sets the driver name.
			/// </summary>
			[EnumMember(Value = "name")]
			NAME,
			/// <summary>
			/// Gets or sets the vendor info.
			/// </summary>
			[EnumMember(Value = "vendor")]
			VENDOR,
			/// <summary>
			/// Gets or sets the driver version.
			/// </summary>
			[EnumMember(Value = "version")]
			VERSION
		}
		/// <summary>
		/// Well known sort direction provided here for programmatic access.
		/// </summary>
		public static class Sort
		{
			public const string Name = "name";

			public const string Vendor = "vendor";

			public const string Version = "version";

		}
		/// <summary>
		/// The type descriminator for this type.
		/// </summary>
		public const string RESOURCE_TYPE = "Drivers";

		private string[] RequiredFields = { "_type", "drivers" };

		/// <summary>
		/// Construct a TqDrivers
		/// </summary>
		public TqDrivers() : base()
		{
			_Type = RESOURCE_TYPE;
		}

		/// <summary>
		/// Construct a TqDrivers with explicit values.
		/// </summary>
		[JsonConstructor]
		#if FULL_SERIALIZE
		[System.Text.Json.Serialization.JsonConstructor]
		#endif
		public TqDrivers(string _type)
		{
			_Type = _type;
		}

		/// <summary>
		/// A collection of drivers supplied by the resource managers.
		/// </summary>
		[JsonProperty( PropertyName = "drivers", Required = Required.Always, NullValueHandling = NullValueHandling.Include )]
		#if FULL_SERIALIZE
		[JsonPropertyName("drivers")]
		#endif
		public List<TqDriver> Drivers { get; set; }
	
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
		public override int NumItems { get { return this.Drivers.Count; } }


		/// <summary>
		/// The type of the item container.
		/// </summary>
		/// <returns>The type of the item container.</returns>
		#if FULL_SERIALIZE
		[System.Text.Json.Serialization.JsonIgnore]
		#endif
		[JsonIgnore]
		public override string ItemPropertyName { get { return "Drivers"; } }
		/// <summary>
		/// Returns the items from this collection
		/// </summary>
		/// <returns>The item list</returns>
		public override IReadOnlyList<TResource> GetItems<TResource>()
		{
			return (IReadOnlyList<TResource>) this.Drivers;
		}

		/// <summary>
		/// Internal use, joins another page
		/// </summary>
		/// <param name="other"></param>
		internal override void Join(TqResourceCollection other)
		{
			if (other is TqDrivers _drivers)
			{
				if (_drivers.CollectionHeader != null)
				{
					CollectionHeader = _drivers.CollectionHeader;
					CollectionHeader.StartIndex = 0;
					this.Drivers.AddRange(_drivers.Drivers);
				}
			}
		}

		/// <summary>
		/// Support both IEquatables and class subtypes in our equality
		/// </summary>
		public bool Equals(TqDrivers other)
		{
			return other != null && 
				base.Equals(other) &&
				object.Equals(this.CollectionHeader, other.CollectionHeader) &&
 				this.Drivers.NullHandlingSequenceEqual(other.Drivers);
		}

		/// <summary>
		/// This type, when being checked for equality, should only ever be checked against an instance of its same sub-type
		/// because the JSON might be a conflict in types -- i.e. this specific DataPoint and its base class, DataPoint, could
		/// have equivalent JSON but only in the sub-class does the proper _type discrimination occur
		/// </summary>
		public override bool Equals(object obj)
		{
			return this.Equals(obj as TqDrivers);
		}

		/// <summary>
		/// For things that implement IEquatable, we really should explicitly define our GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			return (base.GetHashCode(), CollectionHeader, Drivers?.Count).GetHashCode();
		}

		/// <summary>
		/// Deep copy the object
		/// </summary>
		public override object Clone()
		{
			return TranquilitySerializer.DeserializeResource<TqDrivers>(TranquilitySerializer.Serialize(this, false), this.Context);
		}

		/// <summary>
		/// Internal use -- validates the resource type of the collection or resource
		/// </summary>
		internal override void Validate()
		{
			if (_Type != RESOURCE_TYPE)
			{
				throw new SerializationException("Invalid resource type -- expected Drivers got " + _Type);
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
