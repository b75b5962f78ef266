using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.Serialization;
using Ardalis.GuardClauses;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace Tranquility.Net
{
	/// <summary>
	/// DbSchemas
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
	public class TqDbSchemas : TqResourceCollection, IEquatable<TqDbSchemas>
	{

		public const string RESOURCE_TYPE                   = "DbSchemas";
		
				private string[] RequiredFields             = { "_type", "schemas" };

		public TqDbSchemas()
		{
			_Type                                           = RESOURCE_TYPE;
		}

		[Newtonsoft.Json.JsonConstructor][System.Text.Json.Serialization.JsonConstructor]
		public TqDbSchemas(string _type)
		{
			_Type                                           = _type;
		}

		/// <summary>
		/// Endpoint
		/// </summary>
		[JsonProperty(PropertyName = "endpoint")]
[property: System.Text.Json.Serialization.JsonPropertyName("endpoint")]
		public string Endpoint { get; set; }

		/// <summary>
		/// Schemas
		/// </summary>
		[JsonProperty(PropertyName = "schemas", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
[property: System.Text.Json.Serialization.JsonPropertyName("schemas")]
		public List<TqDbSchema> Schemas { get; set; }
		
		public override bool IsFieldRequired(string propertyName)
		{
			return RequiredFields.Contains(propertyName);
		}

		public enum Filters
		{
			[EnumMember(Value = "service_id")]
			SERVICE_ID,
		}

		public static class Rels
		{
			public const string Set         = "rel/set";
		}


		/// <summary>
		/// Embeddable resources
		/// </summary>
		[JsonProperty(PropertyName = "_embedded")]
[property: System.Text.Json.Serialization.JsonPropertyName("_embedded")]
		public EmbeddableResources Embedded { get; set; }

		public class EmbeddableResources
		{
		}
		
		[Newtonsoft.Json.JsonIgnore]
[System.Text.Json.Serialization.JsonIgnore]
		public override int NumItems
		{
			get { return Schemas.Count; }
		}

		[Newtonsoft.Json.JsonIgnore]
[System.Text.Json.Serialization.JsonIgnore]
		public override string ItemPropertyName
		{
			get { return "Schemas"; }
		}

		public override IReadOnlyList<TResource> GetItems<TResource>()
		{
			return Schemas as IReadOnlyList<TResource>;
		}

		internal override void Join(TqResourceCollection other)
		{
			if (other is TqDbSchemas joinModel && joinModel.CollectionHeader != null)
			{
				CollectionHeader = joinModel.CollectionHeader;

				// The server only returns what has not been consumed, so the collection header already contains the correct updated values,
				// all we need to do is reset the StartIndex back to 0.
				CollectionHeader.StartIndex = 0;

				Schemas.AddRange(joinModel.Schemas);
			}
		}


		public bool Equals(TqDbSchemas other)
		{
			return other != null && 
			       base.Equals(other) &&
				   object.Equals(CollectionHeader, other.CollectionHeader) &&
			       Endpoint == other.Endpoint &&
			       Schemas.NullHandlingSequenceEqual(other.Schemas);
		}
		public override bool Equals(object obj) => Equals(obj as TqDbSchemas);

		public override int GetHashCode() => (base.GetHashCode(), CollectionHeader, Endpoint, Schemas?.Count).GetHashCode();



        // Provide a deep clone method to make it easier for consuming code to easily avoid unintended changes to cached instances.
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqDbSchemas>(TranquilitySerializer.Serialize(this), Context);
        }

		internal override void Validate()
		{
			if(_Type != RESOURCE_TYPE)
				throw new SerializationException("Invalid resource type -- expected " + RESOURCE_TYPE + " got " + _Type);
		}

	}
}
