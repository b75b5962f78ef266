using System;
using System.CodeDom.Compiler;
using System.Linq;
using Newtonsoft.Json;
using System.Text.Json.Serialization;
using System.Runtime.Serialization;

namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqCollectionHeader : TqResource, IEquatable<TqCollectionHeader>
    {
        public const string RESOURCE_TYPE = "CollectionHeader";

        public static class FieldFilters
        {
            public const string StartIndex = "start_index";
            public const string TotalItems = "total_items";
        }

        public static class Rels
        {
            public const string Next = "rel/next";
            public const string Prev = "rel/prev";
        }

        string[] RequiredFields = new string[]
        {
            "_type"
        };

        public TqCollectionHeader()
        {
            _Type = RESOURCE_TYPE;
        }

        /// <summary>
        /// Used by the serializer/deserializer
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqCollectionHeader(string _type) 
        {
            _Type = _type;
        }

        [JsonProperty(PropertyName = "start_index")]
        [JsonPropertyName("start_index")]
        public long? StartIndex { get; set; }
        [JsonProperty(PropertyName = "total_items")]
        [JsonPropertyName("total_items")]
        public long? TotalItems { get; set; }

        public override bool IsFieldRequired(string propertyName) { return RequiredFields.Contains(propertyName); }

        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        public class EmbeddableResources
        {
        }

        public bool Equals(TqCollectionHeader other)
        {
            return other != null &&
                base.Equals(other) && 
                StartIndex == other.StartIndex &&
                TotalItems == other.TotalItems;
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as TqCollectionHeader);
        }
        public override int GetHashCode()
        {
            return (base.GetHashCode(), StartIndex, TotalItems).GetHashCode();
        }
        
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqCollectionHeader>(TranquilitySerializer.Serialize(this), this.Context);
        }

        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE)
                throw new SerializationException("Invalid resource type -- expected " + RESOURCE_TYPE + " got " + _Type);
        }
    }
}
