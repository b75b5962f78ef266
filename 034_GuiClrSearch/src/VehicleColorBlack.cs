namespace GuiClr.Search
{
	/// <summary>
	/// Specialized control used for representing the black color of a vehicle as a search parameter.
	/// It will display the color both as an image as well as a text. 
	/// </summary>
	public class VehicleColorBlack : ImageTag
	{
		public VehicleColorBlack( string facetId ) : base( facetId )
		{
			ResourceKey = "FacetSearchVehicleColorBlack";
			// Pairs the tag value BLACK with the facet id supplied by the parent.
			m_facetTag = new FacetTag( facetId, "BLACK" );
		}
	}
}
