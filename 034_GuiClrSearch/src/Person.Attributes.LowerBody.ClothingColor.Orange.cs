/*
 * Lower-body orange colour tag, keyed by value "ORANGE" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColorOrange : ImageTag
    {
        public LowerBodyClothingColorOrange(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingColorOrange";
            m_facetTag = new FacetTag(facetId, "ORANGE");
        }
    }
}
