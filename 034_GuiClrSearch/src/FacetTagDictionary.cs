/*
 * Holds a set of facet tags without duplicates and answers whether a given tag is present. It
 * serves as the lookup that FacetTagServerCapVisitor uses to mark tags as supported.
 */
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Search
{
    public class FacetTagDictionary : IFacetTagDictionary
    {
        /// <summary>
        /// Duplicate detection depends on FacetTag's Equals and GetHashCode.
        /// </summary>
        private readonly HashSet<FacetTag> m_facetTags = new HashSet<FacetTag>();

        public FacetTagDictionary()
        {
        }

        public bool IsEmpty()
        {
            return m_facetTags.Count == 0;
        }

        public bool Add(FacetTag facetTag)
        {
            return m_facetTags.Add(facetTag);
        }

        public bool AddRange(IList<FacetTag> facetTags)
        {
            var result = true;
            foreach ( var facetTag in facetTags )
            {
               // Add is placed first so that it runs for every tag and is never skipped by
               // short-circuiting. For [A, B, A], both A and B are stored and the result is false.
               result = m_facetTags.Add(facetTag) && result;
            }
            return result;
        }
        
        public bool Contains(FacetTag other)
        {
            // Scans with Equals instead of using a hash lookup, so the cost grows linearly with
            // the number of stored tags.
            return m_facetTags.Any(facetTag => facetTag.Equals(other));
        }
    }
}
