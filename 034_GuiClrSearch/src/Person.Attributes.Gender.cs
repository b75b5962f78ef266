/*
 * Gender facet "GENDER" with female and male tags, marked for single selection through
 * ISingleSelection.
 */
namespace GuiClr.Search
{
    public class Gender : FacetBase, ISingleSelection
    {
        public Gender()
        {
            ResourceKey = "FacetSearchGender";
            FacetId = "GENDER";
            Children.Add(new GenderFemale(FacetId));
            Children.Add(new GenderMale(FacetId));
        }
    }
}
