namespace GuiClr.Search
{
  /// <summary>
  /// Specialized control used for representing a Minivan as a search parameter.
  /// It will display it both as an image as well as a text.
  /// </summary>
  public class VehicleTypeMinivan : ImageTag
  {
    public VehicleTypeMinivan(string facetId) : base( facetId )
    {
      ResourceKey = "FacetSearchVehicleTypeMinivan";
			// Tag value MINIVAN, paired with the facet id passed by the parent.
			m_facetTag = new FacetTag( facetId, "MINIVAN" );
    }
  }
}
