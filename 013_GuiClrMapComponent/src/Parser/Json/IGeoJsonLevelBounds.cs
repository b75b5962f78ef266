/*
 * Bounds given by their south-west and north-east corners.
 */
namespace GuiClr.MapComponent.Parser.Json
{
    public interface IGeoJsonLevelBounds
    {
        IJsonLevelBoundsCoordinates BoundsSouthWest { get; }
        IJsonLevelBoundsCoordinates BoundsNorthEast { get; }
    }
}
