using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App.LoginMgmt
{
    /// <summary>
    /// Paging fields are deserialized but never followed; only the first page of items is used.
    /// </summary>
    public abstract class CloudItemsResponse : CloudData
    {
        [JsonProperty("NextPageLink")]
        public string NextPageLink { get; set; }

        [JsonProperty("Count")]
        public int Count { get; set; }
    }

    /// <summary>
    /// Encapsulates cloud clusters.
    /// </summary>
    public class CloudClusterItemsResponse : CloudItemsResponse
    {
        /// <summary>
        /// Retrieve items from the response.
        /// </summary>
        [JsonProperty("Items")]
        public List<CloudClusterItem> Items { get; set; }
    }

    /// <summary>
    /// Encapsulates cloud servers.
    /// </summary>
    public class CloudServerItemsResponse : CloudItemsResponse
    {
        /// <summary>
        /// Retrieve items from the response.
        /// </summary>
        [JsonProperty("Items")]
        public List<CloudServerItem> Items { get; set; }
    }
}
