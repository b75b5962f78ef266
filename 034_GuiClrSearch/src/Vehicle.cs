/*
 * Vehicle category with type and color facets, attached after both are added.
 */
namespace GuiClr.Search
{
    public class Vehicle : CategoryBase
    {
        #region Descendants

        public Vehicle()
        {
            ResourceKey = "FacetSearchCategoryVehicle";
            Children.Add(new VehicleType());
            Children.Add(new VehicleColor());
            Attach();
        }

        #endregion
    }
}
