/*
 * Lower-body skirt tag; note that its facet tag value is "SHORT_SKIRT".
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingItemSkirt : ImageTag
    {
        public LowerBodyClothingItemSkirt(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingItemSkirt";
            m_facetTag = new FacetTag(facetId, "SHORT_SKIRT");
        }
    }
}
