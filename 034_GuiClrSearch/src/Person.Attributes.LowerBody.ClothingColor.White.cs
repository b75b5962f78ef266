/*
 * Lower-body white colour tag, keyed by value "WHITE" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColorWhite : ImageTag
    {
        public LowerBodyClothingColorWhite(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingColorWhite";
            m_facetTag = new FacetTag(facetId, "WHITE");
        }
    }
}
