/*
 * An ImageTag whose facet pairs the given facet id with RED and sets a matching label resource
 * key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class HairColorRed : ImageTag
    {
        public HairColorRed(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchHairColorRed";
            m_facetTag = new FacetTag(facetId, "RED");
        }
    }
}
