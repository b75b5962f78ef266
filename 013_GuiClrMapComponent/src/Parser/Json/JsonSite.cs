/*
 * A site entry holding a cluster id as a UUID string and a site name, both taken from a
 * ClusterInfo. The properties have no setters, so the parameterless constructor leaves both null.
 */
namespace GuiClr.MapComponent.Parser.Json
{
  using App;
  using Interfaces.Json;

  using Newtonsoft.Json;
  public class JsonSite : IJsonSite
  {
    public JsonSite() { }

    public JsonSite(ClusterInfo info)
    {
      ClusterId = info.Id.UuidString();
      SiteName = info.Name;
    }

    [JsonProperty("clusterId")]
    public string ClusterId { get; }

    [JsonProperty("siteName")]
    public string SiteName { get; }

  }
}
