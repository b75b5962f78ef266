/*
 * Image tag for buses, pairing the given facet id with value BUS.
 */
namespace GuiClr.Search
{
  public class VehicleTypeBus : ImageTag
  {
    public VehicleTypeBus(string facetId) : base( facetId )
    {
      ResourceKey = "FacetSearchVehicleTypeBus";
			m_facetTag = new FacetTag( facetId, "BUS" );
    }
  }
}
