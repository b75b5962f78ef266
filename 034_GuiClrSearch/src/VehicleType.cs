/*
 * Vehicle-type facet with five vehicle kinds as children, each given this facet's id as its parent
 * id; the resource key selects its label.
 */
using System.Windows;
using GuiClr;

namespace GuiClr.Search
{
    public class VehicleType : FacetBase
    {
        public VehicleType()
        {
            ResourceKey = "FacetSearchVehicleType";
            FacetId = "VEHICLE_TYPE";

            Children.Add(new VehicleTypeCar(FacetId));
            Children.Add(new VehicleTypeTruck(FacetId));
            Children.Add(new VehicleTypeBus(FacetId));
            Children.Add(new VehicleTypeMotorcycle(FacetId));
            Children.Add(new VehicleTypeBicycle(FacetId));
        }
    }
}
