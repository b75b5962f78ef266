/*
 * Person search type: sets its mode and resource key, then adds two categories as children.
 */
using GuiClr.App.Enums;

namespace GuiClr.Search
{
	public class SearchTypePerson : SearchTypeBase
	{
		public SearchTypePerson()
		{
			SearchMode = AppearanceSearchMode.person;
			ResourceKey = "FacetSearchPersonSearch";

			Children.Add( new PersonalCharacteristics() );
			Children.Add( new Clothing() );
		}
	}
}
