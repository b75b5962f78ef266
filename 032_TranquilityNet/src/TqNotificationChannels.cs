using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;


namespace Tranquility.Net
{
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqNotificationChannels : TqResourceCollection, System.IEquatable<TqNotificationChannels>
    {

        private string[] RequiredFields = { "_type", "notification_channels" };

        public TqNotificationChannels(): base()
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqNotificationChannels(string _type)
        {
            _Type = _type;
        }

        [JsonProperty(PropertyName = "notification_channels", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("notification_channels")]
        public List<TqNotificationChannel> NotificationChannels { get; set; }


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

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override int NumItems { get => NotificationChannels.Count; }

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override string ItemPropertyName { get => RESOURCE_TYPE; }


        public override IReadOnlyList<TResource> GetItems<TResource>()
        {
            return (IReadOnlyList<TResource>)(object)NotificationChannels;
        }

        internal override void Join(TqResourceCollection other)
        {
            if (other is TqNotificationChannels resource && resource.CollectionHeader != null)
            {
                this.CollectionHeader = resource.CollectionHeader;
                this.CollectionHeader.StartIndex = 0;

                this.NotificationChannels.AddRange(resource.NotificationChannels);
            }
        }

        public new enum Filters
        {
            [EnumMember(Value = "_system_id")] _SYSTEM_ID,
            [EnumMember(Value = "id")] ID,
        }

        public new static class Rels
        {
            public const string Add = "rel/add";
        }

        public new static class Sort
        {
            public const string Id = "id";
        }

        public bool Equals(TqNotificationChannels other)
        {
            return other != null
                && base.Equals(other)
                && object.Equals(this.CollectionHeader, other.CollectionHeader)
                && this.NotificationChannels.NullHandlingSequenceEqual(other.NotificationChannels)
                ;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as TqNotificationChannels);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode(),
                    CollectionHeader,
                    NotificationChannels?.Count).GetHashCode();
        }

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNotificationChannels>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if (this._Type != TqNotificationChannels.RESOURCE_TYPE)
            {
                throw new System.Runtime.Serialization.SerializationException("Invalid resource type -- expected NotificationChannels got " + this._Type);
            }
        }

        public new const string RESOURCE_TYPE = "NotificationChannels";
    }
}
