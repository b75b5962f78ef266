/*
 * An ImageTag whose facet pairs the given facet id with the value PURPLE and sets a matching label
 * resource key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class FootwearColorPurple : ImageTag
    {
        public FootwearColorPurple(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchFootwearColorPurple";
            m_facetTag = new FacetTag(facetId, "PURPLE");
        }
    }
}
