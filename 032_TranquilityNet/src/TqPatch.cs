using Newtonsoft.Json;
using System.Text.Json.Serialization;


namespace Tranquility.Net
{
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqPatch : TqResource, System.IEquatable<TqPatch>
    {
        public TqPatch() : base()
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqPatch(string _type)
        {
            _Type = _type;
        }


        public class EmbeddableResources
        {
        }

        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }


        public bool Equals(TqPatch other)
        {
            return other != null
                && base.Equals(other)
                ;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as TqPatch);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode()).GetHashCode();
        }

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqPatch>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if (this._Type != TqPatch.RESOURCE_TYPE)
            {
                throw new System.Runtime.Serialization.SerializationException("Invalid resource type -- expected Patch got " + this._Type);
            }
        }

        public new const string RESOURCE_TYPE = "Patch";
    }
}
