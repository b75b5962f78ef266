#pragma warning disable 1591
using Newtonsoft.Json;
using NodaTime;
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqSnapshotRequest: TqResource, IEquatable<TqSnapshotRequest>
    {

        public const string RESOURCE_TYPE = "SnapshotRequest";

        public TqSnapshotRequest()
        {
            this._Type = RESOURCE_TYPE;
        }
    
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqSnapshotRequest(
                   string _type
        )
        {
            this._Type = _type;
        }
       
        
        [JsonProperty(PropertyName = "height")]
        [JsonPropertyName("height")]
        public long? Height { get; set; }

        [JsonProperty(PropertyName = "quality")]
        [JsonPropertyName("quality")]
        public TqMediaQuality? Quality { get; set; }

        [JsonProperty(PropertyName = "search_type")]
        [JsonPropertyName("search_type")]
        public TqMediaSearchType? SearchType { get; set; }

        [JsonProperty(PropertyName = "time")]
        [JsonPropertyName("time")]
        public Instant? Time { get; set; }

        [JsonProperty(PropertyName = "time_max")]
        [JsonPropertyName("time_max")]
        public Instant? TimeMax { get; set; }

        [JsonProperty(PropertyName = "time_min")]
        [JsonPropertyName("time_min")]
        public Instant? TimeMin { get; set; }

        [JsonProperty(PropertyName = "width")]
        [JsonPropertyName("width")]
        public long? Width { get; set; }

        
        public class EmbeddableResources
        {
        }



        public static class FieldFilters
        {
            public const string Height = "height";
            public const string Quality = "quality";
            public const string SearchType = "search_type";
            public const string Time = "time";
            public const string TimeMax = "time_max";
            public const string TimeMin = "time_min";
            public const string Width = "width";
        }

        private string[] RequiredFields = new string[] {
            "_type"
        };

        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }

        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        public bool Equals(TqSnapshotRequest other)
        {
            return other != null
                && base.Equals(other)
                  && Height == other.Height
                  && Quality == other.Quality
                  && SearchType == other.SearchType
                  && Time == other.Time
                  && TimeMax == other.TimeMax
                  && TimeMin == other.TimeMin
                  && Width == other.Width
                ;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TqSnapshotRequest);
        }

        // Explanation: https://stackoverflow.com/questions/1646807/quick-and-simple-hash-code-combinations
        public override int GetHashCode()
        {
            return (base.GetHashCode(), Height, Quality, SearchType, Time, TimeMax, TimeMin, (Width)).GetHashCode();
        }

        public override object Clone() 
        {
            return TranquilitySerializer.DeserializeResource<TqSnapshotRequest>(TranquilitySerializer.Serialize(this), Context);
        }

        internal override void Validate()
        {
            // Check valid resource type
            if (_Type != RESOURCE_TYPE)
            {
                throw new SerializationException("Invalid resource type -- expected " + RESOURCE_TYPE + " got " + _Type);
            }
        }

    }
    
}
#pragma warning restore 1591
