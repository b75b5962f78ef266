/*
 * Contract for a set of facet tags; Add and AddRange report success as a bool.
 */
using System.Collections.Generic;

namespace GuiClr.Search
{
    public interface IFacetTagDictionary
    {
        bool Add(FacetTag facetTag);
        bool AddRange(IList<FacetTag> facetTags);
        bool Contains(FacetTag facetTag);
        bool IsEmpty();
    }
}
