namespace Tranquility.Net
{
    using Ardalis.GuardClauses;
    using NodaTime;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    /// <summary>
    /// Relationship resources of a set of resources returned by a Relations Resource operation.<p/>
    ///
    /// This resource type is only returned within an embedded <i>ResourceRels</i> operation.
    /// </summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqResourceRels : TqResourceCollection, IEquatable<TqResourceRels>
    {
        #region Constants

        public const string RESOURCE_TYPE = "ResourceRels";

        public enum Filters
        {
            [EnumMember(Value = "all_tags")]
            ALL_TAGS,
            [EnumMember(Value = "all_private_tags")]
            ALL_PRIVATE_TAGS,
            [EnumMember(Value = "linked")]
            LINKED,
        }

        public static class Sort
        {
            public const string Linked = "linked";
        }

        private new string[] RequiredFields = { "_type", "resource_rels" };
        #endregion

        #region Constructors

        public TqResourceRels()
            : base()  // Call base constructor
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqResourceRels(string _type)
        {
            _Type = _type;
        }
        #endregion

        #region Properties

        [JsonProperty(PropertyName = "resource_rels", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("resource_rels")]
        public List<TqResourceRel> ResourceRels { get; set; }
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
        }
        #endregion

        #region Pagination/Collection Implementation

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override int NumItems => ResourceRels.Count;

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override string ItemPropertyName => RESOURCE_TYPE;

        public override IReadOnlyList<TResource> GetItems<TResource>()
        {
            return ( IReadOnlyList<TResource> ) ResourceRels;
        }

        internal override void Join(TqResourceCollection other)
        {
        	if ((other as TqResourceRels) is TqResourceRels relsOther && relsOther.CollectionHeader != null)
            {
                CollectionHeader = relsOther.CollectionHeader;
                CollectionHeader.StartIndex = 0;
                ResourceRels.AddRange(relsOther.ResourceRels);
            }
        }

        #endregion

        #region IEquatable Implementation

        public bool Equals(TqResourceRels other)
        {
            return other != null
                && base.Equals(other)
                && object.Equals(CollectionHeader, other.CollectionHeader)
                && ResourceRels.NullHandlingSequenceEqual(other.ResourceRels) ;
        }

        public override bool Equals(Object obj)
        {
            return Equals(obj as TqResourceRels);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode(), CollectionHeader, ResourceRels?.Count).GetHashCode();
        }

        #endregion
        #endregion
        #region Cloneable
        public override Object Clone()
        {
            // The expense of serializing and deserializing is negligble compared to the inconvenience of maintaining
            // the cloneable constructor for every Tq object. We also can't just serialize and deserialize here because
            // we need to fully support deserialization context, which we can't do in generic object methods.
            return TranquilitySerializer.DeserializeResource<TqResourceRels>(TranquilitySerializer.Serialize(this), this.Context);
        }
        #endregion
        #region Validate
        /// <summary>
        /// Validates that the ResourceRels object's properties are internally consistent. Useful when directly changing its properties.
        /// </summary>
        internal override void Validate()
        {
            // Confirm that we're the correct sub-type
            if (_Type != RESOURCE_TYPE)
            {
                throw new SerializationException("Invalid resource type -- expected ResourceRels got " + _Type);
            }
        }
        #endregion
    }
}
