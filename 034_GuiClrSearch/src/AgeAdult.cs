/*
 * An ImageTag whose facet pairs the given facet id with the value ADULT, labelled by its resource
 * key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class AgeAdult : ImageTag
    {
        public AgeAdult(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchAgeAdult";
            m_facetTag = new FacetTag(facetId, "ADULT");
        }
    }
}
