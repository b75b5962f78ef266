using System;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System.Text.Json.Serialization;
using System.Runtime.Serialization;

namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqCryptography : TqResource, IEquatable<TqCryptography>
    {
        public const string RESOURCE_TYPE = "Cryptography";

        public static class Rels
        {
            public const string Decrypt = "rel/decrypt";
            public const string Encrypt = "rel/encrypt";
        }

        public TqCryptography()
        {
            _Type = RESOURCE_TYPE;
        }

        /// <summary>
        /// Used by the serializer/deserializer
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqCryptography(string _type) 
        {
            _Type = _type;
        }

        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        public class EmbeddableResources
        {
        }

        public bool Equals(TqCryptography other)
        {
            return other != null &&
                base.Equals(other);
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as TqCryptography);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode().GetHashCode();
        }
        
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqCryptography>(TranquilitySerializer.Serialize(this), this.Context);
        }

        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE)
                throw new SerializationException("Invalid resource type -- expected " + RESOURCE_TYPE + " got " + _Type);
        }
    }
}
