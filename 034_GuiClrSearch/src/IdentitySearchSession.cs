/*
 * Wraps an identity search facade as a search session and registers itself as the facade's
 * observer. StartSearch and CancelSearch pass through to the facade while updating SearchState,
 * whose setter raises Searching. When the facade notifies through Update, the session marks itself
 * completed. It then raises ResultsChanged, flagged as complete, with all of the facade's current
 * results that have door event info. Paging calls and flags are forwarded to the facade unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;

namespace GuiClr.Search
{
    public delegate void SearchResultsUpdatedeHandler<TSearchResults>(IEnumerable<TSearchResults> addedResults, uint QueryId, bool isComplete = false);

    public class IdentitySearchSession : ISearchSession<ISearchResultDoorEvent>, IDisposable, IObserver
    {
        public event SearchResultsUpdatedeHandler<ISearchResultDoorEvent> ResultsChanged;
        public event BoolHandler Searching;
        public event UuidIntHandler Error;
        public event UInt32Handler QueryComplete;

        private ISearchParameters m_activeSearchParameres;
        private uint m_currentQueryId = 0;
        private readonly IIdentitySearchFacade m_facade;

        public IdentitySearchSession()
            : this(new IdentitySearchFacade())
        {
        }

        public void NextPage()
        {
            m_facade.NextPage();
        }

        public void PreviousPage()
        {
            m_facade.PreviousPage();
        }

        public bool HasNextPage
        {
            get { return m_facade.HasNextPage; }
        }

        public bool HasPreviousPage
        {
            get { return m_facade.HasPreviousPage; }
        }

        public IdentitySearchSession(IIdentitySearchFacade identitySearchFacade)
        {
            m_facade = identitySearchFacade;
            // Attaching here routes the facade's notifications into Update. Dispose detaches
            // before disposing the facade.
            m_facade.Attach(this);
        }

        public void Dispose()
        {
            m_facade.Detach(this);
            m_facade.Dispose();
        }

        public uint StartSearch(ISearchParameters searchParamsParameters)
        {
            SearchState = SearchSessionState.Searching;

            m_activeSearchParameres = searchParamsParameters;

            m_facade.StartSearch(m_activeSearchParameres);

            // Always returns 0. Because m_currentQueryId is never changed from 0, results are
            // reported with the same id that StartSearch hands out.
            return 0;
        }

        public void CancelSearch()
        {
            m_facade.CancelSearch();

            SearchState = SearchSessionState.Stopped;
        }

        public bool MatchesSearchCriteria(ISearchResultDoorEvent result)
        {
            // Results without door event info are dropped before ResultsChanged is raised.
            return result.DoorEventInfo != null;
        }

        private void OnSearchResultsUpdated_(IEnumerable<ISearchResultDoorEvent> addedResults, uint queryId, bool isComplete)
        {
            var results = addedResults.Where(MatchesSearchCriteria);

            PushResults_(results.ToList(), queryId, isComplete);
        }

        private void PushResults_(IEnumerable<ISearchResultDoorEvent> resultsToPush, uint queryId, bool isComplete)
        {
            if (ResultsChanged != null && resultsToPush != null)
            {
                ResultsChanged(resultsToPush, queryId, isComplete);
            }
        }

        private SearchSessionState m_searchState = SearchSessionState.Pending;
        public SearchSessionState SearchState
        {
            get => m_searchState;
            protected set
            {
                m_searchState = value;
                // Every state change raises Searching, passing true only for the Searching state.
                Searching?.Invoke(IsSearching);
            }
        }

        public bool IsSearching => SearchState == SearchSessionState.Searching;

        protected List<IdentitySearchParameters> GenerateNewSearchParameters_(ISearchParameters searchParams)
        {
            var list = new List<IdentitySearchParameters>();

            // The as cast puts null in the list when the parameters are not
            // IdentitySearchParameters.
            list.Add(searchParams as IdentitySearchParameters);

            return list;
        }

        public void Update()
        {
            // The state is set to Completed before results are pushed, so Searching(false) is
            // raised ahead of ResultsChanged.
            SearchState = SearchSessionState.Completed;
            // Push this to have the complete loading spinner not spin forever when ppl cancel or the query returns nothing.
            OnSearchResultsUpdated_(m_facade.Results(), m_currentQueryId, true); 
        }
    }
}
