/*
 * An ImageTag whose facet pairs the given facet id with the value BROWN and sets a matching label
 * resource key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class FootwearColorBrown : ImageTag
    {
        public FootwearColorBrown(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchFootwearColorBrown";
            m_facetTag = new FacetTag(facetId, "BROWN");
        }
    }
}
