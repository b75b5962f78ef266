/*
 * Vehicle colour facet "VEHICLE_COLOR" holding ten tags: red, brown, orange, yellow, green, blue,
 * grey, silver, white and black. It uses a single blue rather than the light and navy split of the
 * clothing colour facets.
 */
namespace GuiClr.Search
{
    public class VehicleColor : FacetBase
    {
        public VehicleColor()
        {
            ResourceKey = "FacetSearchVehicleColor";
            FacetId = "VEHICLE_COLOR";
            Children.Add(new VehicleColorRed(FacetId));
            Children.Add(new VehicleColorBrown(FacetId));
            Children.Add(new VehicleColorOrange(FacetId));
            Children.Add(new VehicleColorYellow(FacetId));
            Children.Add(new VehicleColorGreen(FacetId));
            Children.Add(new VehicleColorBlue(FacetId));
            Children.Add(new VehicleColorGrey(FacetId));
            Children.Add(new VehicleColorSilver(FacetId));
            Children.Add(new VehicleColorWhite(FacetId));
            Children.Add(new VehicleColorBlack(FacetId));
        }
    }
}
