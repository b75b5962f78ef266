/*
 * Lower-body pink colour tag, keyed by value "PINK" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyClothingColorPink : ImageTag
    {
        public LowerBodyClothingColorPink(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyClothingColorPink";
            m_facetTag = new FacetTag(facetId, "PINK");
        }
    }
}
