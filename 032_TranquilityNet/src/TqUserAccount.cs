using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using NodaTime;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Newtonsoft.Json.Serialization;
using NodaTime.Serialization.JsonNet;
using NodaTime.Serialization.SystemTextJson;
namespace Tranquility.Net
{
    [GeneratedCode("codegen.py", "1.0")]
    public class TqUserAccount : TqResource, IEquatable<TqUserAccount>
    {
        public const string RESOURCE_TYPE = "UserAccount";
        [JsonProperty(PropertyName = "cloud_enabled")]
        [JsonPropertyName("cloud_enabled")]
        public bool?                 CloudEnabled                 { get; set; }
        [JsonProperty(PropertyName = "cloud_username")]
        [JsonPropertyName("cloud_username")]
        public string                CloudUsername                { get; set; }
        [JsonProperty(PropertyName = "enabled")]
        [JsonPropertyName("enabled")]
        public bool?                 Enabled                      { get; set; }
        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        [JsonPropertyName("id")]
        public string                Id                           { get; set; }
        [JsonProperty(PropertyName = "inactivity_timeout")]
        [JsonPropertyName("inactivity_timeout")]
        public long?                 InactivityTimeout            { get; set; }
        [JsonProperty(PropertyName = "password_expiration")]
        [JsonPropertyName("password_expiration")]
        public long?                 PasswordExpiration           { get; set; }
        [JsonProperty(PropertyName = "remote_account")]
        [JsonPropertyName("remote_account")]
        public bool?                 RemoteAccount                { get; set; }
        /// <summary>
        /// Instantiate a TqUserAccount instance with no properties set.
        /// </summary>
        public TqUserAccount()
        {
            _Type = RESOURCE_TYPE;
        }
        /// <summary>
        /// Instantiate a TqUserAccount instance with its resource type set.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqUserAccount(string                _type)
        {
            _Type                   = _type;
        }
        // Required fields.
        private string[] RequiredFields = {"_type","id"};
        /// <summary>
        /// Return true iff the given JSON property (using for example nameof(AccountEventTypeReason.foo)) corresponds to a required field.
        /// </summary>
        public override bool IsFieldRequired(string propertyName) => RequiredFields.Contains(propertyName);
        public override string GetUniqueId() => Id;
        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public TqUserAccount.EmbeddableResources Embedded { get; set; }
        public class EmbeddableResources
        {
            public EmbeddableResources()
            {
            }
        }
        /// <summary>Create a new resource using only those properties that are different from the original.</summary>
        public TqUserAccount.Patch CreatePatch(TqUserAccount original)
        {
            var result = new TqUserAccount.Patch();
            if (CloudEnabled != original.CloudEnabled) result.CloudEnabled = CloudEnabled;
            if (CloudUsername != original.CloudUsername) result.CloudUsername = CloudUsername;
            if (InactivityTimeout != original.InactivityTimeout) result.InactivityTimeout = InactivityTimeout;
            if (PasswordExpiration != original.PasswordExpiration) result.PasswordExpiration = PasswordExpiration;
            return result;
        }
        /// <summary>Apply this patch to the given resource.</summary>
        public TqUserAccount ApplyPatch(TqUserAccount.Patch patch)
        {
            if (patch.IsFieldSet(nameof(CloudEnabled)) && CloudEnabled != patch.CloudEnabled) CloudEnabled = patch.CloudEnabled;
            if (patch.IsFieldSet(nameof(CloudUsername)) && CloudUsername != patch.CloudUsername) CloudUsername = patch.CloudUsername;
            if (patch.IsFieldSet(nameof(InactivityTimeout)) && InactivityTimeout != patch.InactivityTimeout) InactivityTimeout = patch.InactivityTimeout;
            if (patch.IsFieldSet(nameof(PasswordExpiration)) && PasswordExpiration != patch.PasswordExpiration) PasswordExpiration = patch.PasswordExpiration;
            return this;
        }
        public class Patch : PatchBase
        {
            [JsonProperty(PropertyName = "cloud_enabled")]
            [JsonPropertyName("cloud_enabled")]
            public bool?                 CloudEnabled                 { get => _cloud_enabled;                 set => Set(ref _cloud_enabled, value); }
            [JsonProperty(PropertyName = "cloud_username")]
            [JsonPropertyName("cloud_username")]
            public string                CloudUsername                { get => _cloud_username;                set => Set(ref _cloud_username, value); }
            [JsonProperty(PropertyName = "inactivity_timeout")]
            [JsonPropertyName("inactivity_timeout")]
            public long?                 InactivityTimeout            { get => _inactivity_timeout;            set => Set(ref _inactivity_timeout, value); }
            [JsonProperty(PropertyName = "password_expiration")]
            [JsonPropertyName("password_expiration")]
            public long?                 PasswordExpiration           { get => _password_expiration;           set => Set(ref _password_expiration, value); }
            private bool?                 _cloud_enabled;
            private string                _cloud_username;
            private long?                 _inactivity_timeout;
            private long?                 _password_expiration;
        }
        public bool Equals(TqUserAccount other)
        {
            if (other == null) return false;
            if (!base.Equals(other)) return false;
            if (CloudEnabled != other.CloudEnabled) return false;
            if (CloudUsername != other.CloudUsername) return false;
            if (Enabled != other.Enabled) return false;
            if (Id != other.Id) return false;
            if (InactivityTimeout != other.InactivityTimeout) return false;
            if (PasswordExpiration != other.PasswordExpiration) return false;
            if (RemoteAccount != other.RemoteAccount) return false;
            return true;
        }
        public override bool Equals(Object obj)
        {
            return Equals(obj as TqUserAccount);
        }
        public override int GetHashCode()
        {
            return Id.GetHashCodeOrdinal();
        }
        public override Object Clone()
        {
            var json = TranquilitySerializer.Serialize(this);
            return TranquilitySerializer.DeserializeResource<TqUserAccount>(json, Context);
        }
        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE) throw new SerializationException($"Invalid resource type -- expected {RESOURCE_TYPE} got {_Type}");
        }
        // For ease of specifying properties for sort/filter in URLs
        public static class FieldFilters
        {
            public const string CloudEnabled       = "cloud_enabled";
            public const string CloudUsername      = "cloud_username";
            public const string Enabled            = "enabled";
            public const string InactivityTimeout  = "inactivity_timeout";
            public const string PasswordExpiration = "password_expiration";
            public const string RemoteAccount      = "remote_account";
        }
        public static class Rels
        {
            public const string Edit = "rel/edit";
            public const string Self = "rel/self";
        }
    } // end class
} // end namespace
