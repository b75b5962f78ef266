/*
 * Personal characteristics category with gender, hair color, hair length and age facets, attached
 * once all are added.
 */
namespace GuiClr.Search
{
    public class PersonalCharacteristics : CategoryBase
    {
        #region Descendants

        public PersonalCharacteristics()
        {
            ResourceKey = "FacetSearchCategoryPersonalCharacteristics";
            Children.Add(new Gender());
            Children.Add(new HairColor());
            Children.Add(new HairLength());
            Children.Add(new Age());
            Attach();
        }

        #endregion
    }
}
