namespace GuiClr.Search
{
  /// <summary>
  /// Specialized control used for representing an SUV as a search parameter.
  /// It will display it both as an image as well as a text.
  /// </summary>
  public class VehicleTypeSUV : ImageTag
  {
    public VehicleTypeSUV(string facetId) : base( facetId )
    {
      ResourceKey = "FacetSearchVehicleTypeSUV";
			// Tag value SUV, paired with the facet id from the parent.
			m_facetTag = new FacetTag( facetId, "SUV" );
    }
  }
}
