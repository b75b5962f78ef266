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
	/// DataSources
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
	public class TqDataSources : TqResourceCollection, IEquatable<TqDataSources>
	{

		public const string RESOURCE_TYPE                   = "DataSources";
		
				private string[] RequiredFields             = { "_type", "data_sources" };

		public TqDataSources()
		{
			_Type                                           = RESOURCE_TYPE;
		}

		[Newtonsoft.Json.JsonConstructor][System.Text.Json.Serialization.JsonConstructor]
		public TqDataSources(string _type)
		{
			_Type                                           = _type;
		}

		/// <summary>
		/// Data Sources
		/// </summary>
		[JsonProperty(PropertyName = "data_sources", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
[property: System.Text.Json.Serialization.JsonPropertyName("data_sources")]
		public List<TqDataSource> DataSources { get; set; }
		
		public override bool IsFieldRequired(string propertyName)
		{
			return RequiredFields.Contains(propertyName);
		}

		public enum Filters
		{
			[EnumMember(Value = "_system_id")]
			_SYSTEM_ID,
			[EnumMember(Value = "capturing")]
			CAPTURING,
			[EnumMember(Value = "enabled")]
			ENABLED,
			[EnumMember(Value = "id")]
			ID,
			[EnumMember(Value = "name")]
			NAME,
			[EnumMember(Value = "number")]
			NUMBER,
			[EnumMember(Value = "recording")]
			RECORDING,
			[EnumMember(Value = "state")]
			STATE,
			[EnumMember(Value = "type")]
			TYPE,
		}

		public static class Sort
		{
			public const string Capturing         = "capturing";
			public const string Enabled           = "enabled";
			public const string Name              = "name";
			public const string Number            = "number";
			public const string Recording         = "recording";
			public const string State             = "state";
			public const string Type              = "type";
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
			get { return DataSources.Count; }
		}

		[Newtonsoft.Json.JsonIgnore]
[System.Text.Json.Serialization.JsonIgnore]
		public override string ItemPropertyName
		{
			get { return RESOURCE_TYPE; }
		}

		public override IReadOnlyList<TResource> GetItems<TResource>()
		{
			return DataSources as IReadOnlyList<TResource>;
		}

		internal override void Join(TqResourceCollection other)
		{
			if (other is TqDataSources joinModel && joinModel.CollectionHeader != null)
			{
				CollectionHeader = joinModel.CollectionHeader;

				// The server only returns what has not been consumed, so the collection header already contains the correct updated values,
				// all we need to do is reset the StartIndex back to 0.
				CollectionHeader.StartIndex = 0;

				DataSources.AddRange(joinModel.DataSources);
			}
		}


		public bool Equals(TqDataSources other)
		{
			return other != null && 
			       base.Equals(other) &&
				   object.Equals(CollectionHeader, other.CollectionHeader) &&
			       DataSources.NullHandlingSequenceEqual(other.DataSources);
		}
		public override bool Equals(object obj) => Equals(obj as TqDataSources);

		public override int GetHashCode() => (base.GetHashCode(), CollectionHeader, DataSources?.Count).GetHashCode();



        // Provide a deep clone method to make it easier for consuming code to easily avoid unintended changes to cached instances.
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqDataSources>(TranquilitySerializer.Serialize(this), Context);
        }

		internal override void Validate()
		{
			if(_Type != RESOURCE_TYPE)
				throw new SerializationException("Invalid resource type -- expected " + RESOURCE_TYPE + " got " + _Type);
		}

	}
}
