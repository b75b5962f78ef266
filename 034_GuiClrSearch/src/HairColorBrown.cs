/*
 * An ImageTag whose facet pairs the given facet id with BROWN and sets a matching label resource
 * key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class HairColorBrown : ImageTag
    {
        public HairColorBrown(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchHairColorBrown";
            m_facetTag = new FacetTag(facetId, "BROWN");
        }
    }
}
