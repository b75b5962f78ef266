/*
 * Image tag for boats, pairing the given facet id with value BOAT.
 */
namespace GuiClr.Search
{
  public class VehicleTypeBoat : ImageTag
  {
    public VehicleTypeBoat( string facetId ) : base( facetId )
    {
      ResourceKey = "FacetSearchVehicleTypeBoat";
			m_facetTag = new FacetTag( facetId, "BOAT" );
    }
  }
}
