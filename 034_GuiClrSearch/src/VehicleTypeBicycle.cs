/*
 * Image tag for bicycles, pairing the given facet id with the value BICYCLE.
 */
namespace GuiClr.Search
{
  public class VehicleTypeBicycle : ImageTag
  {
    public VehicleTypeBicycle( string facetId ) : base( facetId )
    {
      ResourceKey = "FacetSearchVehicleTypeBicycle";
			m_facetTag = new FacetTag( facetId, "BICYCLE" );
    }
  }
}
