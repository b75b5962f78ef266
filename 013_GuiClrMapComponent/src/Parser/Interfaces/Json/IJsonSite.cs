/*
 * Site entry pairing a cluster id with a site name.
 */
namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonSite
    {
        string ClusterId { get; }
        string SiteName { get; }
    }
}
