using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;


namespace Tranquility.Net
{
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqPackageArguments : TqResource, System.IEquatable<TqPackageArguments>
    {

        private string[] RequiredFields = { "_type" };

        public TqPackageArguments() : base()
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqPackageArguments(string _type)
        {
            _Type = _type;
        }

        [JsonProperty(PropertyName = "arguments")]
        [JsonPropertyName("arguments")]
        public Dictionary<string, string> Arguments { get; set; }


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


        public bool Equals(TqPackageArguments other)
        {
            return other != null
                && base.Equals(other)
                && this.Arguments.DictionaryEqual(other.Arguments)
                ;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as TqPackageArguments);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode(),
                    Arguments?.Count).GetHashCode();
        }

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqPackageArguments>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if (this._Type != TqPackageArguments.RESOURCE_TYPE)
            {
                throw new System.Runtime.Serialization.SerializationException("Invalid resource type -- expected PackageArguments got " + this._Type);
            }
        }

        public new static class FieldFilters
        {
            public const string Arguments = "arguments";
        }

        public new const string RESOURCE_TYPE = "PackageArguments";
    }
}
