/*
 * An ImageTag whose facet pairs the given facet id with the value CHILD, labelled by its resource
 * key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class AgeChild : ImageTag
    {
        public AgeChild(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchAgeChild";
            m_facetTag = new FacetTag(facetId, "CHILD");
        }
    }
}
