namespace GuiClr.Search
{
  /// <summary>
  /// Specialized control used for representing a car as a search parameter.
  /// It will display it both as an image as well as a texts.
  /// </summary>
  public class VehicleTypeCar : ImageTag
  {
    public VehicleTypeCar(string facetId) : base( facetId )
    {
      ResourceKey = "FacetSearchVehicleTypeCar";
			// Tag value CAR, paired with the facet id passed by the parent.
			m_facetTag = new FacetTag( facetId, "CAR" );
    }
  }
}
