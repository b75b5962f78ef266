using System;
using System.CodeDom.Compiler;
using System.Linq;
using Newtonsoft.Json;
using System.Text.Json.Serialization;
using System.Runtime.Serialization;

namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqDataSource_Config_Scene : TqResource, IEquatable<TqDataSource_Config_Scene>
    {
        public const string RESOURCE_TYPE = "DataSource.Config.Scene";

        public static class FieldFilters
        {
            public const string ViewPerspective = "view_perspective";
        }

        public static class Rels
        {
            public const string Edit = "rel/edit";
            public const string Self = "rel/self";
        }

        string[] RequiredFields = new string[]
        {
            "_type"
        };

        public TqDataSource_Config_Scene()
        {
            _Type = RESOURCE_TYPE;
        }

        /// <summary>
        /// Used by the serializer/deserializer
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqDataSource_Config_Scene(string _type) 
        {
            _Type = _type;
        }

        [JsonProperty(PropertyName = "view_perspective")]
        [JsonPropertyName("view_perspective")]
        public TqViewPerspective? ViewPerspective { get; set; }

        public override bool IsFieldRequired(string propertyName) { return RequiredFields.Contains(propertyName); }

        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        public class EmbeddableResources
        {
        }

        public class Patch : PatchBase
        {
            [JsonProperty(PropertyName = "view_perspective")]
            [JsonPropertyName("view_perspective")]
            public TqViewPerspective? ViewPerspective { get { return _view_perspective; } set { Set(ref _view_perspective, value); } }
            private TqViewPerspective? _view_perspective;
        }
        
        public TqDataSource_Config_Scene.Patch CreatePatch(TqDataSource_Config_Scene original)
        {
            Patch patch = new Patch();
            if (ViewPerspective != original.ViewPerspective) patch.ViewPerspective = ViewPerspective;
            return patch;
        }
        
        public TqDataSource_Config_Scene ApplyPatch(Patch patch)
        {
            if (patch.IsFieldSet(nameof(Patch.ViewPerspective)) && ViewPerspective != patch.ViewPerspective) { ViewPerspective = patch.ViewPerspective; }
            return this;
        }

        public bool Equals(TqDataSource_Config_Scene other)
        {
            return other != null &&
                base.Equals(other) && 
                ViewPerspective == other.ViewPerspective;
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as TqDataSource_Config_Scene);
        }
        public override int GetHashCode()
        {
            return (base.GetHashCode(), ViewPerspective).GetHashCode();
        }
        
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqDataSource_Config_Scene>(TranquilitySerializer.Serialize(this), this.Context);
        }

        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE)
                throw new SerializationException("Invalid resource type -- expected " + RESOURCE_TYPE + " got " + _Type);
        }
    }
}
