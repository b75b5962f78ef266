/*
 * Lower-body brown colour tag, keyed by value "BROWN" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColorBrown : ImageTag
    {
        public LowerBodyClothingColorBrown(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingColorBrown";
            m_facetTag = new FacetTag(facetId, "BROWN");
        }
    }
}
