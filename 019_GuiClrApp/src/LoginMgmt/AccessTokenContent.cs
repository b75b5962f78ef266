using Newtonsoft.Json;
using System.Collections.Generic;

namespace GuiClr.App.LoginMgmt
{
    /// <summary>
    /// Request body for creating an access token for one or more clusters.
    /// </summary>
    public struct AccessTokenContent
    {
        /// <summary>
        /// Ids of the clusters the access token is requested for.
        /// </summary>
        [JsonProperty("ClusterIds")]
        public List<string> ClusterIds { get; set; }

        /// <summary>
        /// Creates the request body for the given clusters.
        /// </summary>
        /// <param name="clusterIds">Ids of the clusters.</param>
        public AccessTokenContent(List<string> clusterIds)
        {
            ClusterIds = clusterIds;
        }
    }
}
