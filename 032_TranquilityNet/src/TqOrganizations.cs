using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;


namespace Tranquility.Net
{
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqOrganizations : TqResourceCollection, System.IEquatable<TqOrganizations>
    {

        private string[] RequiredFields = { "_type", "organizations" };

        public TqOrganizations(): base()
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqOrganizations(string _type)
        {
            _Type = _type;
        }

        [JsonProperty(PropertyName = "organizations", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("organizations")]
        public List<TqOrganization> Organizations { get; set; }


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
        public override int NumItems { get => Organizations.Count; }

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override string ItemPropertyName { get => RESOURCE_TYPE; }


        public override IReadOnlyList<TResource> GetItems<TResource>()
        {
            return (IReadOnlyList<TResource>)(object)Organizations;
        }

        internal override void Join(TqResourceCollection other)
        {
            if (other is TqOrganizations resource && resource.CollectionHeader != null)
            {
                this.CollectionHeader = resource.CollectionHeader;
                this.CollectionHeader.StartIndex = 0;

                this.Organizations.AddRange(resource.Organizations);
            }
        }

        public new enum Filters
        {
            [EnumMember(Value = "_system_id")] _SYSTEM_ID,
            [EnumMember(Value = "name")] NAME,
        }

        public new static class Rels
        {
            public const string Add = "rel/add";
        }

        public new static class Sort
        {
            public const string Name = "name";
        }

        public bool Equals(TqOrganizations other)
        {
            return other != null
                && base.Equals(other)
                && object.Equals(this.CollectionHeader, other.CollectionHeader)
                && this.Organizations.NullHandlingSequenceEqual(other.Organizations)
                ;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as TqOrganizations);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode(),
                    CollectionHeader,
                    Organizations?.Count).GetHashCode();
        }

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqOrganizations>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if (this._Type != TqOrganizations.RESOURCE_TYPE)
            {
                throw new System.Runtime.Serialization.SerializationException("Invalid resource type -- expected Organizations got " + this._Type);
            }
        }

        public new const string RESOURCE_TYPE = "Organizations";
    }
}
