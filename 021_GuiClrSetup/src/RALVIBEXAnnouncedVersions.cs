/*
 * Binds LatestAnnouncedVersion to the JSON property RALVIBEXLatestMajorVersion through
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace GuiClr.Setup
{
    public class RALVIBEXAnnouncedVersions
    {
        [JsonProperty( "RALVIBEXLatestMajorVersion" )]
        public string LatestAnnouncedVersion { get; set; }
    }
}
