namespace GuiClr.Search
{
	/// <summary>
	/// Specialized control used for representing the white color of a vehicle as a search parameter.
	/// It will display the color both as an image as well as a text. 
	/// </summary>
	public class VehicleColorWhite : ImageTag
	{
		public VehicleColorWhite( string facetId ) : base( facetId )
		{
			ResourceKey = "FacetSearchVehicleColorWhite";
			// Pairs the tag value WHITE with the facet id supplied by the parent.
			m_facetTag = new FacetTag( facetId, "WHITE" );
		}
	}
}
