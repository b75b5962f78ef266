/*
 * An ImageTag whose facet pairs the given facet id with BALD and sets a matching label resource
 * key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class HairLengthBald : ImageTag
    {
        public HairLengthBald(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchHairLengthBald";
            m_facetTag = new FacetTag(facetId, "BALD");
        }
    }
}
