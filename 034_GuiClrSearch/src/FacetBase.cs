/*
 * Base for one search facet, a named group of selectable tags held in Children. Derived facets set
 * FacetId and ResourceKey in their constructors and add their tags. The members here filter those
 * children by selection or support state and build localized labels for the selected ones.
 */
using System.Collections.Generic;
using System.Linq;
using EagleClr;

namespace GuiClr.Search
{
    public abstract class FacetBase : FacetSearchBase<TagBase>, IFacetSearch
    {
        private string m_facetId;
        private string m_resourceKey;

        protected FacetBase() : base()
        {
        }

        public string FacetId
        {
            get { return m_facetId; }
            protected set { m_facetId = value; }
        }

        public string ResourceKey
        {
            get { return m_resourceKey; }
            protected set { m_resourceKey = value; }
        }

        public IEnumerable<TagBase> SelectedTags
        {
            // ToList takes a snapshot, so selection changes made later do not show in a list
            // already returned.
            get { return Children.Where(tag => tag.IsSelected).ToList(); }
        }

        /// <summary>
        /// Defaults to shown. Several derived facets override this to return false.
        /// </summary>
        public virtual bool IsVisible 
        { 
            get { return true; }
        }

        public IEnumerable<KeyValuePair<string, TagBase>> SelectedTagsWithDescription
        {
            get
            {
                // The facet label is localized from ResourceKey. The separator resource is then
                // combined with that label and each tag's localized name through the % operator of
                // the type that GetString returns.
                var facet = Localization.GetString( ResourceKey ).ToString();
                var description = Localization.GetString("FacetTagDescriptionSeparator");
                facet = string.IsNullOrEmpty(facet) 
                    ? ""
                    : facet;
                // Unlike the other filters, this is not materialized, so selection is re-evaluated
                // each time the result is enumerated.
                return Children.Where(tag => tag.IsSelected)
                               .Select(tag => new KeyValuePair<string, TagBase>((string)(description % facet % (string)Localization.GetString(tag.ResourceKey)), tag));
            }
        }

        public IEnumerable<TagBase> SupportedTags
        {
            // IsSupported is set on each tag by FacetTagServerCapVisitor, so this list is
            // meaningful only after that visitor has run over the children.
            get { return Children.Where(tag => tag.IsSupported).ToList(); }
        }
    }
}
