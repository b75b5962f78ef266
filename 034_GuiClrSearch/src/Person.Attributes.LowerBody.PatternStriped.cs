/*
 * Lower-body striped pattern tag, keyed by value "STRIPED" under the given facet id.
 */
namespace GuiClr.Search
{
    public class LowerBodyPatternStriped : ImageTag
    {
        public LowerBodyPatternStriped(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyPatternStriped";
            m_facetTag = new FacetTag(facetId, "STRIPED");
        }
    }
}
