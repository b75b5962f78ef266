/*
 * Lower-body navy blue colour tag; note that its facet tag value is "DARK_BLUE".
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColorNavyBlue : ImageTag
    {
        public LowerBodyClothingColorNavyBlue(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingColorNavyBlue";
            m_facetTag = new FacetTag(facetId, "DARK_BLUE");
        }
    }
}
