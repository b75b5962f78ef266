/*
 * Lower-body red colour tag, keyed by value "RED" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColorRed : ImageTag
    {
        public LowerBodyClothingColorRed(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingColorRed";
            m_facetTag = new FacetTag(facetId, "RED");
        }
    }
}
