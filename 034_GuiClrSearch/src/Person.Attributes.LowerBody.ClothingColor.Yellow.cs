/*
 * Lower-body yellow colour tag, keyed by value "YELLOW" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColorYellow : ImageTag
    {
        public LowerBodyClothingColorYellow(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingColorYellow";
            m_facetTag = new FacetTag(facetId, "YELLOW");
        }
    }
}
