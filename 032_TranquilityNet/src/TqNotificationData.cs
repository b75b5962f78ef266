using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;


namespace Tranquility.Net
{
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqNotificationData : TqResource, System.IEquatable<TqNotificationData>
    {

        private string[] RequiredFields = { "_type" };

        public TqNotificationData() : base()
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqNotificationData(string _type)
        {
            _Type = _type;
        }

        [JsonProperty(PropertyName = "resource")]
        [JsonPropertyName("resource")]
        public TqResource Resource { get; set; }

        [JsonProperty(PropertyName = "resource_id")]
        [JsonPropertyName("resource_id")]
        public string ResourceId { get; set; }

        [JsonProperty(PropertyName = "resource_links")]
        [JsonPropertyName("resource_links")]
        public Dictionary<string, string> ResourceLinks { get; set; }

        [JsonProperty(PropertyName = "resource_patch")]
        [JsonPropertyName("resource_patch")]
        public TqPatch ResourcePatch { get; set; }

        [JsonProperty(PropertyName = "resource_type")]
        [JsonPropertyName("resource_type")]
        public string ResourceType { get; set; }


        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }

        public class EmbeddableResources
        {
        }

        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }


        public bool Equals(TqNotificationData other)
        {
            return other != null
                && base.Equals(other)
                && this.Resource == other.Resource
                && this.ResourceId == other.ResourceId
                && this.ResourceLinks == other.ResourceLinks
                && this.ResourcePatch == other.ResourcePatch
                && this.ResourceType == other.ResourceType
                ;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as TqNotificationData);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode(),
                    Resource,
                    ResourceId,
                    ResourceLinks,
                    ResourcePatch,
                    ResourceType).GetHashCode();
        }

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNotificationData>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if (this._Type != TqNotificationData.RESOURCE_TYPE)
            {
                throw new System.Runtime.Serialization.SerializationException("Invalid resource type -- expected NotificationData got " + this._Type);
            }
        }

        public new static class FieldFilters
        {
            public const string Resource = "resource";
            public const string ResourceId = "resource_id";
            public const string ResourceLinks = "resource_links";
            public const string ResourcePatch = "resource_patch";
            public const string ResourceType = "resource_type";
        }

        public new const string RESOURCE_TYPE = "NotificationData";
    }
}
