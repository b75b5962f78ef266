using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using Newtonsoft.Json;
using System.Text.Json.Serialization;
using System.Runtime.Serialization;

namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqBookmarks : TqResourceCollection, IEquatable<TqBookmarks>
    {
        public const string RESOURCE_TYPE = "Bookmarks";

        public enum Filters
        {
            [EnumMember(Value = "_system_id")]
            _SYSTEM_ID,
            [EnumMember(Value = "creation_time")]
            CREATION_TIME,
            [EnumMember(Value = "id")]
            ID,
            [EnumMember(Value = "name")]
            NAME,
            [EnumMember(Value = "search_end_time")]
            SEARCH_END_TIME,
            [EnumMember(Value = "search_start_time")]
            SEARCH_START_TIME
        }

        public static class Rels
        {
            public const string Add = "rel/add";
        }

        public static class Sort
        {
            public const string CreationTime = "creation_time";
            public const string Name = "name";
        }

        string[] RequiredFields = new string[]
        {
            "_type", 
			"bookmarks"
        };

        public TqBookmarks()
        {
            _Type = RESOURCE_TYPE;
        }

        /// <summary>
        /// Used by the serializer/deserializer
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqBookmarks(string _type) 
        {
            _Type = _type;
        }

        [JsonProperty(PropertyName = "bookmarks", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("bookmarks")]
        public List<TqBookmark> Bookmarks { get; set; }

        public override bool IsFieldRequired(string propertyName) { return RequiredFields.Contains(propertyName); }

        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        public class EmbeddableResources
        {
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override int NumItems
        {
            get { return Bookmarks.Count; }
        }

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override string ItemPropertyName
        {
            get { return TqBookmarks.RESOURCE_TYPE; }
        }

        public override IReadOnlyList<TResource> GetItems<TResource>()
        {
            return (IReadOnlyList<TResource>)Bookmarks;
        }

        internal override void Join(TqResourceCollection other)
        {
            var typedOther = other as TqBookmarks;
            if (typedOther == null) return;

            if (typedOther.CollectionHeader != null)
            {
                CollectionHeader = typedOther.CollectionHeader;
                CollectionHeader.StartIndex = 0;

                Bookmarks.AddRange(typedOther.Bookmarks);
            }
        }
        
        public bool Equals(TqBookmarks other)
        {
            return other != null &&
                base.Equals(other) && 
                Bookmarks.NullHandlingSequenceEqual(other.Bookmarks) &&
                object.Equals(CollectionHeader, other.CollectionHeader);
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as TqBookmarks);
        }
        public override int GetHashCode()
        {
            return (base.GetHashCode(), Bookmarks?.Count, CollectionHeader).GetHashCode();
        }
        
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqBookmarks>(TranquilitySerializer.Serialize(this), this.Context);
        }

        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE)
                throw new SerializationException("Invalid resource type -- expected " + RESOURCE_TYPE + " got " + _Type);
        }
    }
}
