/*
 * An ImageTag whose facet pairs the given facet id with the value YELLOW and sets a matching label
 * resource key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class FootwearColorYellow : ImageTag
    {
        public FootwearColorYellow(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchFootwearColorYellow";
            m_facetTag = new FacetTag(facetId, "YELLOW");
        }
    }
}
