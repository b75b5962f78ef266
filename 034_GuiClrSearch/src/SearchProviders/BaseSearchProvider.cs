using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.Configs;
using GuiClr.Directory;
using GuiClr.Search.Thumbnails;
using Uuid = EagleClr.Uuid;

namespace GuiClr.Search.SearchProviders
{
    /// <summary>
    /// A search provider abstraction that performs grouping of results properly
    /// on the incoming thread. This splits code by making it easier to test
    /// GUI components and speeding up the process of getting complety testing
    /// of the controls.
    /// </summary>
    public abstract class BaseSearchProvider<T> : ISearchProvider where T : ISearchResult
    {
        private static Logger ms_logger = new Logger("GuiClr.Search.BaseSearchProvider");

        private readonly ListCollectionView m_results;

        protected ISearchSession<T> m_searchSession;

        private SearchGroupingType m_searchSortType;

        /// <summary>
        /// The deleted thumbnails are never shown again. Any new results will be added
        /// but if a deleted thumbnail is returned it will not be shown
        /// </summary>
        protected readonly HashSet<ISearchResult> m_deletedThumbnails;

        /// <summary>The raw data source, usually from session result, used to update UI results</summary>
        protected readonly List<IBaseResultItem> m_source;

        protected readonly ISearchImageRequestor m_imageRequestor;

        private DateTime m_startTime;

        private DateTime m_endTime;

        private List<Gid> m_deviceGids;

        protected readonly ISearchFacade m_searchFacade;
        
        private readonly IResultItemsFactory m_resultItemFactory;

        protected ISearchBase m_searchBase;

        private const string k_groupByDeviceName = "DeviceId"; // Based on ResultItem.DeviceId

        protected readonly float k_minimumConfidence;

        /// <summary>
        /// Return true when the provider removed the group from base class's collections
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public abstract bool RemoveGroupWithId(object id);

        public abstract bool CanRemoveGroupWithId(object id);

        /// <summary>Used for User Confirmation of performing Undo on Starring a thumbnail removal</summary>
        public abstract bool CanUnstarLastResult();

        /// <summary>Used for the quick zoomed view</summary>
        public abstract Task<IBaseResultItem> LoadReferenceImage(
            DeviceGid sourceDevice,
            DateTime objectTime,
            IRoiGeometry roi);

        /// <summary>Used for User Confirmation of performing an action like Zooming to add a reference image</summary>
        public abstract bool UserConfirmedAction();

        #region Methods for implementing the abstract class and extended classes.

        /// <summary>Get filtered thumbnails. Used to show Reference Thumbnails (small pics) to the user </summary>
        public abstract IEnumerable<IResultItem> ReferenceResults { get; }

        /// <summary>
        /// By default it selects the first result, unless the search is Identity and the first result
        /// doesn't have an image to show in the full frame panel. If so uses the following.
        /// Then display the source search image if possible, else use the first thumbnail
        /// </summary>
        protected abstract void SelectResult_();

        /// <summary>One example is to pull out a Person's face from a list of thumbnails </summary>
        protected abstract void UpdateSourceFromRawResults_(IEnumerable<T> addedResults);

        /// <summary>
        /// Prepares the stage of a search session, use for before a search is going to get
        /// kicked off to perform certain validations for example if there's not enough
        /// parameters to setup a search in which case it's not meant to start
        /// </summary>
        public abstract ISearchParameters GetCurrentSearchParameters();

        /// <summary>Forces an unconditioned search reset used for combing consecutive searches</summary>
        public abstract Task ResetSearch();

        protected abstract bool IsValidSourceResult_(T result);

        protected abstract IBaseResultItem CreateThumbnail_(T result);

        public abstract Task StarredThumbnailsChanged(IEnumerable<IStarringResultItem> addedItems, IEnumerable<IStarringResultItem> removedItems);

        #endregion

        /// <summary>
        /// Passes nulls for every dependency. The facade and image requestor get defaults, but the
        /// session stays null, so IsSearching, CancelSearch and Dispose would throw on this path
        /// until a subclass sets m_searchSession.
        /// </summary>
        protected BaseSearchProvider(TimeRange timeRange, IEnumerable<Gid> targetDevices, ISearchBase searchBase) :
            this(null, null, null, null, timeRange, targetDevices, searchBase)
        {
        }

        /// <summary>
        /// Full constructor. The chained time/device constructor runs first, so the source list,
        /// the view, the deleted set and the distinct device list exist before any dependency is
        /// stored. A null facade or image requestor is replaced by a default one; a null session or
        /// factory is kept as null.
        /// </summary>
        protected BaseSearchProvider(
            ISearchSession<T> searchSession,
            ISearchImageRequestor imageRequestor,
            ISearchFacade facade,
            IResultItemsFactory resultFactory,
            TimeRange timeRange,
            IEnumerable<Gid> targetDevices,
            ISearchBase searchBase) : this(timeRange, targetDevices)
        {
            m_resultItemFactory = resultFactory;
            m_searchSession = searchSession;
            m_searchFacade = facade ?? new SearchFacade(this, searchBase);
            m_imageRequestor = imageRequestor ?? new SearchImageRequestor();
            m_searchBase = searchBase;
        }

        /// <summary>
        /// Sets up the parts shared by every provider. The view is the default view over m_source,
        /// so adding to or removing from the list only shows after Results.Refresh(). Duplicate
        /// device ids are removed here, so [A, A, B] becomes [A, B].
        /// </summary>
        protected BaseSearchProvider(TimeRange timeRange, IEnumerable<Gid> targetDevices)
        {
            m_searchSortType = SearchGroupingType.ThumbnailGroupByPerson;
            m_source = new List<IBaseResultItem>();
            // The default view of a List is a ListCollectionView. RefreshGrouping_ uses this field
            // without a null check, so it relies on that.
            m_results = CollectionViewSource.GetDefaultView(m_source) as ListCollectionView;
            m_deletedThumbnails = new HashSet<ISearchResult>();
            StartTime = timeRange.StartTime;
            EndTime = timeRange.EndTime;
            DeviceGids = targetDevices.Distinct().ToList();
        }

        /// <summary>
        /// Gets the result item factory which provides a way to generate concretized views of
        /// result items for a given provider. Should not be optional as it defines the implementation
        /// of items interacting with the Search UI
        /// </summary>
        /// <value>The result item factory.</value>
        protected IResultItemsFactory ResultItemFactory => m_resultItemFactory;

        public bool IsSearching => m_searchSession.IsSearching;

        public ICollectionView Results => m_results;

        public List<Gid> DeviceGids
        {
            get { return m_deviceGids; }
            set { m_deviceGids = value; }
        }

        public DateTime EndTime
        {
            get { return m_endTime; }
            set { m_endTime = value; }
        }

        public DateTime StartTime
        {
            get { return m_startTime; }
            set { m_startTime = value; }
        }

        public IList<IResultItem> CheckedThumbnails => Results.OfType<IResultItem>().Where(r => r.IsChecked).ToList();

        /// <summary>
        /// Starred items are unchecked instead of deleted, so they drop out of CheckedThumbnails.
        /// Every other checked item is recorded as deleted, removed from m_source and disposed.
        /// </summary>
        public void DeleteCheckedResults()
        {
            // CheckedThumbnails returns a copy made with ToList, so removing from m_source inside
            // the loop does not break the enumeration.
            foreach (var ri in CheckedThumbnails)
            {
                // Starred items are not allowed to be deleted.
                if (ri is IStarringResultItem && ((IStarringResultItem)ri).IsStarred)
                {
                    ri.IsChecked = false;
                    continue;
                }

                // Add to ignored list - so it is not shown ever again.
                m_deletedThumbnails.Add(ri.SearchResult);

                // Remove the item from the results collection
                m_source.Remove(ri);

                ri.Dispose();
            }

            // A single refresh after the loop updates the view for all removals at once.
            Results.Refresh();

            // The check box stops telling the Save button to hide
            // so tell it manually to relook into the change of items
            m_searchBase.NotifyCheckedResultsChanged();
        }

        public void CancelSearch()
        {
            m_imageRequestor.CancelRequestsAsync();
            m_searchSession.CancelSearch();
        }

        public void ChangeGroupingType(SearchGroupingType groupingType)
        {
            if (m_searchSortType != groupingType)
            {
                m_searchSortType = groupingType;
                RefreshGrouping_();
            }
        }

        /// <summary>
        /// Starts a search, performing any necessary validation that should come from an async call. Method then delegates down to the specific
        /// implementation of a search session to perform a search.
        /// </summary>
        public virtual async Task StartSearch()
        {
            // Any running search and any pending image requests are cancelled before new
            // parameters are read, so results from the old query do not mix with the new one.
            CancelSearch();

            var searchParams = GetCurrentSearchParameters();

            // With an empty device list the session is never started and SearchHasStarted is not
            // raised.
            if (searchParams.DeviceGids.Any()) // If not, then there are no devices or cameras selected for the search
            {
                m_searchSession.StartSearch(searchParams);

                if (m_searchBase != null)
                    await m_searchBase.SearchHasStarted();
            }
        }

        protected void OnSearchSessionError_(Uuid id, int error)
        {
            if (m_searchBase != null)
                m_searchBase.ErrorFoundWhenSearching(id, error);
        }

        private void RefreshGrouping_()
        {
            // DeferRefresh makes the clear and the add rebuild the view once, not twice. Only
            // device grouping adds a description; every other type leaves the view ungrouped.
            // Clearing here also removes any grouping a subclass added.
            using (m_results.DeferRefresh())
            {
                m_results.GroupDescriptions.Clear();

                if (m_searchSortType == SearchGroupingType.ThumbnailGroupByDevice)
                {
                    var group = new PropertyGroupDescription { PropertyName = k_groupByDeviceName };
                    m_results.GroupDescriptions.Add(group);
                }
            }
        }

        /// <summary>
        /// async void because it handles an event, so an exception after the await cannot be caught
        /// by the caller. After Dispose, m_searchBase is null and late results are ignored.
        /// </summary>
        protected async void OnSearchSessionResultsChanged_(IEnumerable<T> addedResults, uint queryId, Boolean isComplete)
        {
            if (m_searchBase == null)
                return;

            // The source is updated before the refresh, and the selection comes after the refresh,
            // so the selection sees the current items.
            UpdateSourceFromRawResults_(addedResults);
            Results.Refresh();
            SelectResult_();

            if (!isComplete)
                return;

            await m_searchBase.SearchIsComplete();

            ms_logger.Debug(
                "Thumbnail results finished for Query {0} at time: {1}",
                queryId,
                DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss.fff"));
        }

        /// <summary>
        /// m_searchBase is cleared first, so a results callback that arrives during teardown
        /// returns early. Handlers are unhooked before the session is cancelled and disposed.
        /// </summary>
        public virtual void Dispose()
        {
            m_searchBase = null;

            m_searchSession.ResultsChanged -= OnSearchSessionResultsChanged_;
            m_searchSession.Error -= OnSearchSessionError_;
            m_searchSession.CancelSearch();
            m_searchSession.Dispose();

            m_searchFacade.Dispose();

            foreach (var ri in m_source)
            {
                ri.Dispose();
            }

            m_imageRequestor.Dispose();
        }
    }
}
