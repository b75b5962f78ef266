/*
 * Properties of a JSON level: source and source type, a geo label, a GeoJSON file name, image
 * transform and settings kept as raw JSON objects, nested coordinate lists, and bounds. Two flags,
 * UseRaster and UseSource, are exposed beside them, and IsValid checks the set.
 */
using System.Collections.Generic;

using Newtonsoft.Json.Linq;
using GuiClr.MapComponent.Parser.Json;

namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonLevelProperties
    {
        string Source { get; }
        string SourceType { get; }
        string GeoLabel { get; }
        string GeoJsonFileName { get; }
        JObject ImgTransform { get; }

        IList<IList<double>> Coordinates { get; }

        string Profile { get; }
        JObject Settings { get; }

        IGeoJsonLevelBounds Bounds { get; }
        bool UseRaster { get; }
        bool UseSource { get; }

        bool IsValid();
    }
}
