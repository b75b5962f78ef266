/*
 * Hair colour facet "HAIR_COLOR" with five tags: brown, black, blonde, grey and white, added in
 * that order.
 */
namespace GuiClr.Search
{
    public class HairColor : FacetBase
    {
        public HairColor()
        {
            ResourceKey = "FacetSearchHairColor";
            FacetId = "HAIR_COLOR";
            Children.Add(new HairColorBrown(FacetId));
            Children.Add(new HairColorBlack(FacetId));
            Children.Add(new HairColorBlonde(FacetId));
            Children.Add(new HairColorGrey(FacetId));
            Children.Add(new HairColorWhite(FacetId));
        }
    }
}
