/*
 * Lower-body garment facet "CLOTHES_LOWER_BODY" with pants, shorts and skirt tags.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothing : FacetBase
    {
        public LowerBodyClothing()
        {
            ResourceKey = "FacetSearchLowerBodyClothing";
            FacetId = "CLOTHES_LOWER_BODY";
            Children.Add(new LowerBodyClothingItemPants(FacetId));
            Children.Add(new LowerBodyClothingItemShorts(FacetId));
            Children.Add(new LowerBodyClothingItemSkirt(FacetId));
        }

        /// <summary>
        /// Hidden from display, overriding the default in FacetBase.
        /// </summary>
        public override bool IsVisible 
        { 
            get { return false; }
        }
    }
}
