/*
 * Lower-body green colour tag, keyed by value "GREEN" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColorGreen : ImageTag
    {
        public LowerBodyClothingColorGreen(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingColorGreen";
            m_facetTag = new FacetTag(facetId, "GREEN");
        }
    }
}
