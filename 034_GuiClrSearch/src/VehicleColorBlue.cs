namespace GuiClr.Search
{
	/// <summary>
	/// Specialized control used for representing the blue color of a vehicle as a search parameter.
	/// It will display the color both as an image as well as a text. 
	/// </summary>
	public class VehicleColorBlue : ImageTag
	{
		public VehicleColorBlue( string facetId ) : base( facetId )
		{
			ResourceKey = "FacetSearchVehicleColorBlue";
			// Pairs the tag value BLUE with the facet id supplied by the parent.
			m_facetTag = new FacetTag( facetId, "BLUE" );
		}
	}
}
