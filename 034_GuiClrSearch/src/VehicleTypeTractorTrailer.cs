namespace GuiClr.Search
{
  /// <summary>
  /// Specialized control used for representing a tractor trailer as a search parameter.
  /// It will display it both as an image as well as a text.
  /// </summary>
  public class VehicleTypeTractorTrailer : ImageTag
  {
    public VehicleTypeTractorTrailer(string facetId) : base( facetId )
    {
      ResourceKey = "FacetSearchVehicleTypeTractorTrailer";
			// Tag value TRACTOR_TRAILER, with an underscore, paired with the facet id from the
			// parent.
			m_facetTag = new FacetTag( facetId, "TRACTOR_TRAILER" );
    }
  }
}
