/*
 * Lower-body beige colour tag, keyed by value "BEIGE" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColorBeige : ImageTag
    {
        public LowerBodyClothingColorBeige(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingColorBeige";
            m_facetTag = new FacetTag(facetId, "BEIGE");
        }
    }
}
