namespace Tranquility.Net
{
    using Ardalis.GuardClauses;
    using NodaTime;
    using System;
    using System.CodeDom.Compiler;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    /// <summary>
    /// When an association (relationship) between two resources is also considered a "resource" in Tranquility.
    ///
    /// <br/><br/>Relationship resources are generated on the fly by the Tranquility framework whenever a client attempts to view or modify any kind of resource association. As such,
    /// there are typically no Relation resources in the API Resource Catalog.
    /// </summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqResourceRel : TqResource, IEquatable<TqResourceRel>
    {
        #region Constants

        public const string RESOURCE_TYPE = "ResourceRel";

        public static class Rels
        {
            public const string Edit = "rel/edit";
            public const string Resource = "rel/resource";
            public const string Self = "rel/self";
        }

        private new string[] RequiredFields = { "_type", "linked", "resource_ref" };
        #endregion

        #region Constructors

        public TqResourceRel()
            : base()  // Call base constructor
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqResourceRel(string _type)
        {
            _Type = _type;
        }
        #endregion

        #region Properties

        [JsonProperty(PropertyName = "linked", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("linked")]
        public bool Linked { get; set; }

        [JsonProperty(PropertyName = "resource_ref", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("resource_ref")]
        public TqResourceRef ResourceRef { get; set; }
        /// <summary>
        /// Returns true if the given property is required. This allows us to utilize "deep validation" when serializing to catch potential
        /// errors when we proactively expose properties as null (where previously they were omitted).
        /// </summary>
        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }

        #region Embedded Resources

        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; } = null;

        public class EmbeddableResources
        {
            [JsonProperty(PropertyName = "rel/resource")]
            [JsonPropertyName("rel/resource")]
            public TqResource Resource { get; set; }

        }
        public void EmbedResource(TqResource tqResource)
        {
            if (tqResource == null)
                return;
            if (Embedded == null)
                Embedded = new EmbeddableResources();
            Embedded.Resource = tqResource;
        }
        #endregion

        #region Patch Support

        /// <summary>
        /// Generate a ResourceRel.Patch that captures all of the differences between this object and another object.
        /// </summary>
        public Patch CreatePatch(TqResourceRel original)
        {
            var patch = new Patch();
            if (!Linked.Equals(original.Linked))
                patch.Linked = Linked;
            return patch;
        }

        /// <summary>
        /// Applies the given Patch instance to this object
        /// </summary>
        public TqResourceRel ApplyPatch(Patch patch)
        {
            if (patch.Linked != null && !Linked.Equals(patch.Linked.Value))
                Linked = patch.Linked.Value;
            return this;
        }

        /// <summary>
        /// Patch is a document, or <i>Plain Old C# Object</i> (<i>POCO</i>), that has the same structure as its associated resource, but with all primitive properties or fields
        /// conforming to <see cref="Nullable"/> types.<p/>
        ///
        /// An instance of an object is usually capable of knowing if a given property or field has been "set", that is, assigned by client-side code to some value.
        /// This allows for Null values to be used in a Patch object to discern between fields a client intends to Null out, and fields that are simply not intended
        /// to be included in the Patch expressly for that reason (such fields are considered as not "set" intentionally).
        /// </summary>
        public class Patch : PatchBase
        {
            private bool? _linked;
            [JsonProperty(PropertyName = "linked")]
            [JsonPropertyName("linked")]
            public bool? Linked { get => _linked; set => Set(ref _linked, value); }
        }

        #endregion

        #region IEquatable Implementation

        public bool Equals(TqResourceRel other)
        {
            return other != null
                && base.Equals(other)
                && Linked == other.Linked
                && ResourceRef == other.ResourceRef ;
        }

        public override bool Equals(Object obj)
        {
            return Equals(obj as TqResourceRel);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode(), Linked, ResourceRef).GetHashCode();
        }

        #endregion
        #endregion
        #region Cloneable
        public override Object Clone()
        {
            // The expense of serializing and deserializing is negligble compared to the inconvenience of maintaining
            // the cloneable constructor for every Tq object. We also can't just serialize and deserialize here because
            // we need to fully support deserialization context, which we can't do in generic object methods.
            return TranquilitySerializer.DeserializeResource<TqResourceRel>(TranquilitySerializer.Serialize(this), this.Context);
        }
        #endregion
        #region Validate
        /// <summary>
        /// Validates that the ResourceRel object's properties are internally consistent. Useful when directly changing its properties.
        /// </summary>
        internal override void Validate()
        {
            // Confirm that we're the correct sub-type
            if (_Type != RESOURCE_TYPE)
            {
                throw new SerializationException("Invalid resource type -- expected ResourceRel got " + _Type);
            }
        }
        #endregion
    }
}
