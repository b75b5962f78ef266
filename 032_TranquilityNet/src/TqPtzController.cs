using Newtonsoft.Json;
using System.Text.Json.Serialization;


namespace Tranquility.Net
{
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqPtzController : TqResource, System.IEquatable<TqPtzController>
    {
        public TqPtzController() : base()
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqPtzController(string _type)
        {
            _Type = _type;
        }

        public static class Rels
        {
            public const string Halt = "rel/halt";
            public const string Home = "rel/home";
            public const string Patterns = "rel/patterns";
            public const string Presets = "rel/presets";
            public const string Self = "rel/self";
            public const string Tours = "rel/tours";
        }

        public class EmbeddableResources
        {
            [JsonProperty(PropertyName = "rel/patterns")]
            [JsonPropertyName("rel/patterns")]
            public TqPtzPatterns Patterns { get; set; }

            [JsonProperty(PropertyName = "rel/presets")]
            [JsonPropertyName("rel/presets")]
            public TqPtzPresets Presets { get; set; }

            [JsonProperty(PropertyName = "rel/tours")]
            [JsonPropertyName("rel/tours")]
            public TqPtzTours Tours { get; set; }
        }

        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }



        public void EmbedPatterns(TqPtzPatterns tqPtzPatterns)
        {
            if (tqPtzPatterns == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Patterns = tqPtzPatterns;
        }

        public void EmbedPresets(TqPtzPresets tqPtzPresets)
        {
            if (tqPtzPresets == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Presets = tqPtzPresets;
        }

        public void EmbedTours(TqPtzTours tqPtzTours)
        {
            if (tqPtzTours == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Tours = tqPtzTours;
        }

        public bool Equals(TqPtzController other)
        {
            return other != null
                && base.Equals(other)
                ;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as TqPtzController);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode()).GetHashCode();
        }

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqPtzController>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if (this._Type != TqPtzController.RESOURCE_TYPE)
            {
                throw new System.Runtime.Serialization.SerializationException("Invalid resource type -- expected PtzController got " + this._Type);
            }
        }

        public new const string RESOURCE_TYPE = "PtzController";
    }
}
