/*
 * An ImageTag whose facet pairs the given facet id with BLACK and sets a matching label resource
 * key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class HairColorBlack : ImageTag
    {
        public HairColorBlack(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchHairColorBlack";
            m_facetTag = new FacetTag(facetId, "BLACK");
        }
    }
}
