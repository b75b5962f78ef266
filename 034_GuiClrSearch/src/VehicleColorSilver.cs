namespace GuiClr.Search
{
	/// <summary>
	/// Specialized control used for representing the silver color of a vehicle as a search parameter.
	/// It will display the color both as an image as well as a text. 
	/// </summary>
	public class VehicleColorSilver : ImageTag
	{
		public VehicleColorSilver( string facetId ) : base( facetId )
		{
			ResourceKey = "FacetSearchVehicleColorSilver";
			// Pairs the tag value SILVER with the facet id supplied by the parent.
			m_facetTag = new FacetTag( facetId, "SILVER" );
		}
	}
}
