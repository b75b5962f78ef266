/*
 * An ImageTag whose facet pairs the given facet id with the value BEIGE and sets a matching label
 * resource key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class FootwearColorBeige : ImageTag
    {
        public FootwearColorBeige(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchFootwearColorBeige";
            m_facetTag = new FacetTag(facetId, "BEIGE");
        }
    }
}
