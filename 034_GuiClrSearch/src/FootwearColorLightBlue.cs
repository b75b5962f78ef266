/*
 * An ImageTag whose facet pairs the given facet id with the value LIGHT_BLUE and sets a matching
 * label resource key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class FootwearColorLightBlue : ImageTag
    {
        public FootwearColorLightBlue(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchFootwearColorLightBlue";
            m_facetTag = new FacetTag(facetId, "LIGHT_BLUE");
        }
    }
}
