/*
 * An ImageTag labelled by the navy blue resource key; note that the facet value it sends is
 * DARK_BLUE, not a navy value.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class FootwearColorNavyBlue : ImageTag
    {
        public FootwearColorNavyBlue(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchFootwearColorNavyBlue";
            m_facetTag = new FacetTag(facetId, "DARK_BLUE");
        }
    }
}
