namespace GuiClr.Search
{
	/// <summary>
	/// Specialized control used for representing the green color of a vehicle as a search parameter.
	/// It will display the color both as an image as well as a text. 
	/// </summary>
	public class VehicleColorGreen : ImageTag
	{
		public VehicleColorGreen( string facetId ) : base( facetId )
		{
			ResourceKey = "FacetSearchVehicleColorGreen";
			// Pairs the tag value GREEN with the facet id supplied by the parent.
			m_facetTag = new FacetTag( facetId, "GREEN" );
		}
	}
}
