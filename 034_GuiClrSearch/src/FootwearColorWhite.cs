/*
 * An ImageTag whose facet pairs the given facet id with the value WHITE and sets a matching label
 * resource key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class FootwearColorWhite : ImageTag
    {
        public FootwearColorWhite(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchFootwearColorWhite";
            m_facetTag = new FacetTag(facetId, "WHITE");
        }
    }
}
