/*
 * Lower-body black colour tag, keyed by value "BLACK" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColorBlack : ImageTag
    {
        public LowerBodyClothingColorBlack(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingColorBlack";
            m_facetTag = new FacetTag(facetId, "BLACK");
        }
    }
}
