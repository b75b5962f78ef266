/*
 * Contract for facet search options: selected tags, appearance info, image bytes, a reason, and
 * search types with one selected. AttachSearchProvider links the options to an
 * IAppearanceSearchProvider, whose FacetSearchOptions property refers back to this type.
 */
using System;
using System.Collections.Generic;

namespace GuiClr.Search
{
    public interface IFacetSearchOptions : IDisposable
    {
        IEnumerable<TagBase> FacetTags { get; }
	    IAppearanceInfo AppearanceInfo { get; }
	    byte[] Image { get; }
	    string ReasonForSearch { get; }
        bool HasTagsSelected { get; }
        SearchTypeBase SelectedSearchType { get; set; }
        IList<SearchTypeBase> SearchTypes { get; }

        void AttachSearchProvider(SearchProviders.IAppearanceSearchProvider searchProvider);
        void ResetSearch();
    }
}
