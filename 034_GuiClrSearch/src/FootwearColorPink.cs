/*
 * An ImageTag whose facet pairs the given facet id with PINK and sets a matching label resource
 * key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class FootwearColorPink : ImageTag
    {
        public FootwearColorPink(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchFootwearColorPink";
            m_facetTag = new FacetTag(facetId, "PINK");
        }
    }
}
