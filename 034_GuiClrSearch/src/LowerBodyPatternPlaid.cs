/*
 * Search tag binding the given facet to value PLAID, with its own resource key.
 */
using EagleCs;

namespace GuiClr.Search
{
    public class LowerBodyPatternPlaid : ImageTag
    {
        public LowerBodyPatternPlaid(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchLowerBodyPatternPlaid";
            m_facetTag = new FacetTag(facetId, "PLAID");
        }
    }
}
