/*
 * Footwear colour facet "FOOTWEAR_COLOR" holding thirteen colour tags in the order they are added.
 * Each tag receives this facet's id, so its FacetTag is keyed under it.
 */
namespace GuiClr.Search
{
    public class FootwearColor : FacetBase
    {
        public FootwearColor()
        {
            ResourceKey = "FacetSearchFootwearColor";
            FacetId = "FOOTWEAR_COLOR";
            Children.Add(new FootwearColorRed(FacetId));
            Children.Add(new FootwearColorBrown(FacetId));
            Children.Add(new FootwearColorOrange(FacetId));
            Children.Add(new FootwearColorYellow(FacetId));
            Children.Add(new FootwearColorGreen(FacetId));
            Children.Add(new FootwearColorLightBlue(FacetId));
            Children.Add(new FootwearColorNavyBlue(FacetId));
            Children.Add(new FootwearColorPurple(FacetId));
            Children.Add(new FootwearColorPink(FacetId));
            Children.Add(new FootwearColorBeige(FacetId));
            Children.Add(new FootwearColorGrey(FacetId));
            Children.Add(new FootwearColorWhite(FacetId));
            Children.Add(new FootwearColorBlack(FacetId));
        }

        /// <summary>
        /// Hidden from display regardless of its tags, unlike the default in FacetBase.
        /// </summary>
        public override bool IsVisible 
        { 
            get { return false; }
        }
    }
}
