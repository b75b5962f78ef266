/*
 * An ImageTag whose facet pairs the given facet id with the value ORANGE and sets a matching label
 * resource key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class FootwearColorOrange : ImageTag
    {
        public FootwearColorOrange(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchFootwearColorOrange";
            m_facetTag = new FacetTag(facetId, "ORANGE");
        }
    }
}
