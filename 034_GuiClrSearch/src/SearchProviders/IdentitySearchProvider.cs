/*
 * Turns door-event search results for one access-control identity into thumbnails and shows them
 * in a view that is grouped by door event, sorted, and filtered. The session's ResultsChanged
 * event goes through the base handler, which calls UpdateSourceFromRawResults_ to replace the
 * whole source list with the current page, then refreshes the view and calls SelectResult_. Paging
 * is passed to the IdentitySearchSession. Starring a thumbnail opens an instant appearance search
 * in a new panel. The door-event and analytic-only filters live in FilterResults_, and the view
 * re-filters when either setting changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.Configs;
using GuiClr.Search.Thumbnails;
using System.Threading.Tasks;
using System.ComponentModel;
using GuiClr.Bookmarks;


using Enums = GuiClr.App.Enums;

namespace GuiClr.Search.SearchProviders
{
    /// <summary>Transforms the data into the expected types for Identity Search results view</summary>
    public class IdentitySearchProvider : BaseSearchProvider<ISearchResultDoorEvent>, IIdentitySearchProvider
    {
        private bool m_showOnlyAnalyticResults;
        private readonly AccessControlGid m_identityId;
        private GuiManager m_guiManager;

        /// <summary>
        /// Convenience constructor that supplies a new session, image requestor and identity result
        /// factory. It passes a null facade, so the base creates a SearchFacade, and a null
        /// GuiManager, so the singleton is used.
        /// </summary>
        public IdentitySearchProvider(
            AccessControlGid identityId,
            TimeRange timeRange,
            IEnumerable<Gid> targetDevices,
            ISearchBase searchBase) : 
            this(
            identityId,
            new IdentitySearchSession(), 
            new SearchImageRequestor(), 
            null,
            new IdentityResultItemFactory(), 
            timeRange, 
            targetDevices, 
            searchBase, 
            null)
        {

        }

        private DoorEventFilter m_doorEventFilter = DoorEventFilter.All;

        private string k_groupingProperty = "DoorEventInfo";
        private string k_sortingGroupProperty = "DoorEventInfo.DateTime";
        private string k_sortingResultProperty = "TypePriorityOrder";
        /// <summary>
        /// Read from configuration through the GuiManager singleton when the object is built, even
        /// if a different GuiManager is passed in. A value of 0 is replaced by 100 in the
        /// constructor.
        /// </summary>
        protected readonly uint k_numberOfResultsCap = (uint)GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.IdentitySearchResultsCap);

        /// <summary>Transforms the data into the expected types for Identity Search results view</summary>
        public IdentitySearchProvider(
            AccessControlGid identityId,
            ISearchSession<ISearchResultDoorEvent> searchSession,
            ISearchImageRequestor imageRequestor,
            ISearchFacade facade,
            IResultItemsFactory resultFactory,
            TimeRange timeRange,
            IEnumerable<Gid> targetDevices,
            ISearchBase searchBase,
            GuiManager guiManager = null) : base(
                searchSession,
                imageRequestor,
                facade,
                resultFactory,
                timeRange,
                targetDevices,
                searchBase)
        {
            if (guiManager == null)
            {
                guiManager = GuiManager.Instance;
            }
            m_guiManager = guiManager;

            // Example: a configured cap of 0 becomes 100, and a cap of 250 stays 250. This value
            // is sent as NumResultsCap in GetCurrentSearchParameters.
            if (k_numberOfResultsCap == 0)
                k_numberOfResultsCap = 100;

            m_identityId = identityId;

            // These handlers are removed again in the base Dispose, so they must stay subscribed
            // to this same session.
            m_searchSession.ResultsChanged += OnSearchSessionResultsChanged_;
            m_searchSession.Error += OnSearchSessionError_;

            var grouping = new PropertyGroupDescription { PropertyName = k_groupingProperty };
            Results.GroupDescriptions.Add(grouping);
            // Events are grouped by their DoorEventInfo. Items are sorted newest door event first,
            // and within one event by TypePriorityOrder from lowest to highest.
            Results.SortDescriptions.Add(new SortDescription(k_sortingGroupProperty, ListSortDirection.Descending));
            Results.SortDescriptions.Add(new SortDescription(k_sortingResultProperty, ListSortDirection.Ascending));

            Results.Filter = FilterResults_;
        }

        public override IEnumerable<IResultItem> ReferenceResults => new List<IResultItem>();

        /// <summary>
        /// Reports success without changing any collection.
        /// </summary>
        public override bool RemoveGroupWithId(object id)
        {
            return true;
        }

        public override bool CanRemoveGroupWithId(object id)
        {
            return true;
        }

        /// <summary>
        /// Whether or not there is a next page to the Identity search
        /// </summary>
        public bool HasNextPage => (m_searchSession as IdentitySearchSession).HasNextPage;

        /// <summary>
        /// Whether or not there is a previous page to the Identity search
        /// </summary>
        public bool HasPreviousPage => (m_searchSession as IdentitySearchSession).HasPreviousPage;

        public uint NumResultsCap => k_numberOfResultsCap;

        /// <summary>
        /// Tells the search base that a search has started before asking for the next page. The new
        /// page then arrives through ResultsChanged and replaces the current thumbnails.
        /// </summary>
        public async Task NextPage()
        {
            await m_searchBase.SearchHasStarted();

            (m_searchSession as IdentitySearchSession).NextPage();
        }

        public async Task PreviousPage()
        {
            await m_searchBase.SearchHasStarted();
            (m_searchSession as IdentitySearchSession).PreviousPage();
        }

        public override Task<IBaseResultItem> LoadReferenceImage(
            DeviceGid sourceDevice,
            DateTime objectTime,
            IRoiGeometry roi)
        {
            return Task.CompletedTask as Task<IBaseResultItem>;
        }

        public override ISearchParameters GetCurrentSearchParameters()
        {
            // Passes the provider's device list, time range, identity and result cap to the
            // session when StartSearch runs.
            return new IdentitySearchParameters
            {
                DeviceGids = DeviceGids,
                StartTime = StartTime,
                EndTime = EndTime,
                IdentityId = m_identityId,
                NumResultsCap = k_numberOfResultsCap
            };
        }

        public override Task StarredThumbnailsChanged(IEnumerable<IStarringResultItem> addedItems, IEnumerable<IStarringResultItem> removedItems)
        {
            var addedItemsList = addedItems.ToList();

            // Only added items can start a search, so an empty addition finishes at once.
            if (addedItemsList.Any() == false)
                return Task.CompletedTask;
            
            // Prefers the first added item whose result contains a face, and otherwise takes the
            // first added item. Its device, time, object id and region seed the appearance search.
            var selectedCamera = addedItemsList.FirstOrDefault(item => item.SearchResult.ContainsFace)
                ?? addedItemsList.First();

            var cameraList = DeviceOps.GetAvailableAppearanceSearchCameraList(selectedCamera.DeviceId, m_guiManager.SystemCatalog);

            var appearanceSearchTask = new AppearanceSearchTask(
                mode: Enums.AppearanceSearchMode.Instant,
                sourceDevice: selectedCamera.DeviceId,
                targetDevices: cameraList,
                rangeType: SearchTimeRangeType.Advanced,
                sourceTime: selectedCamera.Timestamp,
                sourceId: selectedCamera.ObjectId,
                objectTime: selectedCamera.Timestamp,
                roi: selectedCamera.Roi,
                selectedTimeRange: new TimeRange(StartTime, EndTime));

            // The panel is added and focused before the search begins. The returned task is the
            // appearance search itself.
            m_guiManager.ActiveWindow.AddPanelWithFocus(appearanceSearchTask.TabPanel);
            return appearanceSearchTask.SearchAsync(addedItemsList);
        }

        public override Task ResetSearch()
        {
            //Not used for identity search
            return null;
        }

        protected override void SelectResult_()
        {
            // IsEmpty checks the filtered view, but the item is picked from m_source in insertion
            // order. A starred item is preferred, and any result item is the fallback.
            if (Results.IsEmpty == false)
            {
                IResultItem item = m_source.OfType<IStarringResultItem>().FirstOrDefault();

                //no starred item found
                if (item == null)
                    item = m_source.OfType<IResultItem>().FirstOrDefault();

                m_searchBase.ThumbnailSelectedChanged(item);
            }
        }

        protected override void UpdateSourceFromRawResults_(IEnumerable<ISearchResultDoorEvent> addedResults)
        {
            // ToList runs CreateThumbnail_ while m_source still holds the previous thumbnails, so
            // their images can be reused. If the list were cleared first, every image would have
            // to be requested again. Distinct removes repeated result objects, and results without
            // DoorEventInfo are dropped.
            var results =
                addedResults.Distinct().Where(IsValidSourceResult_).Select(CreateThumbnail_).ToList();

            m_source.Clear();
            m_source.AddRange(results);
        }

        protected override bool IsValidSourceResult_(ISearchResultDoorEvent result)
        {
            return result.DoorEventInfo != null;
        }

        protected override IBaseResultItem CreateThumbnail_(ISearchResultDoorEvent result)
        {
            // Reuses the image of a matching thumbnail that is already loaded, if there is one,
            // and otherwise passes a null image to the factory.
            var loadedThumbnail = LoadThumbnailFromSource_(m_source.OfType<IResultItem>(), result);
            ImageSource image = loadedThumbnail == null ? null : loadedThumbnail.Image;
            return ResultItemFactory.CreateResultItem(m_searchFacade, result, m_imageRequestor, image);
        }

        /// <summary>
        /// Loads an existing thumbnail into a new one. Used to avoid redundant image requesting for a starring action
        /// </summary>
        /// <param name="thumbnailsSource">The source collection of thumbnails to be searched for potentiall previously loaded images</param>
        /// <param name="result">The result being transformed</param>
        /// <returns>The newly created thumbnail given an old collection of thumbnails to reuse images from</returns>
        protected IBaseResultItem LoadThumbnailFromSource_(
            IEnumerable<IResultItem> thumbnailsSource,
            ISearchResultDoorEvent result)
        {
            // Two items match only if the device, start time, end time, door id and door-event
            // time are all equal. Only IIdentityResultItem instances are considered.
            return thumbnailsSource
                .FirstOrDefault(item => (Gid)item.DeviceId == (Gid)result.DeviceId &&
                                item.StartTime == result.StartTime &&
                                item.EndTime == result.EndTime &&
                                item is IIdentityResultItem &&
                                (Gid)((IIdentityResultItem)item).DoorEventInfo.DoorId == (Gid)result.DoorEventInfo.DoorId &&
                                ((IIdentityResultItem)item).DoorEventInfo.DateTime == result.DoorEventInfo.DateTime);
        }

        public override bool UserConfirmedAction()
        {
            return true;
        }

        public override bool CanUnstarLastResult()
        {
            return true;
        }

        public override void Dispose()
        {
            // Drops the GuiManager reference before the base class unsubscribes from the session
            // and disposes the session, facade, thumbnails and image requestor.
            m_guiManager = null;
            base.Dispose();
        }

        public DoorEventFilter DoorEventFilter
        {
            get { return m_doorEventFilter; }
            set
            {
                // Setting the Filter again makes the collection view re-evaluate every item.
                // Assigning the same value does nothing.
                var shouldRefresh = m_doorEventFilter != value;
                m_doorEventFilter = value;
                if (shouldRefresh)
                    Results.Filter = FilterResults_;
            }
        }

        public bool ShouldShowOnlyAnalyticResults
        {
            get { return m_showOnlyAnalyticResults; }
            set
            {
                var shouldRefresh = m_showOnlyAnalyticResults != value;
                m_showOnlyAnalyticResults = value;
                if (shouldRefresh)
                    Results.Filter = FilterResults_;
            }
        }

        /// <summary>
        /// Function to filter the results by analytic type or the door event type or both
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private bool FilterResults_(object obj)
        {
            // When analytic-only is on, only starring items pass this check.
            var accessCheckPass = true;

            if (ShouldShowOnlyAnalyticResults)
            {
                accessCheckPass = (obj is IStarringResultItem);
            }

            var shouldShowDoorEvent = false;

            // Example: with Denied selected and analytic-only on, an item is shown only if it is a
            // starring item and access was not granted.
            switch (DoorEventFilter)
            {
                case DoorEventFilter.All:
                    shouldShowDoorEvent = true;
                    break;

                case DoorEventFilter.Granted:
                    shouldShowDoorEvent = shouldShowDoorEvent || (obj as IIdentityResultItem).DoorEventInfo.WasAccessGranted;
                    break;

                case DoorEventFilter.Denied:
                    shouldShowDoorEvent = (obj as IIdentityResultItem).DoorEventInfo.WasAccessGranted == false;
                    break;
            }

            return shouldShowDoorEvent && accessCheckPass;
        }
    }
}
