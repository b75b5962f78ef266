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
    public class TqSystem : TqResource, IEquatable<TqSystem>
    {
        public const string RESOURCE_TYPE = "System";
        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        [JsonPropertyName("id")]
        public string                Id                           { get; set; }
        [JsonProperty(PropertyName = "name")]
        [JsonPropertyName("name")]
        public string                Name                         { get; set; }
        [JsonProperty(PropertyName = "type")]
        [JsonPropertyName("type")]
        public TqSystemType?         Type                         { get; set; }
        /// <summary>
        /// Instantiate a TqSystem instance with no properties set.
        /// </summary>
        public TqSystem()
        {
            _Type = RESOURCE_TYPE;
        }
        /// <summary>
        /// Instantiate a TqSystem instance with its resource type set.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqSystem(string                _type)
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
        public TqSystem.EmbeddableResources Embedded { get; set; }
        public class EmbeddableResources
        {
            [JsonProperty(PropertyName = "rel/bookmarks")]
            [JsonPropertyName("rel/bookmarks")]
            public TqBookmarks           Bookmarks                    { get; set; }
            [JsonProperty(PropertyName = "rel/data_sources")]
            [JsonPropertyName("rel/data_sources")]
            public TqDataSources         DataSources                  { get; set; }
            [JsonProperty(PropertyName = "rel/default_organization")]
            [JsonPropertyName("rel/default_organization")]
            public TqOrganization        DefaultOrganization          { get; set; }
            [JsonProperty(PropertyName = "rel/device")]
            [JsonPropertyName("rel/device")]
            public TqDevice              Device                       { get; set; }
            [JsonProperty(PropertyName = "rel/devices")]
            [JsonPropertyName("rel/devices")]
            public TqDevices             Devices                      { get; set; }
            [JsonProperty(PropertyName = "rel/drivers")]
            [JsonPropertyName("rel/drivers")]
            public TqDrivers             Drivers                      { get; set; }
            [JsonProperty(PropertyName = "rel/emails")]
            [JsonPropertyName("rel/emails")]
            public TqEmails              Emails                       { get; set; }
            [JsonProperty(PropertyName = "rel/internal")]
            [JsonPropertyName("rel/internal")]
            public TqInternal            Internal                     { get; set; }
            [JsonProperty(PropertyName = "rel/notification_channels")]
            [JsonPropertyName("rel/notification_channels")]
            public TqNotificationChannels NotificationChannels        { get; set; }
            [JsonProperty(PropertyName = "rel/organizations")]
            [JsonPropertyName("rel/organizations")]
            public TqOrganizations       Organizations                { get; set; }
            [JsonProperty(PropertyName = "rel/server")]
            [JsonPropertyName("rel/server")]
            public TqServer              Server                       { get; set; }
            [JsonProperty(PropertyName = "rel/servers")]
            [JsonPropertyName("rel/servers")]
            public TqServers             Servers                      { get; set; }
            [JsonProperty(PropertyName = "rel/software_packages")]
            [JsonPropertyName("rel/software_packages")]
            public TqSoftwarePackages    SoftwarePackages             { get; set; }
            [JsonProperty(PropertyName = "rel/user")]
            [JsonPropertyName("rel/user")]
            public TqUser                User                         { get; set; }
            [JsonProperty(PropertyName = "rel/user_groups")]
            [JsonPropertyName("rel/user_groups")]
            public TqUserGroups          UserGroups                   { get; set; }
            [JsonProperty(PropertyName = "rel/users")]
            [JsonPropertyName("rel/users")]
            public TqUsers               Users                        { get; set; }
            public EmbeddableResources()
            {
            }
        }
        public void EmbedBookmarks(TqBookmarks tqBookmarks)
        {
            if (tqBookmarks == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Bookmarks                     = tqBookmarks;
        }
        public void EmbedDataSources(TqDataSources tqDataSources)
        {
            if (tqDataSources == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.DataSources                   = tqDataSources;
        }
        public void EmbedDefaultOrganization(TqOrganization tqOrganization)
        {
            if (tqOrganization == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.DefaultOrganization           = tqOrganization;
        }
        public void EmbedDevice(TqDevice tqDevice)
        {
            if (tqDevice == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Device                        = tqDevice;
        }
        public void EmbedDevices(TqDevices tqDevices)
        {
            if (tqDevices == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Devices                       = tqDevices;
        }
        public void EmbedDrivers(TqDrivers tqDrivers)
        {
            if (tqDrivers == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Drivers                       = tqDrivers;
        }
        public void EmbedEmails(TqEmails tqEmails)
        {
            if (tqEmails == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Emails                        = tqEmails;
        }
        public void EmbedInternal(TqInternal tqInternal)
        {
            if (tqInternal == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Internal                      = tqInternal;
        }
        public void EmbedNotificationChannels(TqNotificationChannels tqNotificationChannels)
        {
            if (tqNotificationChannels == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.NotificationChannels          = tqNotificationChannels;
        }
        public void EmbedOrganizations(TqOrganizations tqOrganizations)
        {
            if (tqOrganizations == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Organizations                 = tqOrganizations;
        }
        public void EmbedServer(TqServer tqServer)
        {
            if (tqServer == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Server                        = tqServer;
        }
        public void EmbedServers(TqServers tqServers)
        {
            if (tqServers == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Servers                       = tqServers;
        }
        public void EmbedSoftwarePackages(TqSoftwarePackages tqSoftwarePackages)
        {
            if (tqSoftwarePackages == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.SoftwarePackages              = tqSoftwarePackages;
        }
        public void EmbedUser(TqUser tqUser)
        {
            if (tqUser == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.User                          = tqUser;
        }
        public void EmbedUserGroups(TqUserGroups tqUserGroups)
        {
            if (tqUserGroups == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.UserGroups                    = tqUserGroups;
        }
        public void EmbedUsers(TqUsers tqUsers)
        {
            if (tqUsers == null) return;
            if (Embedded == null) Embedded = new EmbeddableResources();
            Embedded.Users                         = tqUsers;
        }
        /// <summary>Create a new resource using only those properties that are different from the original.</summary>
        public TqSystem.Patch CreatePatch(TqSystem original)
        {
            var result = new TqSystem.Patch();
            if (Name != original.Name) result.Name = Name;
            return result;
        }
        /// <summary>Apply this patch to the given resource.</summary>
        public TqSystem ApplyPatch(TqSystem.Patch patch)
        {
            if (patch.IsFieldSet(nameof(Name)) && Name != patch.Name) Name = patch.Name;
            return this;
        }
        public class Patch : PatchBase
        {
            [JsonProperty(PropertyName = "name")]
            [JsonPropertyName("name")]
            public string                Name                         { get => _name;                          set => Set(ref _name, value); }
            private string                _name;
        }
        public bool Equals(TqSystem other)
        {
            if (other == null) return false;
            if (!base.Equals(other)) return false;
            if (Id != other.Id) return false;
            if (Name != other.Name) return false;
            if (Type != other.Type) return false;
            return true;
        }
        public override bool Equals(Object obj)
        {
            return Equals(obj as TqSystem);
        }
        public override int GetHashCode()
        {
            return Id.GetHashCodeOrdinal();
        }
        public override Object Clone()
        {
            var json = TranquilitySerializer.Serialize(this);
            return TranquilitySerializer.DeserializeResource<TqSystem>(json, Context);
        }
        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE) throw new SerializationException($"Invalid resource type -- expected {RESOURCE_TYPE} got {_Type}");
        }
        // For ease of specifying properties for sort/filter in URLs
        public static class FieldFilters
        {
            public const string Name = "name";
            public const string Type = "type";
        }
        public static class Rels
        {
            public const string Bookmarks            = "rel/bookmarks";
            public const string DataSources          = "rel/data_sources";
            public const string DefaultOrganization  = "rel/default_organization";
            public const string Device               = "rel/device";
            public const string Devices              = "rel/devices";
            public const string Drivers              = "rel/drivers";
            public const string Edit                 = "rel/edit";
            public const string Emails               = "rel/emails";
            public const string Internal             = "rel/internal";
            public const string NotificationChannels = "rel/notification_channels";
            public const string Organizations        = "rel/organizations";
            public const string Self                 = "rel/self";
            public const string Server               = "rel/server";
            public const string Servers              = "rel/servers";
            public const string SoftwarePackages     = "rel/software_packages";
            public const string User                 = "rel/user";
            public const string UserGroups           = "rel/user_groups";
            public const string Users                = "rel/users";
        }
    } // end class
} // end namespace
