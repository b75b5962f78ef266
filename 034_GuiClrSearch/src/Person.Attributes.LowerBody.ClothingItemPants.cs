/*
 * Lower-body pants tag, keyed by value "PANTS" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingItemPants : ImageTag
    {
        public LowerBodyClothingItemPants(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingItemPants";
            m_facetTag = new FacetTag(facetId, "PANTS");
        }
    }
}
