/*
 * Common entity fields, with the location given as a GeoJSON.Net point geometry.
 */
using GeoJSON.Net.Geometry;

namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonEntity
    {
        string Id { get; }
        string Type { get; }
        string FeatureType { get; }
        Point Geometry { get; }
    }
}
