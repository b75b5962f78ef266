/*
 * An ImageTag whose facet pairs the given facet id with GREY and sets a matching label resource
 * key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class HairColorGrey : ImageTag
    {
        public HairColorGrey(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchHairColorGrey";
            m_facetTag = new FacetTag(facetId, "GREY");
        }
    }
}
