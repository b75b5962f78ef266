/*
 * Contracts for a query session over results of type T: start and stop a search, read its flags,
 * results, count, state and parameters, and follow progress through the results-updated and
 * state-changed events.
 */
using System.Collections.Generic;

namespace GuiClr.Search
{
    public interface IQuerySessionResult<T> where T : ISearchResult
    {
        T SearchResult { get; set; }
    }

    public interface IQuerySession<T> where T : ISearchResult
    {
        void StartSearch();
        bool IsSearching { get; }
        bool IsComplete { get; }
        bool IsInitialized { get; }
        void StopSearch();
        List<IQuerySessionResult<T>> SearchResults { get; }
        int ResultCount { get; }
        SearchSessionState SearchState { get; }
        ISearchParameters SearchParameters { get; set; }

        event SearchResultsUpdatedeHandler<T> OnSearchResultsUpdated;
        event SearchSessionStateChangedHandler OnSearchSessionStateChanged;
    }
}
