using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqDecryption : TqResource, IEquatable<TqDecryption>
    {
        public const string RESOURCE_TYPE = "Decryption";
        private string[] RequiredFields = { "_type", "content" };

        public TqDecryption() : base()
        {
            this._Type = RESOURCE_TYPE;
        }

        [JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqDecryption(string _type)
        {
            this._Type = _type;
        }

        [JsonProperty(PropertyName = "content", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("content")]
        public string Content { get; set; }

        /// <inheritdoc />
        public override bool IsFieldRequired(string propertyName) =>
            this.RequiredFields.Contains(propertyName);

        [JsonProperty(PropertyName = "_embedded", Required = Required.Default)]
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        /// <inheritdoc />
        public bool Equals(TqDecryption other)
        {
            if (other == null) return false;

            if (!base.Equals(other)) return false;
            if (this.Content != other.Content) return false;

            return true;
        }

        /// <inheritdoc />
        public override bool Equals(object obj) => Equals(obj as TqDecryption);

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                return (base.GetHashCode(), Content).GetHashCode();
            }
        }

        /// <inheritdoc />
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqDecryption>(
                TranquilitySerializer.Serialize(this, false), Context);
        }

        /// <inheritdoc />
        internal override void Validate()
        {
            if (this._Type != RESOURCE_TYPE)
            {
                throw new SerializationException($"Invalid resource type -- expected Decryption got {this._Type}");
            }
        }

        /// <summary>
        /// Manages embedded resource fields for TqDecryption
        /// </summary>
        public class EmbeddableResources
        {
        }
    }
}
