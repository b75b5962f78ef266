namespace GuiClr.Search
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using EagleClr;
    using GuiClr.App;

    /**
    * \class QuerySession
    * \brief Class for holding results and status of a Query
    * \ingroup Common
    */
    public class QuerySession : IQuerySession<ISearchResultAppearance>, IDisposable
    {
#region Constructors

        public QuerySession(AppearanceSearchParameters searchParams, uint searchId = 0)
        {
            this.SearchParameters = searchParams;
            m_searchClient = new AppearanceSearchClient();
            QueryId = searchId;
        }

#endregion

#region Event Handler

        /// <summary>
        /// Update the UI that search results have been found
        /// </summary>
        public event SearchResultsUpdatedeHandler<ISearchResultAppearance> OnSearchResultsUpdated;

        /// <summary>
        /// Alert the UI that the search session status has changed
        /// </summary>
        public event SearchSessionStateChangedHandler OnSearchSessionStateChanged;

#endregion

#region Methods

        #region IQuerySession Implementation

        /**
        * \fn StartSearch
        * \brief This is the main method for starting the query
        *
        * Even if there is a newer query, this function will not run unless the current query is completed.
        */
        public async void StartSearch()
        {
            // Only Pending and Searching count as busy, so a Stopped, Aborted or Completed session
            // can be started again and reuses this object.
            if (IsSearching)
            {
                return;
            }

            // Pending is raised before the results are cleared so listeners see the state change
            // first; it is then replaced by Searching, or by Aborted when there are no parameters.
            SearchState = SearchSessionState.Pending;

            // Reset result list and count
            m_searchResultCount = 0;
            // m_searchResults is cleared here but nothing in this class adds to it, so
            // SearchResults stays empty; results reach callers only through
            // OnSearchResultsUpdated.
            m_searchResults.Clear();

            if (SearchParameters != null)
            {
                // Search Parameters have been populated, perform search based on type
                SearchState = SearchSessionState.Searching;

                // A fresh source per run lets StopSearch cancel only the current search; the
                // continuation disposes it once the task settles.
                m_cancellationTokenSource = new CancellationTokenSource();
                var cancellationTokenSource = m_cancellationTokenSource;
                // The continuation is scheduled on the captured synchronization context, so state
                // changes and result events fire on the calling (UI) thread.
                await StartAppearanceSearchAsync_(SearchParameters as AppearanceSearchParameters, cancellationTokenSource.Token).ContinueWith((searchResults) =>
                {
                    // A newer run owns the session state; this run only releases its own source.
                    if (cancellationTokenSource != m_cancellationTokenSource)
                    {
                        cancellationTokenSource.Dispose();
                        return;
                    }

                    switch (searchResults.Status)
                    {
                        // Canceled is reached when the client honours the token; StopSearch has
                        // usually already set Stopped, so this sets it again and listeners are
                        // told twice.
                        case System.Threading.Tasks.TaskStatus.Canceled:
                            sr_logger.Error("Query {0} cancelled", QueryId);
                            SearchState = SearchSessionState.Stopped;

                            break;

                        case System.Threading.Tasks.TaskStatus.Faulted:
                            foreach (var ex in searchResults.Exception.Flatten().InnerExceptions)
                            {
                                sr_logger.Error("Query {0} Abort with Error '{1}'", QueryId, ex.Message);
                            }

                            SearchState = SearchSessionState.Aborted;

                            break;

                        case System.Threading.Tasks.TaskStatus.RanToCompletion:
                            // All results arrive in one batch flagged as complete, so ResultCount
                            // equals the size of that single list.
                            AddSearchResults_(searchResults.Result, searchResults.Result.Count, true);
                            SearchState = SearchSessionState.Completed;
                            sr_logger.Debug("Query {0} completed with {1} results at time: {2}", QueryId, ResultCount, DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss.fff"));

                            break;
                    }

                    // Disposed in every outcome, and the field is cleared so no disposed source
                    // is cancelled later.
                    m_cancellationTokenSource = null;
                    cancellationTokenSource.Dispose();
                },
                System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            }
            else
            {
                // SearchParameters is null on this path, so the logged type is always null.
                sr_logger.Warning("Search attempted with unknown search parameter type '{0}'.", SearchParameters?.GetType());
                OnAbortSearch_();
            }
        }

        private void AddSearchResults_(IList<ISearchResultAppearance> resultsToAdd, int numResults, bool isComplete = false)
        {
            // The count comes from the caller rather than from resultsToAdd, so the two must
            // agree.
            m_searchResultCount += numResults;

            if (OnSearchResultsUpdated != null)
            {
                OnSearchResultsUpdated(resultsToAdd.AsEnumerable<ISearchResultAppearance>(), QueryId, isComplete);
            }
        }

        /**
        * \fn IsSearching
        * \brief Get if the query is ongoing
        *
        * \return true if the query has been initiated except when the query has been stopped or aborted but the
        * search query has not been completed fully
        */
        public bool IsSearching
        {
            get
            {
                // Stopped and Aborted are not busy even if the client task has not yet finished.
                return SearchState == SearchSessionState.Searching || SearchState == SearchSessionState.Pending;
            }
        }

        /**
        * \fn QueryId
        * \brief Get the identifier of this query
        *
        */
        public uint QueryId { get; private set; }

        /**
        * \fn IsComplete
        * \brief Get if the current query has been Search and has been completed fully
        *
        * \return true if the Search has been completed fully, else false
        */
        public bool IsComplete
        {
            get
            {
                return SearchState == SearchSessionState.Completed;
            }
        }

        /// <summary>
        /// Initialized state means the query session has been instantiated but not yet enabled to start yet.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return SearchState == SearchSessionState.Initialized;
            }
        }

        /**
        * \fn StopSearch
        * \brief Stop the currently ongoing search
        *
        * Cancels the running search and marks the search state as Stopped.
        */
        public void StopSearch()
        {
            OnStopSearch_();
        }

        protected virtual void OnStopSearch_()
        {
            // Only a Searching session can be stopped; a Pending, Completed or Aborted session is
            // left as it is.
            if (SearchState == SearchSessionState.Searching)
            {
                if (m_cancellationTokenSource != null)
                {
                    m_cancellationTokenSource.Cancel();
                }

                SearchState = SearchSessionState.Stopped;
            }
        }

        protected virtual void OnAbortSearch_()
        {
            // Unlike OnStopSearch_, this marks the session Aborted whatever its current state.
            if (m_cancellationTokenSource != null)
            {
                m_cancellationTokenSource.Cancel();
            }

            SearchState = SearchSessionState.Aborted;
        }

        /**
        * \fn SearchResults
        * \brief Get Search result collection for this session
        *
        * \return All the SearchResults as a List
        */
        public List<IQuerySessionResult<ISearchResultAppearance>> SearchResults
        {
            get
            {
                // Returns a new list on each call, so changing it does not affect the session.
                return m_searchResults.Cast<IQuerySessionResult<ISearchResultAppearance>>().ToList();
            }
        }

        #region Search Methodology

        private async Task<IList<ISearchResultAppearance>> StartAppearanceSearchAsync_(AppearanceSearchParameters searchParameters, System.Threading.CancellationToken cancellationToken)
        {
            // Entries that are not DeviceGid are silently dropped before the emptiness check.
            var deviceGids = searchParameters.DeviceGids.OfType<DeviceGid>().ToList();

            // With no cameras the search completes at once with zero results instead of calling
            // the client.
            if (!deviceGids.Any())
            {
                return new List<ISearchResultAppearance>();
            }

            // Branch order matters: a single source with appearance info uses the
            // single-appearance overload that also sends the image and reason; several sources use
            // the multi-source overload; tag search runs only when there are no sources at all.
            if (searchParameters.AppearanceInfo != null && searchParameters.SearchSources.Count == 1)
            {
                return await m_searchClient.SearchAsync(
                    searchParameters.AppearanceInfo,
                    deviceGids,
                    new EagleCs.TimeRange(searchParameters.StartTime,
                    searchParameters.EndTime),
                    searchParameters.MinimumConfidence,
                    searchParameters.NumResultsCap,
                    searchParameters.SearchType,
                    searchParameters.IntervalTime,
                    searchParameters.ReasonForSearch,
                    searchParameters.Image,
                    cancellationToken);
            }
            else if (searchParameters.SearchSources.Any())
            {
                return await m_searchClient.SearchAsync(
                    searchParameters.SearchSources,
                    searchParameters.AppearanceInfo,
                    deviceGids,
                    new EagleCs.TimeRange(searchParameters.StartTime,
                    searchParameters.EndTime),
                    searchParameters.MinimumConfidence,
                    searchParameters.NumResultsCap,
                    searchParameters.SearchType,
                    searchParameters.IntervalTime,
                    cancellationToken);
            }
            else if (searchParameters.FacetTags.Any())
            {
                return await m_searchClient.SearchFacetsAsync(
                    deviceGids,
                    new EagleCs.TimeRange(searchParameters.StartTime,
                    searchParameters.EndTime),
                    searchParameters.FacetTags,
                    searchParameters.NumResultsCap,
                    searchParameters.SearchType,
                    searchParameters.IntervalTime,
                    cancellationToken);
            }
            else
            {
                // Writes the defaults back into the caller's parameters, so a later run of the
                // same session sees non-empty FacetTags and takes the previous branch.
                searchParameters.FacetTags = GetDefaultSelectionOnEmptyFacetTagList(searchParameters.SelectedSearchType);

                return await m_searchClient.SearchFacetsAsync(
                    deviceGids,
                    new EagleCs.TimeRange(searchParameters.StartTime,
                    searchParameters.EndTime),
                    searchParameters.FacetTags,
                    searchParameters.NumResultsCap,
                    searchParameters.SearchType,
                    searchParameters.IntervalTime,
                    cancellationToken);
            }
        }

        private List<FacetTag> GetDefaultSelectionOnEmptyFacetTagList(SearchTypeBase selectedSearchType)
        {
            var defaultSelection = new List<FacetTag>();

            // An unsupported type, or a mode other than Person or Vehicle, yields an empty list,
            // which is still passed to SearchFacetsAsync.
            if (selectedSearchType.IsSupported)
            {
                switch (selectedSearchType.SearchMode)
                {
                    case GuiClr.App.Enums.AppearanceSearchMode.person:
                        // for person select all gender tags
                        defaultSelection.AddRange(selectedSearchType.SupportedTags.Where(tag => tag.FacetTag.Facet == "GENDER").Select(tag => tag.FacetTag));
                        break;
                    case GuiClr.App.Enums.AppearanceSearchMode.vehicle:
                        // for vehicle select all vehicle types
                        defaultSelection.AddRange(selectedSearchType.SupportedTags.Where(tag => tag.FacetTag.Facet == "VEHICLE_TYPE").Select(tag => tag.FacetTag));
                        break;
                    default:
                        sr_logger.Warning("Search mode is unidentified, cannot generate default facets");
                        break;
                }
            }

            if (defaultSelection.Count == 0)
            {
                sr_logger.Debug("No supported facets for selected type");
            }

            return defaultSelection;
        }

        #endregion Search Methodology

        #endregion IQuerySession Implementation

#endregion

#region Properties

        public int ResultCount
        {
            get
            {
                return m_searchResultCount;
            }
        }

        public SearchSessionState SearchState
        {
            get
            {
                return m_searchState;
            }
            protected set
            {
                m_searchState = value;

                if (OnSearchSessionStateChanged != null)
                {
                    // Raised on every assignment, even when the state does not change.
                    OnSearchSessionStateChanged(m_searchState);
                }
            }
        }

        public ISearchParameters SearchParameters { get; set; }

        #endregion

#region Private Member Variables

        private readonly IAppearanceSearchClient m_searchClient;
        private static EagleClr.Logger sr_logger = new EagleClr.Logger("GuiClr.Search.QuerySession");

#endregion

#region Private Data Members

        /*
        * Results
        * Only common denominator come in this object that is relevant to all types
        */
        private readonly List<AppearanceQuerySessionResult> m_searchResults = new List<AppearanceQuerySessionResult>();
        private int m_searchResultCount;

        private SearchSessionState m_searchState;
        private CancellationTokenSource m_cancellationTokenSource;

        #endregion

#region Interface Implementations

        #region IDisposable Implementation

        public void Dispose()
        {
            m_searchClient.Dispose();
        }

        #endregion

#endregion
    }
}
