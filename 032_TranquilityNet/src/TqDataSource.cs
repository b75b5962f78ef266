using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Ardalis.GuardClauses;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace Tranquility.Net
{
	/// <summary>
	/// DataSource
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
	public class TqDataSource : TqResource, IEquatable<TqDataSource>
	{

		public const string RESOURCE_TYPE                   = "DataSource";
		
				private string[] RequiredFields             = { "_type", "id", "type" };

		public TqDataSource()
		{
			_Type                                           = RESOURCE_TYPE;
			RetentionLimit                                  = Defaults.RetentionLimit;
		}

		[Newtonsoft.Json.JsonConstructor][System.Text.Json.Serialization.JsonConstructor]
		public TqDataSource(string _type)
		{
			_Type                                           = _type;
		}

		/// <summary>
		/// Capabilities
		/// </summary>
		[JsonProperty(PropertyName = "capabilities")]
[property: System.Text.Json.Serialization.JsonPropertyName("capabilities")]
		public List<TqDataSourceCapability> Capabilities { get; set; }

		/// <summary>
		/// Capturing
		/// </summary>
		[JsonProperty(PropertyName = "capturing")]
[property: System.Text.Json.Serialization.JsonPropertyName("capturing")]
		public bool? Capturing { get; set; }

		/// <summary>
		/// Description
		/// </summary>
		[JsonProperty(PropertyName = "description")]
[property: System.Text.Json.Serialization.JsonPropertyName("description")]
		public string Description { get; set; }

		/// <summary>
		/// Enabled
		/// </summary>
		[JsonProperty(PropertyName = "enabled")]
[property: System.Text.Json.Serialization.JsonPropertyName("enabled")]
		public bool? Enabled { get; set; }

		/// <summary>
		/// Form Factor
		/// </summary>
		[JsonProperty(PropertyName = "form_factor")]
[property: System.Text.Json.Serialization.JsonPropertyName("form_factor")]
		public TqDataSourceFormFactor? FormFactor { get; set; }

		/// <summary>
		/// Geolocation
		/// </summary>
		[JsonProperty(PropertyName = "geolocation")]
[property: System.Text.Json.Serialization.JsonPropertyName("geolocation")]
		public TqGeolocation Geolocation { get; set; }

		/// <summary>
		/// Id
		/// </summary>
		[JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
[property: System.Text.Json.Serialization.JsonPropertyName("id")]
		public string Id { get; set; }

		/// <summary>
		/// Index
		/// </summary>
		[JsonProperty(PropertyName = "index")]
[property: System.Text.Json.Serialization.JsonPropertyName("index")]
		public long? Index { get; set; }

		/// <summary>
		/// Location Description
		/// </summary>
		[JsonProperty(PropertyName = "location_description")]
[property: System.Text.Json.Serialization.JsonPropertyName("location_description")]
		public string LocationDescription { get; set; }

		/// <summary>
		/// Name
		/// </summary>
		[JsonProperty(PropertyName = "name")]
[property: System.Text.Json.Serialization.JsonPropertyName("name")]
		public string Name { get; set; }

		/// <summary>
		/// Number
		/// </summary>
		[JsonProperty(PropertyName = "number")]
[property: System.Text.Json.Serialization.JsonPropertyName("number")]
		public long? Number { get; set; }

		/// <summary>
		/// Recording
		/// </summary>
		[JsonProperty(PropertyName = "recording")]
[property: System.Text.Json.Serialization.JsonPropertyName("recording")]
		public bool? Recording { get; set; }

		/// <summary>
		/// Retention Limit
		/// </summary>
		[JsonProperty(PropertyName = "retention_limit")]
[property: System.Text.Json.Serialization.JsonPropertyName("retention_limit")]
		[DefaultValue(Defaults.RetentionLimit)]
		public long? RetentionLimit { get; set; }

		/// <summary>
		/// State
		/// </summary>
		[JsonProperty(PropertyName = "state")]
[property: System.Text.Json.Serialization.JsonPropertyName("state")]
		public TqDeviceState? State { get; set; }

		/// <summary>
		/// Type
		/// </summary>
		[JsonProperty(PropertyName = "type", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
[property: System.Text.Json.Serialization.JsonPropertyName("type")]
		public TqDataSourceType Type { get; set; }
		
		public override bool IsFieldRequired(string propertyName)
		{
			return RequiredFields.Contains(propertyName);
		}

		public override string GetUniqueId()
		{
			return Id;
		}

		public static class Defaults
		{
			public const long RetentionLimit = 0;
		}

		public static class Rels
		{
			public const string Bookmarks         = "rel/bookmarks";
			public const string Config         = "rel/config";
			public const string Dash         = "rel/dash";
			public const string Device         = "rel/device";
			public const string Edit         = "rel/edit";
			public const string PtzController         = "rel/ptz_controller";
			public const string Rtsp         = "rel/rtsp";
			public const string Self         = "rel/self";
			public const string Snapshot         = "rel/snapshot";
		}

		public static class FieldFilters
		{
			public const string Capabilities      = "capabilities";
			public const string Capturing         = "capturing";
			public const string Description       = "description";
			public const string Enabled           = "enabled";
			public const string FormFactor        = "form_factor";
			public const string Geolocation       = "geolocation";
			public const string Index             = "index";
			public const string LocationDescription = "location_description";
			public const string Name              = "name";
			public const string Number            = "number";
			public const string Recording         = "recording";
			public const string RetentionLimit    = "retention_limit";
			public const string State             = "state";
		}


		/// <summary>
		/// Embeddable resources
		/// </summary>
		[JsonProperty(PropertyName = "_embedded")]
[property: System.Text.Json.Serialization.JsonPropertyName("_embedded")]
		public EmbeddableResources Embedded { get; set; }

		public class EmbeddableResources
		{
			/// <summary>
			/// Tqbookmarks
			/// </summary>
			[JsonProperty(PropertyName = "rel/bookmarks")]
[property: System.Text.Json.Serialization.JsonPropertyName("rel/bookmarks")]
			public TqBookmarks Bookmarks { get; set; }
	
			/// <summary>
			/// Tqdata_sourceconfig
			/// </summary>
			[JsonProperty(PropertyName = "rel/config")]
[property: System.Text.Json.Serialization.JsonPropertyName("rel/config")]
			public TqDataSource_Config Config { get; set; }
	
			/// <summary>
			/// Tqdevice
			/// </summary>
			[JsonProperty(PropertyName = "rel/device")]
[property: System.Text.Json.Serialization.JsonPropertyName("rel/device")]
			public TqDevice Device { get; set; }
	
			/// <summary>
			/// Tqptz_controller
			/// </summary>
			[JsonProperty(PropertyName = "rel/ptz_controller")]
[property: System.Text.Json.Serialization.JsonPropertyName("rel/ptz_controller")]
			public TqPtzController PtzController { get; set; }
	
		}

		/// <summary>
		/// Embed a Tqbookmarks resource into this resource.
		/// Only one Tqbookmarks may be embedded at a time.
		/// </summary>
		public void EmbedBookmarks(TqBookmarks tqBookmarks)
		{
			if(tqBookmarks == null)
				return;

			if(Embedded == null)
				Embedded = new EmbeddableResources();

			Embedded.Bookmarks = tqBookmarks;
		}

		/// <summary>
		/// Embed a Tqdata_sourceconfig resource into this resource.
		/// Only one Tqdata_sourceconfig may be embedded at a time.
		/// </summary>
		public void EmbedConfig(TqDataSource_Config tqDataSource_Config)
		{
			if(tqDataSource_Config == null)
				return;

			if(Embedded == null)
				Embedded = new EmbeddableResources();

			Embedded.Config = tqDataSource_Config;
		}

		/// <summary>
		/// Embed a Tqdevice resource into this resource.
		/// Only one Tqdevice may be embedded at a time.
		/// </summary>
		public void EmbedDevice(TqDevice tqDevice)
		{
			if(tqDevice == null)
				return;

			if(Embedded == null)
				Embedded = new EmbeddableResources();

			Embedded.Device = tqDevice;
		}

		/// <summary>
		/// Embed a Tqptz_controller resource into this resource.
		/// Only one Tqptz_controller may be embedded at a time.
		/// </summary>
		public void EmbedPtzController(TqPtzController tqPtzController)
		{
			if(tqPtzController == null)
				return;

			if(Embedded == null)
				Embedded = new EmbeddableResources();

			Embedded.PtzController = tqPtzController;
		}
		
		/// <summary>
		/// Generate a patch document to transform the 'original' resource into this one.
		/// </summary>
		public Patch CreatePatch(TqDataSource original)
        {
			var patch = new Patch();
			if(Description != original.Description)
				patch.Description = Description;
			if(Enabled != original.Enabled)
				patch.Enabled = Enabled;
			if(FormFactor != original.FormFactor)
				patch.FormFactor = FormFactor;
			if(Geolocation != original.Geolocation)
				patch.Geolocation = Geolocation;
			if(LocationDescription != original.LocationDescription)
				patch.LocationDescription = LocationDescription;
			if(Name != original.Name)
				patch.Name = Name;
			if(Number != original.Number)
				patch.Number = Number;
			if(RetentionLimit != original.RetentionLimit)
				patch.RetentionLimit = RetentionLimit;
			
			return patch;
		}

		/// <summary>
		/// Apply changes represented in a patch document to this schema element on the client-side
		/// </summary>
		public TqDataSource ApplyPatch(Patch patch)
        {
			if(patch.IsFieldSet(nameof(Description)) && Description != patch.Description)
				Description = patch.Description;
			if(patch.IsFieldSet(nameof(Enabled)) && Enabled != patch.Enabled)
				Enabled = patch.Enabled;
			if(patch.IsFieldSet(nameof(FormFactor)) && FormFactor != patch.FormFactor)
				FormFactor = patch.FormFactor;
			if(patch.IsFieldSet(nameof(Geolocation)) && Geolocation != patch.Geolocation)
				Geolocation = patch.Geolocation;
			if(patch.IsFieldSet(nameof(LocationDescription)) && LocationDescription != patch.LocationDescription)
				LocationDescription = patch.LocationDescription;
			if(patch.IsFieldSet(nameof(Name)) && Name != patch.Name)
				Name = patch.Name;
			if(patch.IsFieldSet(nameof(Number)) && Number != patch.Number)
				Number = patch.Number;
			if(patch.IsFieldSet(nameof(RetentionLimit)) && RetentionLimit != patch.RetentionLimit)
				RetentionLimit = patch.RetentionLimit ?? Defaults.RetentionLimit;

			return this;
		}

		public bool Equals(TqDataSource other)
		{
			return other != null && 
			       base.Equals(other) &&
			       Capabilities.NullHandlingSequenceEqual(other.Capabilities) &&
			       Capturing == other.Capturing &&
			       Description == other.Description &&
			       Enabled == other.Enabled &&
			       FormFactor == other.FormFactor &&
			       Geolocation == other.Geolocation &&
			       Id == other.Id &&
			       Index == other.Index &&
			       LocationDescription == other.LocationDescription &&
			       Name == other.Name &&
			       Number == other.Number &&
			       Recording == other.Recording &&
			       RetentionLimit == other.RetentionLimit &&
			       State == other.State &&
			       Type == other.Type;
		}

		public override bool Equals(object obj) => Equals(obj as TqDataSource);

		public override int GetHashCode() => Id.GetHashCodeOrdinal();



        // Provide a deep clone method to make it easier for consuming code to easily avoid unintended changes to cached instances.
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqDataSource>(TranquilitySerializer.Serialize(this), Context);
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

			string _description;

			/// <summary>
			/// New or changed description to a data source.
			/// </summary>
			[JsonProperty(PropertyName = "description")]
[property: System.Text.Json.Serialization.JsonPropertyName("description")]
			public string Description
			{
				get { return _description; }
				set { Set(ref _description, value); }
			}

			bool? _enabled;

			/// <summary>
			/// When `false`, the data source is disabled. Default value is `true`.
			/// </summary>
			[JsonProperty(PropertyName = "enabled")]
[property: System.Text.Json.Serialization.JsonPropertyName("enabled")]
			public bool? Enabled
			{
				get { return _enabled; }
				set { Set(ref _enabled, value); }
			}

			TqDataSourceFormFactor? _form_factor;

			/// <summary>
			/// Form factor is a category of IP camera video data source. This attribute is used to help classify the video data in an environment with a range of IP cameras. For example, fixed IP cameras can be grouped as primary, whereas moving IP cameras such as trains, boats, helicopters, and handheld cameras can be grouped as non-primary. Form factor is much like the PTZ Interface sub-schema attribute, except PTZ interface relates to the physical capabilities of devices.
			/// </summary>
			[JsonProperty(PropertyName = "form_factor")]
[property: System.Text.Json.Serialization.JsonPropertyName("form_factor")]
			public TqDataSourceFormFactor? FormFactor
			{
				get { return _form_factor; }
				set { Set(ref _form_factor, value); }
			}

			TqGeolocation _geolocation;

			/// <summary>
			/// Geolocation
			/// </summary>
			[JsonProperty(PropertyName = "geolocation")]
[property: System.Text.Json.Serialization.JsonPropertyName("geolocation")]
			public TqGeolocation Geolocation
			{
				get { return _geolocation; }
				set { Set(ref _geolocation, value); }
			}

			string _location_description;

			/// <summary>
			/// New or changed location description.
			/// </summary>
			[JsonProperty(PropertyName = "location_description")]
[property: System.Text.Json.Serialization.JsonPropertyName("location_description")]
			public string LocationDescription
			{
				get { return _location_description; }
				set { Set(ref _location_description, value); }
			}

			string _name;

			/// <summary>
			/// New or changed name to a data source.
			/// </summary>
			[JsonProperty(PropertyName = "name")]
[property: System.Text.Json.Serialization.JsonPropertyName("name")]
			public string Name
			{
				get { return _name; }
				set { Set(ref _name, value); }
			}

			long? _number;

			/// <summary>
			/// New or changed number for a data source. Each unique combination of name and number identifies a data source.
			/// </summary>
			[JsonProperty(PropertyName = "number")]
[property: System.Text.Json.Serialization.JsonPropertyName("number")]
			public long? Number
			{
				get { return _number; }
				set { Set(ref _number, value); }
			}

			long? _retention_limit;

			/// <summary>
			/// New or changed retention limit for this data source.
			/// The retention limit is expressed in days, and must be non-negative.
			/// A value of 0 on the target server indicates that the server's default should be used.
			/// </summary>
			[JsonProperty(PropertyName = "retention_limit")]
[property: System.Text.Json.Serialization.JsonPropertyName("retention_limit")]
			public long? RetentionLimit
			{
				get { return _retention_limit; }
				set { Set(ref _retention_limit, value); }
			}


		}

	}
}
