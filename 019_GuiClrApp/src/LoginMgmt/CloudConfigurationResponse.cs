/*
 * Maps a cloud configuration reply whose RegionData holds a list of regional deployments, each
 * carrying only a URL string. The two nested types exist only to shape that JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GuiClr.App.LoginMgmt
{
    public class CloudConfigurationResponse : CloudData
    {
        [JsonProperty("RegionData")]
        public CloudRegionData RegionData { get; set; }

        public class CloudRegionalDeployment
        {
            [JsonProperty("URL")]
            public string URL { get; set; }
        }

        public class CloudRegionData
        {
            [JsonProperty("RegionalDeployments")]
            public List<CloudRegionalDeployment> RegionalDeployments { get; set; }
        }
    }
}
