/*
 * An ImageTag whose facet pairs the given facet id with FEMALE and sets a matching label resource
 * key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class GenderFemale : ImageTag
    {
        public GenderFemale(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchGenderFemale";
            m_facetTag = new FacetTag(facetId, "FEMALE");
        }
    }
}
