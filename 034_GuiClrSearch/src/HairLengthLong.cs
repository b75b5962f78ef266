/*
 * An ImageTag whose facet pairs the given facet id with LONG and sets a matching label resource
 * key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class HairLengthLong : ImageTag
    {
        public HairLengthLong(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchHairLengthLong";
            m_facetTag = new FacetTag(facetId, "LONG");
        }
    }
}
