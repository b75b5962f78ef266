/*
 * A TextTag whose facet pairs the given facet id with SENIOR; unlike the image tags, it also sets
 * a description resource key.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class AgeSenior : TextTag
    {
        public AgeSenior(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchAgeSenior";
            DescriptionResourceKey = "FacetSearchAgeSeniorDesc";
            m_facetTag = new FacetTag(facetId, "SENIOR");
        }
    }
}
