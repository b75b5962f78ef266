/*
 * Level data properties that expose only the level's bounds.
 */
namespace GuiClr.MapComponent.Parser.Json
{
    public interface IGeoJsonLevelDataProperties
    {
        IGeoJsonLevelBounds Bounds { get; }
    }
}
