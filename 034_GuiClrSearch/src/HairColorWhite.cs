/*
 * An ImageTag whose facet pairs the given facet id with WHITE and sets a matching label resource
 * key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class HairColorWhite : ImageTag
    {
        public HairColorWhite(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchHairColorWhite";
            m_facetTag = new FacetTag(facetId, "WHITE");
        }
    }
}
