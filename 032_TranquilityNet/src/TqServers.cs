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
    /// Collection of <i>Server</i> resources returned by list and search operations.<p/>
    ///
    /// Returned when browsing a collection of resources.
    /// </summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqServers : TqResourceCollection, IEquatable<TqServers>
    {
        #region Constants

        public const string RESOURCE_TYPE = "Servers";

        public static class Rels
        {
            public const string Add = "rel/add";
        }

        public static class Sort
        {
            /// <summary>
            /// Server name
            /// </summary>
            public const string Name = "name";
        }

        public enum Filters
        {
            [EnumMember(Value = "_system_id")]
            _SYSTEM_ID,
            [EnumMember(Value = "id")]
            ID,
            [EnumMember(Value = "name")]
            NAME,
        }

        private new string[] RequiredFields = { "_type", "servers" };
        #endregion

        #region Constructors

        public TqServers()
            : base()  // Call base constructor
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqServers(string _type)
        {
            _Type = _type;
        }
        #endregion

        #region Properties

        [JsonProperty(PropertyName = "servers", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("servers")]
        public List<TqServer> Servers { get; set; }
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
        public override int NumItems => Servers.Count;

        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public override string ItemPropertyName => RESOURCE_TYPE;

        public override IReadOnlyList<TResource> GetItems<TResource>()
        {
            return ( IReadOnlyList<TResource> ) Servers;
        }

        internal override void Join(TqResourceCollection other)
        {
        	if ((other as TqServers) is TqServers relsOther && relsOther.CollectionHeader != null)
            {
                CollectionHeader = relsOther.CollectionHeader;
                CollectionHeader.StartIndex = 0;
                Servers.AddRange(relsOther.Servers);
            }
        }

        #endregion

        #region IEquatable Implementation

        public bool Equals(TqServers other)
        {
            return other != null
                && base.Equals(other)
                && object.Equals(CollectionHeader, other.CollectionHeader)
                && Servers.NullHandlingSequenceEqual(other.Servers) ;
        }

        public override bool Equals(Object obj)
        {
            return Equals(obj as TqServers);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode(), CollectionHeader, Servers?.Count).GetHashCode();
        }

        #endregion
        #endregion
        #region Cloneable
        public override Object Clone()
        {
            // The expense of serializing and deserializing is negligble compared to the inconvenience of maintaining
            // the cloneable constructor for every Tq object. We also can't just serialize and deserialize here because
            // we need to fully support deserialization context, which we can't do in generic object methods.
            return TranquilitySerializer.DeserializeResource<TqServers>(TranquilitySerializer.Serialize(this), this.Context);
        }
        #endregion
        #region Validate
        /// <summary>
        /// Validates that the Servers object's properties are internally consistent. Useful when directly changing its properties.
        /// </summary>
        internal override void Validate()
        {
            // Confirm that we're the correct sub-type
            if (_Type != RESOURCE_TYPE)
            {
                throw new SerializationException("Invalid resource type -- expected Servers got " + _Type);
            }
        }
        #endregion
    }
}
