/*
 * Lower-body shorts tag, keyed by value "SHORTS" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingItemShorts : ImageTag
    {
        public LowerBodyClothingItemShorts(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingItemShorts";
            m_facetTag = new FacetTag(facetId, "SHORTS");
        }
    }
}
