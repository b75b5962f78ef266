/*
 * Lower-body clothing colour facet "CLOTHES_LOWER_BODY_COLOR". Of the lower-body colour tag
 * classes, it adds six: brown, light blue, grey, beige, white and black. Red, orange, yellow,
 * green, navy blue, purple and pink are left out.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColor : FacetBase
    {
        public LowerBodyClothingColor() 
        {
            ResourceKey = "FacetSearchLowerBodyClothingColor";
            FacetId = "CLOTHES_LOWER_BODY_COLOR";
            Children.Add(new LowerBodyClothingColorBrown(FacetId));
            Children.Add(new LowerBodyClothingColorLightBlue(FacetId));
            Children.Add(new LowerBodyClothingColorGrey(FacetId));
            Children.Add(new LowerBodyClothingColorBeige(FacetId));
            Children.Add(new LowerBodyClothingColorWhite(FacetId));
            Children.Add(new LowerBodyClothingColorBlack(FacetId));
        }
    }
}
