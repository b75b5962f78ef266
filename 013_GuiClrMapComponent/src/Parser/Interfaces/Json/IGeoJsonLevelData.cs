/*
 * Level data read from GeoJSON. It holds nested coordinate lists and properties that carry bounds,
 * plus methods that build map bounds info and check whether the level is valid as a raster level.
 */
using System.Collections.Generic;
using GuiClr.App.Maps;
using GuiClr.MapComponent.Parser.Json;

namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IGeoJsonLevelData
    {
        IList<IList<double>> Coordinates { get; }

        IGeoJsonLevelDataProperties Properties { get; }

        IMapBoundsInfo CreateMapBoundsInfo();
        bool IsGeoJsonRasterLevelValid();
    }
}
