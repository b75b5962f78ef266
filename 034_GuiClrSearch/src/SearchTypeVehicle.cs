using GuiClr.App.Enums;

namespace GuiClr.Search
{
	public class SearchTypeVehicle : SearchTypeBase
	{
		/// <summary>
		/// Vehicle search holds a single vehicle category.
		/// </summary>
		public SearchTypeVehicle()
		{
			SearchMode = AppearanceSearchMode.VEHICLE;
			ResourceKey = "FacetSearchVehicleSearch";

			Children.Add( new Vehicle() );
		}
	}
}
