namespace GuiClr.Search
{
  /// <summary>
  /// Specialized control used for representing a motorcycle as a search parameter.
  /// It will display it both as an image as well as a text.
  /// </summary>
  public class VehicleTypeMotorcycle : ImageTag
  {
    public VehicleTypeMotorcycle(string facetId) : base( facetId )
    {
      ResourceKey = "FacetSearchVehicleTypeMotorcycle";
			// Tag value MOTORCYCLE, paired with the facet id passed by the parent.
			m_facetTag = new FacetTag( facetId, "MOTORCYCLE" );
    }
  }
}
