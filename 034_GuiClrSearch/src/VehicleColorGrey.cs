namespace GuiClr.Search
{
	/// <summary>
	/// Specialized control used for representing the grey color of a vehicle as a search parameter.
	/// It will display the color both as an image as well as a text. 
	/// </summary>
	public class VehicleColorGrey : ImageTag
	{
		public VehicleColorGrey( string facetId ) : base( facetId )
		{
			ResourceKey = "FacetSearchVehicleColorGrey";
			// Pairs the tag value GREY with the facet id supplied by the parent.
			m_facetTag = new FacetTag( facetId, "GREY" );
		}
	}
}
