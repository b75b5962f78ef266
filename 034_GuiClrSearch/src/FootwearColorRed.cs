/*
 * An ImageTag whose facet pairs the given facet id with RED and sets a matching label resource
 * key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class FootwearColorRed : ImageTag
    {
        public FootwearColorRed(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchFootwearColorRed";
            m_facetTag = new FacetTag(facetId, "RED");
        }
    }
}
