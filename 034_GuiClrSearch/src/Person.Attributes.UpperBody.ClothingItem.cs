/*
 * Upper-body garment facet "CLOTHES_UPPER_BODY" with five tags: short-sleeved, long-sleeved,
 * sleeveless, coat and hoodie.
 */
namespace GuiClr.Search
{
    public class UpperBodyClothing : FacetBase
    {
        public UpperBodyClothing() 
        {
            ResourceKey = "FacetSearchUpperBodyClothing";
            FacetId = "CLOTHES_UPPER_BODY";
            Children.Add(new UpperBodyClothingItemShortSleeved(FacetId));
            Children.Add(new UpperBodyClothingItemLongSleeved(FacetId));
            Children.Add(new UpperBodyClothingItemSleeveless(FacetId));
            Children.Add(new UpperBodyClothingItemCoat(FacetId));
            Children.Add(new UpperBodyClothingItemHoodie(FacetId));
        }

        /// <summary>
        /// Always hidden from display, overriding FacetBase's default of visible.
        /// </summary>
        public override bool IsVisible 
        { 
            get { return false; }
        }
    }
}
