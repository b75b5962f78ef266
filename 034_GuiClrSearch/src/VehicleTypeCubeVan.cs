namespace GuiClr.Search
{
  /// <summary>
  /// Specialized control used for representing a cube van as a search parameter.
  /// It will display it both as an image as well as a text.
  /// </summary>
  public class VehicleTypeCubeVan : ImageTag
  {
    public VehicleTypeCubeVan(string facetId) : base( facetId )
    {
      ResourceKey = "FacetSearchVehicleTypeCubeVan";
			// Tag value CUBE_VAN, with an underscore, paired with the parent's facet id.
			m_facetTag = new FacetTag( facetId, "CUBE_VAN" );
    }
  }
}
