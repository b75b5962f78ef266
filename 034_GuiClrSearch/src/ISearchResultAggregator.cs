/*
 * Contract for collecting results of type T from sources, stored as added or reduced into one
 * result by SearchResultAggregationType.
 */
using GuiClr.App;

namespace GuiClr.Search
{
    public interface ISearchResultAggregator<T> where T : SearchResult
    {
        bool IsAvailable { get; set; }
        void AddResult(T addedResult);
        void RemoveSource();
        T AddResultWithAggregation(T addedResult, SearchResultAggregationType aggregationType);
        T GetAggregateResult(SearchResultAggregationType aggregationType);
        bool HasSourceResult { get; }
    }
}
