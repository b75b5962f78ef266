/*
 * An ImageTag whose facet pairs the given facet id with the value BLACK and sets a matching label
 * resource key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class FootwearColorBlack : ImageTag
    {
        public FootwearColorBlack(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchFootwearColorBlack";
            m_facetTag = new FacetTag(facetId, "BLACK");
        }
    }
}
