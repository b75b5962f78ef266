/*
 * Sets each visited tag's IsSupported flag according to whether the supplied dictionary contains
 * that tag's facet tag.
 */
namespace GuiClr.Search
{
    public class FacetTagServerCapVisitor : IFacetTagVisitor
    {
        private readonly IFacetTagDictionary m_supportedFacetTags;

        public FacetTagServerCapVisitor(IFacetTagDictionary supportedFacetTags)
        {
            m_supportedFacetTags = supportedFacetTags;
        }

        public void Visit(TagBase host)
        {
            host.IsSupported = m_supportedFacetTags.Contains(host.FacetTag);
        }
    }
}
