namespace GuiClr.Search
{
  /// <summary>
  /// Specialized control used for representing an Pick-Up Truck as a search parameter.
  /// It will display it both as an image as well as a text.
  /// </summary>
  public class VehicleTypePickupTruck : ImageTag
  {
    public VehicleTypePickupTruck(string facetId) : base( facetId )
    {
      ResourceKey = "FacetSearchVehicleTypePickupTruck";
			// Tag value PICKUP_TRUCK, with an underscore, paired with the facet id from the
			// parent.
			m_facetTag = new FacetTag( facetId, "PICKUP_TRUCK" );
    }
  }
}
