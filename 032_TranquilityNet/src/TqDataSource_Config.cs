using System;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System.Text.Json.Serialization;
using System.Runtime.Serialization;

namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqDataSource_Config : TqResource, IEquatable<TqDataSource_Config>
    {
        public const string RESOURCE_TYPE = "DataSource.Config";

        public static class Rels
        {
            public const string Scene = "rel/scene";
            public const string Self = "rel/self";
        }

        public TqDataSource_Config()
        {
            _Type = RESOURCE_TYPE;
        }

        /// <summary>
        /// Used by the serializer/deserializer
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqDataSource_Config(string _type) 
        {
            _Type = _type;
        }

        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        public class EmbeddableResources
        {
            [JsonProperty(PropertyName = "rel/scene")]
            [JsonPropertyName("rel/scene")]
            public TqDataSource_Config_Scene Scene { get; set; }
        }

        
        public void EmbedScene(TqDataSource_Config_Scene tqDataSource_Config_Scene)
        {
            if (tqDataSource_Config_Scene == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Scene = tqDataSource_Config_Scene;
        }

        public bool Equals(TqDataSource_Config other)
        {
            return other != null &&
                base.Equals(other);
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as TqDataSource_Config);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode().GetHashCode();
        }
        
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqDataSource_Config>(TranquilitySerializer.Serialize(this), this.Context);
        }

        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE)
                throw new SerializationException("Invalid resource type -- expected " + RESOURCE_TYPE + " got " + _Type);
        }
    }
}
