/*
 * Upper-body clothing colour facet "CLOTHES_UPPER_BODY_COLOR" holding twelve colour tags. It
 * covers red through black with light blue but no navy blue, which makes it a wider set than the
 * six tags in the lower-body colour facet. The tags are added in the order shown.
 */
namespace GuiClr.Search
{
    public class UpperBodyClothingColor : FacetBase
    {
        public UpperBodyClothingColor()
        {
            ResourceKey = "FacetSearchUpperBodyClothingColor";
            FacetId = "CLOTHES_UPPER_BODY_COLOR";
            Children.Add(new UpperBodyClothingColorRed(FacetId));
            Children.Add(new UpperBodyClothingColorBrown(FacetId));
            Children.Add(new UpperBodyClothingColorOrange(FacetId));
            Children.Add(new UpperBodyClothingColorYellow(FacetId));
            Children.Add(new UpperBodyClothingColorGreen(FacetId));
            Children.Add(new UpperBodyClothingColorLightBlue(FacetId));
            Children.Add(new UpperBodyClothingColorPurple(FacetId));
            Children.Add(new UpperBodyClothingColorPink(FacetId));
            Children.Add(new UpperBodyClothingColorGrey(FacetId));
            Children.Add(new UpperBodyClothingColorBeige(FacetId));
            Children.Add(new UpperBodyClothingColorWhite(FacetId));
            Children.Add(new UpperBodyClothingColorBlack(FacetId));
        }
    }
}
