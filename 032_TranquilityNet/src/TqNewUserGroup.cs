using Newtonsoft.Json;
using System.Linq;
using System.Text.Json.Serialization;


namespace Tranquility.Net
{
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqNewUserGroup : TqResource, System.IEquatable<TqNewUserGroup>
    {

        private string[] RequiredFields = { "_type" };

        public TqNewUserGroup() : base()
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqNewUserGroup(string _type)
        {
            _Type = _type;
        }

        [JsonProperty(PropertyName = "name")]
        [JsonPropertyName("name")]
        public string Name { get; set; }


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


        public bool Equals(TqNewUserGroup other)
        {
            return other != null
                && base.Equals(other)
                && this.Name == other.Name
                ;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as TqNewUserGroup);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode(),
                    Name).GetHashCode();
        }

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNewUserGroup>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if (this._Type != TqNewUserGroup.RESOURCE_TYPE)
            {
                throw new System.Runtime.Serialization.SerializationException("Invalid resource type -- expected NewUserGroup got " + this._Type);
            }
        }

        public new static class FieldFilters
        {
            public const string Name = "name";
        }

        public new const string RESOURCE_TYPE = "NewUserGroup";
    }
}
