/*
 * Disposable session over results of type T: start a search, cancel it, and test a result against
 * the criteria; errors, result batches and searching changes arrive as events.
 */
using System;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Search
{
    public interface ISearchSession<T> : IDisposable where T : ISearchResult
    {
        event UuidIntHandler Error;
        event SearchResultsUpdatedeHandler<T> ResultsChanged;
        event BoolHandler Searching;

        bool IsSearching { get; }
        uint StartSearch(ISearchParameters searchParamsParameters);
        void CancelSearch();
        bool MatchesSearchCriteria(T result);
    }
}
