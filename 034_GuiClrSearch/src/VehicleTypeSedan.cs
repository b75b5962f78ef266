namespace GuiClr.Search
{
  /// <summary>
  /// Specialized control used for representing a sedan as a search parameter.
  /// It will display it both as an image as well as a text.
  /// </summary>
  public class VehicleTypeSedan : ImageTag
  {
    public VehicleTypeSedan(string facetId) : base( facetId )
    {
      ResourceKey = "FacetSearchVehicleTypeSedan";
			// Tag value SEDAN, paired with the facet id passed by the parent.
			m_facetTag = new FacetTag( facetId, "SEDAN" );
    }
  }
}
