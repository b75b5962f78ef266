using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using NodaTime;
using System.Text.Json.Serialization;

namespace Tranquility.Net {
    /// <summary>
    /// Bookmarks are like Sites, but less likely to relocate in the future.
    /// Bookmarks may also represent areas larger than a site, or even whole
    /// countries.
    /// </summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqBookmark : TqResource, IEquatable<TqBookmark> {
        #region Constructors

        /// <summary>
        /// Initializes a new default instance of the <see cref="TqBookmark"/> class.
        /// </summary>
        public TqBookmark()
        {
            _Type = RESOURCE_TYPE;
            Private = false;
            Protected = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TqBookmark"/> class with
        /// the given resource type.
        /// </summary>
        /// <param name="_type">The resource type</param>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqBookmark(string _type)
        {
            _Type = _type;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="TqBookmark"/> class from
        /// a new bookmark.
        /// </summary>
        /// <remarks>
        /// The new bookmark is used to initialize the nonspecified fields.
        /// </remarks>
        /// <param name="tqNewBookmark">The bookmark to initialize all unspecified fields</param>
        public static TqBookmark FromNewBookmark(TqNewBookmark tqNewBookmark) 
        {
            return new TqBookmark() {
                DataSourceIds = tqNewBookmark.DataSourceIds,
                Description = tqNewBookmark.Description,
                EndTime = tqNewBookmark.EndTime,
                Id = Guid.NewGuid().ToString(),
                Name = tqNewBookmark.Name,
                Private = tqNewBookmark.Private.GetValueOrDefault(),
                Protected = tqNewBookmark.Protected.GetValueOrDefault(),
                StartTime = tqNewBookmark.StartTime
            };
        }
        #endregion

        /// <summary>
        /// A static instance that refers to the resource type "Bookmark"
        /// </summary>
        public const string RESOURCE_TYPE = "Bookmark";

        #region Fields

        /// <summary>
        /// Arbitrary creation time.
        /// </summary>
        [JsonProperty(PropertyName = "creation_time", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("creation_time")]
        public Instant CreationTime { get; set; }

        /// <summary>
        /// List of data sources to associate.
        /// </summary>
        [JsonProperty(PropertyName = "data_source_ids", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("data_source_ids")]
        public List<string> DataSourceIds { get; set; }

        /// <summary>
        /// Human-readable description for this Bookmark.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        [JsonPropertyName("description")]
        public string Description { get; set; }

        /// <summary>
        /// Arbitrary end time.
        /// </summary>
        [JsonProperty(PropertyName = "end_time")]
        [JsonPropertyName("end_time")]
        public Instant? EndTime { get; set; }

        /// <summary>
        /// Unique identifier for this Bookmark.
        /// </summary>
        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Human-readable name for this Bookmark.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Whether or not this Bookmark is accessible to all users.
        /// </summary>
        [DefaultValue(false)]
        [JsonProperty(PropertyName = "private")]
        [JsonPropertyName("private")]
        public bool? Private { get; set; }

        /// <summary>
        /// Whether or not this Bookmark can be modified.
        /// </summary>
        [DefaultValue(false)]
        [JsonProperty(PropertyName = "protected")]
        [JsonPropertyName("protected")]
        public bool? Protected { get; set; }

        /// <summary>
        /// Arbitrary start time.
        /// </summary>
        [JsonProperty(PropertyName = "start_time")]
        [JsonPropertyName("start_time")]
        public Instant? StartTime { get; set; }

        /// <summary>
        /// The user associated with this Bookmark (optional).
        /// </summary>
        [JsonProperty(PropertyName = "user_id")]
        [JsonPropertyName("user_id")]
        public string UserId { get; set; }

        #endregion

        /// <summary>
        /// Default values for defaultable fields.
        /// </summary>
        public static class Defaults 
        {
            /// <summary>
            /// Whether or not this Bookmark is accessible to all users.
            /// </summary>
            public const bool Private = false;
            /// <summary>
            /// Whether or not this Bookmark can be modified.
            /// </summary>
            public const bool Protected = false;
        }

        /// <summary>
        /// Additional field filters.
        /// </summary>
        public static class FieldFilters 
        {
            /// <summary>
            /// Filter field for human-readable description for this Bookmark.
            /// </summary>
            public const string Description = "description";
            /// <summary>
            /// Filter field for arbitrary end time.
            /// </summary>
            public const string EndTime = "end_time";
            /// <summary>
            /// Filter field for human-readable name for this Bookmark.
            /// </summary>
            public const string Name = "name";
            /// <summary>
            /// Filter field for whether or not this Bookmark is accessible to all
            /// users.
            /// </summary>
            public const string Private = "private";
            /// <summary>
            /// Filter field for whether or not this Bookmark can be modified.
            /// </summary>
            public const string Protected = "protected";
            /// <summary>
            /// Filter field for arbitrary start time.
            /// </summary>
            public const string StartTime = "start_time";
            /// <summary>
            /// Filter field for the user associated with this Bookmark (optional).
            /// </summary>
            public const string UserId = "user_id";
        }

        /// <summary>
        /// This resource's relationships.
        /// </summary>
        public static class Rels 
        {
            /// <summary>
            /// List this Bookmark's associated Data Sources as a Data Sources
            /// resource.
            /// </summary>
            public const string DataSources = "rel/data_sources";
            /// <summary>
            /// Delete this Bookmark.
            /// </summary>
            public const string Delete = "rel/delete";
            /// <summary>
            /// Update this Bookmark.
            /// </summary>
            public const string Edit = "rel/edit";
            /// <summary>
            /// Fetch this Bookmark.
            /// </summary>
            public const string Self = "rel/self";
            /// <summary>
            /// Fetch the associated User resource (optional).
            /// </summary>
            public const string User = "rel/user";
        }

        #region Field requirements

        private string[] RequiredFields = new string[] {"_type", "data_source_ids", "id", "creation_time"};

        /// <summary>
        /// Returns true if the specified field is required.
        /// </summary>
        /// <returns><c>true</c>, if the specified field is required, <c>false</c>
        /// otherwise.</returns>
        /// <param name="propertyName">The Pascal-cased property name of the field to check.</param>
        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }
        #endregion

        #region unique ID

        /// <summary>
        /// Gets the unique identifier for this resource.
        /// </summary>
        /// <returns>A string that uniquely identifies this resource, or null if not
        /// yet assigned.</returns>
        public override string GetUniqueId()
        {
            return Id;
        }
        #endregion

        #region Embedded resources

        public class EmbeddableResources
        {
            /// <summary>
            /// The associated Data Sources, if embedded (optional).
            /// </summary>
            [JsonProperty(PropertyName = "rel/data_sources")]
            [JsonPropertyName("rel/data_sources")]
            public TqDataSources DataSources { get; set; }
            /// <summary>
            /// The associated User, if embedded (optional).
            /// </summary>
            [JsonProperty(PropertyName = "rel/user")]
            [JsonPropertyName("rel/user")]
            public TqUser User { get; set; }
        }
        
        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }
        /// <summary>
        /// Embeds the associated data sources in this resource.
        /// </summary>
        /// <param name="tqDataSources">The Data Sources resource to embed, which
        /// must contain all the bookmarked data sources.</param>
        public void EmbedDataSources(TqDataSources tqDataSources)
        {
            if (tqDataSources == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.DataSources = tqDataSources;
        }

        /// <summary>
        /// Embeds the associated user in this resource.
        /// </summary>
        /// <param name="tqUser">The User resource to embed.</param>
        public void EmbedUser(TqUser tqUser)
        {
            if (tqUser == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.User = tqUser;
        }
        #endregion

        #region Patch 
        public class Patch: PatchBase {
            /// <summary>
            /// List of data sources to associate.
            /// </summary>
            [JsonProperty(PropertyName = "data_source_ids")]
            [JsonPropertyName("data_source_ids")]
            public List<string> DataSourceIds {
                get => _data_source_ids;
                set => Set(ref _data_source_ids, value);
            }
            private List<string> _data_source_ids;

            /// <summary>
            /// Human-readable description for this Bookmark.
            /// </summary>
            [JsonProperty(PropertyName = "description")]
            [JsonPropertyName("description")]
            public string Description {
                get => _description;
                set => Set(ref _description, value);
            }
            private string _description;

            /// <summary>
            /// Arbitrary end time.
            /// </summary>
            [JsonProperty(PropertyName = "end_time")]
            [JsonPropertyName("end_time")]
            public Instant? EndTime {
                get => _end_time;
                set => Set(ref _end_time, value);
            }
            private Instant? _end_time;

            /// <summary>
            /// Human-readable name for this Bookmark.
            /// </summary>
            [JsonProperty(PropertyName = "name")]
            [JsonPropertyName("name")]
            public string Name {
                get => _name;
                set => Set(ref _name, value);
            }
            private string _name;

            /// <summary>
            /// Whether or not this Bookmark is accessible to all users.
            /// </summary>
            [JsonProperty(PropertyName = "private")]
            [JsonPropertyName("private")]
            public bool? Private {
                get => _private;
                set => Set(ref _private, value);
            }
            private bool? _private;

            /// <summary>
            /// Whether or not this Bookmark can be modified.
            /// </summary>
            [JsonProperty(PropertyName = "protected")]
            [JsonPropertyName("protected")]
            public bool? Protected {
                get => _protected;
                set => Set(ref _protected, value);
            }
            private bool? _protected;

            /// <summary>
            /// Arbitrary start time.
            /// </summary>
            [JsonProperty(PropertyName = "start_time")]
            [JsonPropertyName("start_time")]
            public Instant? StartTime {
                get => _start_time;
                set => Set(ref _start_time, value);
            }
            private Instant? _start_time;

            /// <summary>
            /// The user associated with this Bookmark (optional).
            /// </summary>
            [JsonProperty(PropertyName = "user_id")]
            [JsonPropertyName("user_id")]
            public string UserId {
                get => _user_id;
                set => Set(ref _user_id, value);
            }
            private string _user_id;
        }

        /// <summary>
        /// Creates a a patch object corresponding to changes between this object
        /// and the original.
        /// </summary>
        /// <param name="original">The original TqBookmark object</param>
        /// <returns>A patch object containing the changed fields</returns>
        public Patch CreatePatch(TqBookmark original)
        {
            Patch patch = new Patch();

            if (! DataSourceIds.NullHandlingSequenceEqual(original.DataSourceIds))
                patch.DataSourceIds = DataSourceIds;

            if (Description != original.Description)
                patch.Description = Description;

            if (EndTime != original.EndTime)
                patch.EndTime = EndTime;

            if (Name != original.Name)
                patch.Name = Name;

            if (Private != original.Private)
                patch.Private = Private;

            if (Protected != original.Protected)
                patch.Protected = Protected;

            if (StartTime != original.StartTime)
                patch.StartTime = StartTime;

            if (UserId != original.UserId)
                patch.UserId = UserId;

            return patch;
        }

        /// <summary>
        /// Applies the specified patch to this instance.
        /// </summary>
        /// <param name="patch">The pathc to apply</param>
        /// <returns>This object with the patch applied</returns>
        public TqBookmark ApplyPatch(Patch patch)
        {
            if (patch.DataSourceIds != null && ! DataSourceIds.NullHandlingSequenceEqual(patch.DataSourceIds))
                DataSourceIds = patch.DataSourceIds;

            if (patch.IsFieldSet("Description") && Description != patch.Description)
                Description = patch.Description;

            if (patch.IsFieldSet("EndTime") && EndTime != patch.EndTime)
                EndTime = patch.EndTime;

            if (patch.IsFieldSet("Name") && Name != patch.Name)
                Name = patch.Name;

            if (patch.IsFieldSet("Private") && Private != patch.Private)
                Private = patch.Private.GetValueOrDefault();

            if (patch.IsFieldSet("Protected") && Protected != patch.Protected)
                Protected = patch.Protected.GetValueOrDefault();

            if (patch.IsFieldSet("StartTime") && StartTime != patch.StartTime)
                StartTime = patch.StartTime;

            if (patch.IsFieldSet("UserId") && UserId != patch.UserId)
                UserId = patch.UserId;

            return this;
        }
        #endregion

        #region Comparison operators 

        /// <summary>
        /// Indicates whether the current object is equal to another object of
        /// the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to
        /// the <paramref name="other">other</paramref>
        /// parameter; otherwise, false.</returns>
        public bool Equals(TqBookmark other) 
        {
            return other != null &&
                base.Equals(other) &&
                CreationTime == other.CreationTime &&
                DataSourceIds.NullHandlingSequenceEqual(other.DataSourceIds) &&
                Description == other.Description &&
                EndTime == other.EndTime &&
                Id == other.Id &&
                Name == other.Name &&
                Private == other.Private &&
                Protected == other.Protected &&
                StartTime == other.StartTime &&
                UserId == other.UserId;
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current
        /// <see cref="object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with the current <see cref="object"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="object"/> is equal to the current
        /// <see cref="object"/>; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj) => Equals(obj as TqBookmark);

        /// <summary>
        /// Serves as a hash function for a <see cref="TqBookmark"/> object.
        /// </summary>
        /// <returns>A hash code for this instance that is suitable for use in
        ///  hashing algorithms and data structures such as a hash table.</returns>
        public override int GetHashCode() => Id.GetHashCodeOrdinal();

        #endregion

        #region ICloneable

        #pragma warning disable CS1591
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqBookmark>(
                TranquilitySerializer.Serialize(this), Context);
        }
        #pragma warning restore CS1591
        #endregion

        #region Validation method

        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE)
            {
                throw new SerializationException("Invalid resource type -- expected Bookmark got " + _Type);
            }
        }
        #endregion

    }
}
