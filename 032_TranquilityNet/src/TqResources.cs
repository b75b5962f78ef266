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
    /// Resources of a set of Tranquility resources returned by a Search operation.<p/>
    ///
    /// This resource type is only returned within an embedded <i>Resources</i> operation.
    /// </summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqResources : TqResourceCollection, IEquatable<TqResources>
    {
        #region Constants

        public const string RESOURCE_TYPE = "Resources";

        public enum Filters
        {
            [EnumMember(Value = "_system_id")]
            _SYSTEM_ID,
            [EnumMember(Value = "resource_type")]
            RESOURCE_TYPE,
        }

        private new string[] RequiredFields = { "_type", "resources" };
        #endregion

        #region Constructors

        public TqResources()
            : base()  // Call base constructor
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqResources(string _type)
        {
            _Type = _type;
        }
        #endregion

        #region Properties

        [JsonProperty(PropertyName = "resources", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("resources")]
        public List<TqResource> Resources { get; set; }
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
        public override int NumItems => Resources.Count;

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override string ItemPropertyName => RESOURCE_TYPE;

        public override IReadOnlyList<TResource> GetItems<TResource>()
        {
            return ( IReadOnlyList<TResource> ) Resources;
        }

        internal override void Join(TqResourceCollection other)
        {
        	if ((other as TqResources) is TqResources relsOther && relsOther.CollectionHeader != null)
            {
                CollectionHeader = relsOther.CollectionHeader;
                CollectionHeader.StartIndex = 0;
                Resources.AddRange(relsOther.Resources);
            }
        }

        #endregion

        #region IEquatable Implementation

        public bool Equals(TqResources other)
        {
            return other != null
                && base.Equals(other)
                && object.Equals(CollectionHeader, other.CollectionHeader)
                && Resources.NullHandlingSequenceEqual(other.Resources) ;
        }

        public override bool Equals(Object obj)
        {
            return Equals(obj as TqResources);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode(), CollectionHeader, Resources?.Count).GetHashCode();
        }

        #endregion
        #endregion
        #region Cloneable
        public override Object Clone()
        {
            // The expense of serializing and deserializing is negligble compared to the inconvenience of maintaining
            // the cloneable constructor for every Tq object. We also can't just serialize and deserialize here because
            // we need to fully support deserialization context, which we can't do in generic object methods.
            return TranquilitySerializer.DeserializeResource<TqResources>(TranquilitySerializer.Serialize(this), this.Context);
        }
        #endregion
        #region Validate
        /// <summary>
        /// Validates that the Resources object's properties are internally consistent. Useful when directly changing its properties.
        /// </summary>
        internal override void Validate()
        {
            // Confirm that we're the correct sub-type
            if (_Type != RESOURCE_TYPE)
            {
                throw new SerializationException("Invalid resource type -- expected Resources got " + _Type);
            }
        }
        #endregion
    }
}
