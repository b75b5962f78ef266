namespace GuiClr.Search
{
	/// <summary>
	/// Specialized control used for representing the yellow color of a vehicle as a search parameter.
	/// It will display the color both as an image as well as a text. 
	/// </summary>
	public class VehicleColorYellow : ImageTag
	{
		public VehicleColorYellow( string facetId ) : base( facetId )
		{
			ResourceKey = "FacetSearchVehicleColorYellow";
			// Pairs the tag value YELLOW with the facet id supplied by the parent.
			m_facetTag = new FacetTag( facetId, "YELLOW" );
		}
	}
}
