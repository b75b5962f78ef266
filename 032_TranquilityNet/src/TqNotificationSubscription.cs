using Newtonsoft.Json;
using System.Linq;
using System.Text.Json.Serialization;


namespace Tranquility.Net
{
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqNotificationSubscription : TqResource, System.IEquatable<TqNotificationSubscription>
    {

        private string[] RequiredFields = { "_type", "id" };

        public TqNotificationSubscription() : base()
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqNotificationSubscription(string _type)
        {
            _Type = _type;
        }

        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "interest")]
        [JsonPropertyName("interest")]
        public string Interest { get; set; }


        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }

        public override string GetUniqueId()
        {
            return Id;
        }


        public class EmbeddableResources
        {
        }

        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }


        public bool Equals(TqNotificationSubscription other)
        {
            return other != null
                && base.Equals(other)
                && this.Id == other.Id
                && this.Interest == other.Interest
                ;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as TqNotificationSubscription);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCodeOrdinal();
        }

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNotificationSubscription>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if (this._Type != TqNotificationSubscription.RESOURCE_TYPE)
            {
                throw new System.Runtime.Serialization.SerializationException("Invalid resource type -- expected NotificationSubscription got " + this._Type);
            }
        }

        public new static class FieldFilters
        {
            public const string Interest = "interest";
        }

        public new static class Rels
        {
            public const string Delete = "rel/delete";
            public const string Self = "rel/self";
        }

        public new const string RESOURCE_TYPE = "NotificationSubscription";
    }
}
