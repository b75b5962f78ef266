/*
 * Describes a map area by its north-east and south-west corners in latitude and longitude.
 */
namespace GuiClr.App.Maps
{
    public interface IMapBoundsInfo
    {
        double NorthEastLat { get; set; }
        double NorthEastLon { get; set; }
        double SouthWestLat { get; set; }
        double SouthWestLon { get; set; }
    }
}
