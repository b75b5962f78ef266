/*
 * Describes a cluster record from a cloud service as a set of JSON-mapped properties. Equality,
 * hashing and ordering come from CloudData, which compares the serialized JSON text of all these
 * properties.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GuiClr.App.LoginMgmt
{
    public class CloudClusterItem : CloudData
    {
        [JsonProperty("Id")]
        public string Id { get; set; }
        [JsonProperty("TenantId")]
        public string TenantId { get; set; }
        [JsonProperty("LocationId")]
        public string LocationId { get; set; }
        [JsonProperty("Name")]
        public string Name { get; set; }
        [JsonProperty("RemoteId")]
        public string RemoteId { get; set; }
        /// <summary>
        /// A JSON array of strings. It stays null when the key is missing from the payload.
        /// </summary>
        [JsonProperty("GatewayCapabilities")]
        public List<string> GatewayCapabilities { get; set; }
        [JsonProperty("GatewayId")]
        public string GatewayId { get; set; }
    }
}
