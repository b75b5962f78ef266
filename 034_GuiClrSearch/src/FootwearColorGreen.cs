/*
 * An ImageTag whose facet pairs the given facet id with the value GREEN and sets a matching label
 * resource key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class FootwearColorGreen : ImageTag
    {
        public FootwearColorGreen(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchFootwearColorGreen";
            m_facetTag = new FacetTag(facetId, "GREEN");
        }
    }
}
