/*
 * Describes a cloud server record and its network adapters as JSON-mapped properties.
 * CloudServerItem inherits from CloudData, so its equality, hash and order depend on the JSON text
 * of every property below, including the nested adapter list. CloudServerNetworkAdapter does not
 * inherit from CloudData and keeps reference equality, but its values still reach the parent's
 * comparison through serialization. Timestamps and several status fields are kept as raw strings
 * with no parsing or validation here.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GuiClr.App.LoginMgmt
{
    public class CloudServerItem : CloudData
    {
        [JsonProperty("Id")]
        public string Id { get; set; }
        [JsonProperty("RemoteId")]
        public string RemoteId { get; set; }
        /// <summary>
        /// An integer here, unlike the string identifiers around it, so a non-numeric JSON value
        /// makes deserialization fail.
        /// </summary>
        [JsonProperty("SessionId")]
        public int SessionId { get; set; }
        [JsonProperty("MacAddress")]
        public string MacAddress { get; set; }
        [JsonProperty("Name")]
        public string Name { get; set; }
        [JsonProperty("TimeZone")]
        public string TimeZone { get; set; }
        /// <summary>
        /// Fractional offsets are kept as a double rather than rounded to whole hours.
        /// </summary>
        [JsonProperty("TimeZoneOffset")]
        public double TimeZoneOffset { get; set; }
        [JsonProperty("FirmwareVersion")]
        public string FirmwareVersion { get; set; }
        [JsonProperty("Capabilities")]
        public List<string> Capabilities { get; set; }
        [JsonProperty("Model")]
        public string Model { get; set; }
        [JsonProperty("SerialNumber")]
        public string SerialNumber { get; set; }
        [JsonProperty("BootloaderVersion")]
        public string BootloaderVersion { get; set; }
        [JsonProperty("HandleEvents")]
        public bool HandleEvents { get; set; }
        [JsonProperty("GroupId")]
        public string GroupId { get; set; }
        [JsonProperty("TenantId")]
        public string TenantId { get; set; }
        [JsonProperty("SiteId")]
        public string SiteId { get; set; }
        [JsonProperty("LocationId")]
        public string LocationId { get; set; }
        [JsonProperty("IPAddress")]
        public string IPAddress { get; set; }
        [JsonProperty("HostName")]
        public string HostName { get; set; }
        [JsonProperty("ConnectionState")]
        public string ConnectionState { get; set; }
        [JsonProperty("FirmwareStatus")]
        public string FirmwareStatus { get; set; }
        [JsonProperty("FirmwareStatusError")]
        public int FirmwareStatusError { get; set; }
        /// <summary>
        /// Kept as the raw JSON string. Callers must parse it themselves if they need a date.
        /// </summary>
        [JsonProperty("FirmwareStatusUpdateTime")]
        public string FirmwareStatusUpdateTime { get; set; }
        [JsonProperty("RalvibexVersion")]
        public string RalvibexVersion { get; set; }
        [JsonProperty("StartTime")]
        public string StartTime { get; set; }
        [JsonProperty("ServerLicenseUsage")]
        public string ServerLicenseUsage { get; set; }
        /// <summary>
        /// Each entry becomes part of this item's JSON, so a change in any adapter's counters
        /// changes this item's equality and hash.
        /// </summary>
        [JsonProperty("NetworkAdapters")]
        public List<CloudServerNetworkAdapter> NetworkAdapters { get; set; }
        [JsonProperty("ClusterName")]
        public string ClusterName { get; set; }
        [JsonProperty("SubscriberName")]
        public string SubscriberName { get; set; }
        [JsonProperty("LocationName")]
        public string LocationName { get; set; }
        [JsonProperty("CameraCount")]
        public int CameraCount { get; set; }
        [JsonProperty("HealthStatus")]
        public string HealthStatus { get; set; }
        [JsonProperty("HealthStatusUpdate")]
        public string HealthStatusUpdate { get; set; }
        [JsonProperty("CanBeUpgraded")]
        public bool CanBeUpgraded { get; set; }
        /// <summary>
        /// A string rather than a bool, so any text the service sends is kept as is.
        /// </summary>
        [JsonProperty("Deleted")]
        public string Deleted { get; set; }
        /// <summary>
        /// Nullable so that an absent or null JSON value stays distinguishable from zero.
        /// ActiveCameraCount below defaults to 0 instead.
        /// </summary>
        [JsonProperty("MatchingCameraCount")]
        public int? MatchingCameraCount { get; set; }
        [JsonProperty("ActiveCameraCount")]
        public int ActiveCameraCount { get; set; }
        [JsonProperty("InstallerType")]
        public string InstallerType { get; set; }
    }

    public class CloudServerNetworkAdapter
    {
        [JsonProperty("Name")]
        public string Name { get; set; }
        [JsonProperty("LinkSpeed")]
        public double LinkSpeed { get; set; }
        [JsonProperty("Ip")]
        public string Ip { get; set; }
        /// <summary>
        /// The byte-rate counters are 32-bit ints, so a JSON value above int.MaxValue makes
        /// deserialization throw.
        /// </summary>
        [JsonProperty("RxBytesPerSec")]
        public int RxBytesPerSec { get; set; }
        [JsonProperty("TxBytesPerSec")]
        public int TxBytesPerSec { get; set; }
    }
}
