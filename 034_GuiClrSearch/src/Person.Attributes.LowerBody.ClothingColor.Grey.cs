/*
 * Lower-body grey colour tag, keyed by value "GREY" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColorGrey : ImageTag
    {
        public LowerBodyClothingColorGrey(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingColorGrey";
            m_facetTag = new FacetTag(facetId, "GREY");
        }
    }
}
