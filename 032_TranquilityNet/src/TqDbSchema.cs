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
	/// DbSchema
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
	public class TqDbSchema : TqResource, IEquatable<TqDbSchema>
	{

		public const string RESOURCE_TYPE                   = "DbSchema";
		
				private string[] RequiredFields             = { "_type", "service_id" };

		public TqDbSchema()
		{
			_Type                                           = RESOURCE_TYPE;
		}

		[Newtonsoft.Json.JsonConstructor][System.Text.Json.Serialization.JsonConstructor]
		public TqDbSchema(string _type)
		{
			_Type                                           = _type;
		}

		/// <summary>
		/// Enumerations
		/// </summary>
		[JsonProperty(PropertyName = "enumerations")]
[property: System.Text.Json.Serialization.JsonPropertyName("enumerations")]
		public List<TqDbEnumType> Enumerations { get; set; }

		/// <summary>
		/// Id
		/// </summary>
		[JsonProperty(PropertyName = "id")]
[property: System.Text.Json.Serialization.JsonPropertyName("id")]
		public string Id { get; set; }

		/// <summary>
		/// Service Id
		/// </summary>
		[JsonProperty(PropertyName = "service_id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
[property: System.Text.Json.Serialization.JsonPropertyName("service_id")]
		public string ServiceId { get; set; }

		/// <summary>
		/// Tables
		/// </summary>
		[JsonProperty(PropertyName = "tables")]
[property: System.Text.Json.Serialization.JsonPropertyName("tables")]
		public List<TqDbTable> Tables { get; set; }
		
		public override bool IsFieldRequired(string propertyName)
		{
			return RequiredFields.Contains(propertyName);
		}

		public override string GetUniqueId()
		{
			return Id;
		}

		public static class Rels
		{
			public const string Delete         = "rel/delete";
			public const string Edit         = "rel/edit";
			public const string Self         = "rel/self";
		}

		public static class FieldFilters
		{
			public const string Enumerations      = "enumerations";
			public const string Id                = "id";
			public const string Tables            = "tables";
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

		
		/// <summary>
		/// Generate a patch document to transform the 'original' resource into this one.
		/// </summary>
		public Patch CreatePatch(TqDbSchema original)
        {
			var patch = new Patch();
			if(!Enumerations.NullHandlingSequenceEqual(original.Enumerations))
				patch.Enumerations = Enumerations;
			if(ServiceId != original.ServiceId)
				patch.ServiceId = ServiceId;
			if(!Tables.NullHandlingSequenceEqual(original.Tables))
				patch.Tables = Tables;
			
			return patch;
		}

		/// <summary>
		/// Apply changes represented in a patch document to this schema element on the client-side
		/// </summary>
		public TqDbSchema ApplyPatch(Patch patch)
        {
			if(patch.IsFieldSet(nameof(Enumerations)) && !Enumerations.NullHandlingSequenceEqual(patch.Enumerations))
				Enumerations = patch.Enumerations;
			if(patch.ServiceId != null && ServiceId != patch.ServiceId)
				ServiceId = patch.ServiceId;
			if(patch.IsFieldSet(nameof(Tables)) && !Tables.NullHandlingSequenceEqual(patch.Tables))
				Tables = patch.Tables;

			return this;
		}

		public bool Equals(TqDbSchema other)
		{
			return other != null && 
			       base.Equals(other) &&
			       Enumerations.NullHandlingSequenceEqual(other.Enumerations) &&
			       Id == other.Id &&
			       ServiceId == other.ServiceId &&
			       Tables.NullHandlingSequenceEqual(other.Tables);
		}

		public override bool Equals(object obj) => Equals(obj as TqDbSchema);

		public override int GetHashCode() => Id.GetHashCodeOrdinal();



        // Provide a deep clone method to make it easier for consuming code to easily avoid unintended changes to cached instances.
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqDbSchema>(TranquilitySerializer.Serialize(this), Context);
        }

		internal override void Validate()
		{
			if(_Type != RESOURCE_TYPE)
				throw new SerializationException("Invalid resource type -- expected " + RESOURCE_TYPE + " got " + _Type);
		}



		/// <summary>
		/// Patch document to submit a partial-update of the resource
		/// </summary>
		public class Patch: PatchBase
		{
			public Patch()
			{
			}

			List<TqDbEnumType> _enumerations;

			/// <summary>
			/// Enumerated types of the subordinate storage service's database 
			/// </summary>
			[JsonProperty(PropertyName = "enumerations")]
[property: System.Text.Json.Serialization.JsonPropertyName("enumerations")]
			public List<TqDbEnumType> Enumerations
			{
				get { return _enumerations; }
				set { Set(ref _enumerations, value); }
			}

			string _service_id;

			/// <summary>
			/// An id identifying the subordinate storage service which returned this schema
			/// </summary>
			[JsonProperty(PropertyName = "service_id")]
[property: System.Text.Json.Serialization.JsonPropertyName("service_id")]
			public string ServiceId
			{
				get { return _service_id; }
				set { Set(ref _service_id, value); }
			}

			List<TqDbTable> _tables;

			/// <summary>
			/// Tables and their columns available in the subordinate storage service's database 
			/// </summary>
			[JsonProperty(PropertyName = "tables")]
[property: System.Text.Json.Serialization.JsonPropertyName("tables")]
			public List<TqDbTable> Tables
			{
				get { return _tables; }
				set { Set(ref _tables, value); }
			}


		}

	}
}
