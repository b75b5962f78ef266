/*
 * An ImageTag whose facet pairs the given facet id with MALE and sets a matching label resource
 * key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class GenderMale : ImageTag
    {
        public GenderMale(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchGenderMale";
            m_facetTag = new FacetTag(facetId, "MALE");
        }
    }
}
