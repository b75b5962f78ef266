/*
 * A base for a search category that holds facets as children and flattens their selected and
 * supported tags into single sequences. Derived constructors add their facets and then call
 * Attach. Attach registers the category with every grandchild that implements
 * IFacetTagObserverable. UpdateTagSelection raises the tag property notifications and the
 * SelectedTagsChanged event.
 */
using System.Collections.Generic;
using System.Linq;
namespace GuiClr.Search
{
    public abstract class CategoryBase : FacetSearchBase<FacetBase>, IFacetSearch, IFacetRegion, IFacetTagObserver
    {
        // Notify behaviors when the selected tag changes
        public event VoidHandler SelectedTagsChanged;

        public bool IsSelected
        {
            get => m_isSelected;
            set => SetValue_(ref m_isSelected, value, () => IsSelected);
        }

        public string ResourceKey
        {
            get => m_resourceKey;
            protected set => m_resourceKey = value;
        }

        /// <summary>
        /// SelectedTags and SupportedTags build a new list on each read;
        /// SelectedTagsWithDescription is evaluated lazily.
        /// </summary>
        public IEnumerable<TagBase> SelectedTags =>
            Children.SelectMany(facets => facets.SelectedTags).ToList();

        public IEnumerable<KeyValuePair<string, TagBase>> SelectedTagsWithDescription =>
            Children.SelectMany(facet => facet.SelectedTagsWithDescription);

        public IEnumerable<TagBase> SupportedTags =>
            Children.SelectMany(facets => facets.SupportedTags).ToList();

        /// <summary>
        /// Raises the same notifications as UpdateTagSelection, but does not raise
        /// SelectedTagsChanged.
        /// </summary>
        public void UpdateCapabilities()
        {
            RaisePropertyChanged_(() => SelectedTags);
            RaisePropertyChanged_(() => SelectedTagsWithDescription);
        }

        public void UpdateTagSelection()
        {
            RaisePropertyChanged_(() => SelectedTags);
            RaisePropertyChanged_(() => SelectedTagsWithDescription);
            SelectedTagsChanged?.Invoke();
        }

        public void Attach()
        {
            // Only facets already in Children are reached, so Attach must run after all of them
            // have been added.
            foreach (var facet in Children.SelectMany(facet => facet.Children).OfType<IFacetTagObserverable>())
            {
                facet.Attach(this);
            }
        }

        #region Descendants

        protected CategoryBase()
        {
        }

        #endregion

        #region State

        string m_resourceKey;
        bool m_isSelected;

        #endregion
    }
}
