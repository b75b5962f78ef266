namespace GuiClr.Search
{
	/// <summary>
	/// Specialized control used for representing the brown color of a vehicle as a search parameter.
	/// It will display the color both as an image as well as a text. 
	/// </summary>
	public class VehicleColorBrown : ImageTag
	{
		public VehicleColorBrown( string facetId ) : base( facetId )
		{
			ResourceKey = "FacetSearchVehicleColorBrown";
			// Pairs the tag value BROWN with the facet id supplied by the parent.
			m_facetTag = new FacetTag( facetId, "BROWN" );
		}
	}
}
