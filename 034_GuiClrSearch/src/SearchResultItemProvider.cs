using System.Collections.Generic;

using GuiClr.Collections;

namespace GuiClr.Search
{
    /// <summary>
    /// Feeds a search panel's result list a page at a time from the search view control: Count
    /// follows its result count, and ItemsChanged tells the list to fetch again.
    /// </summary>
    public class SearchResultItemProvider : ProxyBase, IItemsProvider<ISearchResult>
    {
        private readonly ISearchVC m_searchVC;
        private int m_count;

        public SearchResultItemProvider(ISearchVC searchVC)
        {
            m_searchVC = searchVC;
            m_searchVC.ResultsChanged += OnResultsChanged_;
        }

        public event VoidHandler ItemsChanged;

        public int Count
        {
            get { return m_count; }
            set { SetValue_(ref m_count, value, () => Count); }
        }

        public IList<ISearchResult> FetchRange(int startIndex, int pageCount)
        {
            return m_searchVC.GetResults(startIndex, pageCount);
        }

        private void OnResultsChanged_()
        {
            Count = m_searchVC.ResultCount;
            ItemsChanged?.Invoke();
        }
    }
}
