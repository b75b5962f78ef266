/*
 * Lower-body light blue colour tag; its facet tag value is "LIGHT_BLUE".
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColorLightBlue : ImageTag
    {
        public LowerBodyClothingColorLightBlue(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingColorLightBlue";
            m_facetTag = new FacetTag(facetId, "LIGHT_BLUE");
        }
    }
}
