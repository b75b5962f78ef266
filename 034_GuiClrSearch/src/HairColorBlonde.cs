/*
 * An ImageTag labelled by the blonde resource key; the facet value it sends is spelled BLOND.
 */
using GuiClr;
using GuiClr.Search;

namespace GuiClr.Search
{
    public class HairColorBlonde : ImageTag
    {
        public HairColorBlonde(string facetId) : base(facetId)
        {
            ResourceKey = "FacetSearchHairColorBlonde";
            m_facetTag = new FacetTag(facetId, "BLOND");
        }
    }
}
