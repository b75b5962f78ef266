/*
 * Vehicle search type: sets its mode and resource key and adds one vehicle category as its only
 * child.
 */
using GuiClr.App.Enums;

namespace GuiClr.Search
{
	public class SearchTypeVehicle : SearchTypeBase
	{
		public SearchTypeVehicle()
		{
			SearchMode = AppearanceSearchMode.vehicle;
			ResourceKey = "FacetSearchVehicleSearch";

			Children.Add( new Vehicle() );
		}
	}
}
