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
    /// Represents a server-side deployment of Tranquility and its supporting server software.<p/>
    /// </summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqServer : TqResource, IEquatable<TqServer>
    {
        #region Constants

        public const string RESOURCE_TYPE = "Server";

        public static class Rels
        {
            public const string Delete = "rel/delete";
            public const string Edit = "rel/edit";
            public const string Reboot = "rel/reboot";
            public const string Self = "rel/self";
            public const string ServerInfo = "rel/server_info";
            public const string SoftwareUpdates = "rel/software_updates";
        }

        public static class FieldFilters
        {
            public const string Name = "name";
        }

        private new string[] RequiredFields = { "_type", "id" };
        #endregion

        #region Constructors

        public TqServer()
            : base()  // Call base constructor
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqServer(string _type)
        {
            _Type = _type;
        }
        #endregion

        #region Unique Id-related Methods
        public override string GetUniqueId()
        {
            return Id;
        }
        #endregion

        #region Properties

        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("id")]
        /// <summary>
        /// Globally unique identifier
        /// </summary>
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        [JsonPropertyName("name")]
        /// <summary>
        /// Name
        /// <para>
        /// Filter field as [_system_id,name]
        /// </para>
        /// </summary>
        public string Name { get; set; }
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
            /// <summary>
            /// Retrieve server information.
            /// </summary>
            [JsonProperty(PropertyName = "rel/server_info")]
            [JsonPropertyName("rel/server_info")]
            public TqServerInfo ServerInfo { get; set; }
            /// <summary>
            /// Applies required system updates to the server via software update module.
            /// </summary>
            [JsonProperty(PropertyName = "rel/software_updates")]
            [JsonPropertyName("rel/software_updates")]
            public TqSoftwareUpdates SoftwareUpdates { get; set; }

        }
        public void EmbedServerInfo(TqServerInfo tqServerInfo)
        {
            if (tqServerInfo == null)
                return;
            if (Embedded == null)
                Embedded = new EmbeddableResources();
            Embedded.ServerInfo = tqServerInfo;
        }
        public void EmbedSoftwareUpdates(TqSoftwareUpdates tqSoftwareUpdates)
        {
            if (tqSoftwareUpdates == null)
                return;
            if (Embedded == null)
                Embedded = new EmbeddableResources();
            Embedded.SoftwareUpdates = tqSoftwareUpdates;
        }
        #endregion

        #region Patch Support

        /// <summary>
        /// Generate a Server.Patch that captures all of the differences between this object and another object.
        /// </summary>
        public Patch CreatePatch(TqServer original)
        {
            var patch = new Patch();
            if (Name != original.Name)
                patch.Name = Name;
            return patch;
        }

        /// <summary>
        /// Applies the given Patch instance to this object
        /// </summary>
        public TqServer ApplyPatch(Patch patch)
        {
            if (patch.IsFieldSet(nameof(Name)) && Name != patch.Name)
                Name = patch.Name;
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
            private string _name;
            [JsonProperty(PropertyName = "name")]
            [JsonPropertyName("name")]
            public string Name { get => _name; set => Set(ref _name, value); }
        }

        #endregion

        #region IEquatable Implementation

        public bool Equals(TqServer other)
        {
            return other != null
                && base.Equals(other)
                && Id == other.Id
                && Name == other.Name ;
        }

        public override bool Equals(Object obj)
        {
            return Equals(obj as TqServer);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCodeOrdinal();
        }

        #endregion
        #endregion
        #region Cloneable
        public override Object Clone()
        {
            // The expense of serializing and deserializing is negligble compared to the inconvenience of maintaining
            // the cloneable constructor for every Tq object. We also can't just serialize and deserialize here because
            // we need to fully support deserialization context, which we can't do in generic object methods.
            return TranquilitySerializer.DeserializeResource<TqServer>(TranquilitySerializer.Serialize(this), this.Context);
        }
        #endregion
        #region Validate
        /// <summary>
        /// Validates that the Server object's properties are internally consistent. Useful when directly changing its properties.
        /// </summary>
        internal override void Validate()
        {
            // Confirm that we're the correct sub-type
            if (_Type != RESOURCE_TYPE)
            {
                throw new SerializationException("Invalid resource type -- expected Server got " + _Type);
            }
        }
        #endregion
    }
}
