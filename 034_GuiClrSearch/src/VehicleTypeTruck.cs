namespace GuiClr.Search
{
  /// <summary>
  /// Specialized control used for representing a truck as a search parameter.
  /// It will display it both as an image as well as a text.
  /// </summary>
  public class VehicleTypeTruck : ImageTag
  {
    public VehicleTypeTruck(string facetId) : base( facetId )
    {
      ResourceKey = "FacetSearchVehicleTypeTruck";
			// Tag value TRUCK, paired with the facet id passed by the parent.
			m_facetTag = new FacetTag( facetId, "TRUCK" );
    }
  }
}
