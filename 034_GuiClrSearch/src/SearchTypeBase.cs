/*
 * Base for search types that hold categories as children and carry a selection flag, a search mode
 * and a resource key. Its tag queries flatten the tags of every child category into one sequence.
 */
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.App.Enums;

namespace GuiClr.Search
{
	public abstract class SearchTypeBase : FacetSearchBase<CategoryBase>, IFacetSearch
	{
		private bool m_bIsSelected;
		private string m_resourceKey;
		private AppearanceSearchMode m_searchMode;

		protected SearchTypeBase()
		{
		}

		public bool IsSelected
		{
			get => m_bIsSelected;
			set => SetValue_( ref m_bIsSelected, value, () => IsSelected );
		}

		public string ResourceKey
		{
			get => m_resourceKey;
			protected set => m_resourceKey = value;
		}

		public AppearanceSearchMode SearchMode
		{
			get => m_searchMode;
			set => SetValue_( ref m_searchMode, value, () => SearchMode );
		}

		/// <summary>
		/// ToList fixes the result when the property is read, and each read walks the categories
		/// again; SelectedTagsWithDescription below is not materialized and is evaluated again each
		/// time it is enumerated.
		/// </summary>
		public IEnumerable<TagBase> SelectedTags => Children
			.SelectMany( categories => categories.SelectedTags )
			.ToList();

		public IEnumerable<KeyValuePair<string, TagBase>> SelectedTagsWithDescription => Children
			.SelectMany( category => category.SelectedTagsWithDescription );

		public IEnumerable<TagBase> SupportedTags => Children
			.SelectMany( categories => categories.SupportedTags )
			.ToList();
	}
}
