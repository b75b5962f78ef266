/*
 * Lower-body purple colour tag, keyed by value "PURPLE" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColorPurple : ImageTag
    {
        public LowerBodyClothingColorPurple(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingColorPurple";
            m_facetTag = new FacetTag(facetId, "PURPLE");
        }
    }
}
