namespace GuiClr.Search
{
	/// <summary>
	/// Specialized control used for representing the orange color of a vehicle as a search parameter.
	/// It will display the color both as an image as well as a text. 
	/// </summary>
	public class VehicleColorOrange : ImageTag
	{
		public VehicleColorOrange( string facetId ) : base( facetId )
		{
			ResourceKey = "FacetSearchVehicleColorOrange";
			// Pairs the tag value ORANGE with the facet id supplied by the parent.
			m_facetTag = new FacetTag( facetId, "ORANGE" );
		}
	}
}
