/*
 * Wraps a list of sites under "sites". Only the list constructor sets it, and the parameterless
 * one leaves it null.
 */
namespace GuiClr.MapComponent.Parser.Json
{
  using System.Collections.Generic;

  using Interfaces.Json;

  using Newtonsoft.Json;
  public class JsonSites : IJsonSites
  {
    public JsonSites() { }

    public JsonSites(List<JsonSite> sites)
    {
      Sites = sites;
    }

    [JsonProperty("sites")]
    public List<JsonSite> Sites { get; }

  }
}
