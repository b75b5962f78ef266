/*
 * Clothing category with facets for upper and lower body clothing and their colors, attached once
 * all four facets are added.
 */
namespace GuiClr.Search
{
    public class Clothing : CategoryBase
    {
        #region Descendants

        public Clothing()
        {
            ResourceKey = "FacetSearchCategoryClothing";
            Children.Add(new UpperBodyClothing());
            Children.Add(new UpperBodyClothingColor());
            Children.Add(new LowerBodyClothing());
            Children.Add(new LowerBodyClothingColor());
            Attach();
        }

        #endregion
    }
}
