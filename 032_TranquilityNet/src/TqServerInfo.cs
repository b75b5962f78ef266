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
    /// General information about the server, used almost exclusively in embedded resource responses on parent <i>Server</i> resources.
    /// </summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqServerInfo : TqResource, IEquatable<TqServerInfo>
    {
        #region Constants

        public const string RESOURCE_TYPE = "ServerInfo";

        public static class Rels
        {
            public const string Self = "rel/self";
        }

        public static class FieldFilters
        {
            public const string GpuType = "gpu_type";
            public const string InstallationFreeSpace = "installation_free_space";
            public const string OsName = "os_name";
            public const string OsType = "os_type";
            public const string OsVersion = "os_version";
        }

        private new string[] RequiredFields = { "_type" };
        #endregion

        #region Constructors

        public TqServerInfo()
            : base()  // Call base constructor
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqServerInfo(string _type)
        {
            _Type = _type;
        }
        #endregion

        #region Properties

        [JsonProperty(PropertyName = "gpu_type")]
        [JsonPropertyName("gpu_type")]
        public TqGpuType? GpuType { get; set; }

        [JsonProperty(PropertyName = "installation_free_space")]
        [JsonPropertyName("installation_free_space")]
        public Int64? InstallationFreeSpace { get; set; }

        [JsonProperty(PropertyName = "os_name")]
        [JsonPropertyName("os_name")]
        public string OsName { get; set; }

        [JsonProperty(PropertyName = "os_type")]
        [JsonPropertyName("os_type")]
        public TqOSType? OsType { get; set; }

        [JsonProperty(PropertyName = "os_version")]
        [JsonPropertyName("os_version")]
        /// <summary>
        /// Operating system version
        /// <para>
        /// Filter field as [os_version,os_type]
        /// </para>
        /// </summary>
        public string OsVersion { get; set; }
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

        #region IEquatable Implementation

        public bool Equals(TqServerInfo other)
        {
            return other != null
                && base.Equals(other)
                && GpuType == other.GpuType
                && InstallationFreeSpace == other.InstallationFreeSpace
                && OsName == other.OsName
                && OsType == other.OsType
                && OsVersion == other.OsVersion ;
        }

        public override bool Equals(Object obj)
        {
            return Equals(obj as TqServerInfo);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode(), GpuType, InstallationFreeSpace, OsName, OsType, OsVersion).GetHashCode();
        }

        #endregion
        #endregion
        #region Cloneable
        public override Object Clone()
        {
            // The expense of serializing and deserializing is negligble compared to the inconvenience of maintaining
            // the cloneable constructor for every Tq object. We also can't just serialize and deserialize here because
            // we need to fully support deserialization context, which we can't do in generic object methods.
            return TranquilitySerializer.DeserializeResource<TqServerInfo>(TranquilitySerializer.Serialize(this), this.Context);
        }
        #endregion
        #region Validate
        /// <summary>
        /// Validates that the ServerInfo object's properties are internally consistent. Useful when directly changing its properties.
        /// </summary>
        internal override void Validate()
        {
            // Confirm that we're the correct sub-type
            if (_Type != RESOURCE_TYPE)
            {
                throw new SerializationException("Invalid resource type -- expected ServerInfo got " + _Type);
            }
        }
        #endregion
    }
}
