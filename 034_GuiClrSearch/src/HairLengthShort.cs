/*
 * Search tag binding the given facet to value SHORT, with its resource key.
 */
using EagleCs;

namespace GuiClr.Search
{
    public class HairLengthShort : ImageTag
    {
        public HairLengthShort(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchHairLengthShort";
            m_facetTag = new FacetTag(facetId, "SHORT");
        }
    }
}
