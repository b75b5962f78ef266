/*
 * One bounds corner given as latitude and longitude values.
 */
namespace GuiClr.MapComponent.Parser.Json
{
    public interface IJsonLevelBoundsCoordinates
    {
        double Lat { get; }
        double Lon { get; }
    }
}
