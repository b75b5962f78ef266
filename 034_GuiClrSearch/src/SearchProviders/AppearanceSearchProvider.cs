/*
 * Runs an appearance search whose references are the user's starred thumbnails, and keeps the
 * displayed thumbnails in step with each new batch of raw results. Every change to the references
 * (starring, unstarring, an outside source, an uploaded image, facet tags) updates
 * m_starredThumbnails, tells the search base, then calls StartSearch, which builds its query from
 * GetCurrentSearchParameters. Raw results return through UpdateSourceFromRawResults_, which caps
 * them, filters them and turns them into thumbnails. Those thumbnails reuse images already loaded
 * in m_source, and the old items are disposed only after that reuse. Starred items are shared
 * between m_source and m_starredThumbnails, so they are kept out of disposal and device removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.Search.Thumbnails;

namespace GuiClr.Search.SearchProviders
{
    public class AppearanceSearchProvider : BaseSearchProvider<ISearchResultAppearance>, IAppearanceSearchProvider
    {
        #region Logging

        private static Logger ms_logger = new Logger("GuiClr.Search.AppearanceSearchProvider");

        #endregion Logging

        private IFacetSearchOptions m_facetSearchOptions;
        private readonly DeviceGid m_sourceDeviceGid;
        /// <summary>
        /// The reference list the query is built from; it holds the starred items, not copies, so
        /// its entries are swapped whenever a thumbnail for the same result is rebuilt.
        /// </summary>
        protected readonly List<IStarringResultItem> m_starredThumbnails;
        /// <summary>
        /// Read from configuration when the object is created; a value of 0 is replaced with 100 in
        /// the constructor, which is still allowed because the field is readonly and not const.
        /// </summary>
        protected readonly int k_numberOfResultsCap = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.AppearanceSearchResultsCap);

        private bool m_bShouldShowOnlyStarredResults;
        private bool m_bSourceIsNotVrlProcessed;
        /// <summary>
        /// Nonzero while the search is anchored on one detection box; ResetSearch sets it to 0,
        /// which lets IsFacetSearch become true.
        /// </summary>
        private uint m_sourceDetectionBoxId;
        private readonly DateTime m_sourceTime;

        public event Action SourceIsNotVrlProcessedUpdated;

        public AppearanceSearchProvider( DeviceGid sourceDevice,
                                         TimeRange timeRange,
                                         uint sourceDetectionBoxId,
                                         DateTime sourceTime,
                                         IEnumerable<Gid> targetDevices,
                                         ISearchBase searchBase,
                                         IFacetSearchOptions facetSearchOptions )
            : this( new AppearanceSearchSession(),
                    new AppearanceResultItemFactory(),
                    facetSearchOptions,
                    sourceDevice,
                    timeRange,
                    sourceDetectionBoxId,
                    sourceTime,
                    targetDevices,
                    searchBase )
        {
            // Picks the first search type whose mode matches the search base and selects its first
            // child, so the facet options start with a usable choice; when nothing matches, the
            // selection is left as it was and only a warning is logged.
            var selectedSearchOptions = m_facetSearchOptions.SearchTypes.Where( searchOptions => searchOptions.SearchMode == searchBase.Mode )
                                                                        .FirstOrDefault();

            if (selectedSearchOptions != null)
            {
                m_facetSearchOptions.SelectedSearchType = selectedSearchOptions;

                if(m_facetSearchOptions.SelectedSearchType.Children.Any())
                {
                    m_facetSearchOptions.SelectedSearchType.Children.First().IsSelected = true;
                }
            }
            else
            {
                ms_logger.Warning( "Could not find selected search mode" );
            }

            m_sourceDeviceGid = sourceDevice;
        }

        public AppearanceSearchProvider( ISearchSession<ISearchResultAppearance> searchSession,
                                         IResultItemsFactory factory,
                                         IFacetSearchOptions facetSearchOptions,
                                         DeviceGid sourceDevice,
                                         TimeRange timeRange,
                                         uint sourceDetectionBoxId,
                                         DateTime sourceTime,
                                         IEnumerable<Gid> targetDevices,
                                         ISearchBase searchBase,
                                         ISearchImageRequestor imageRequestor = null,
                                         ISearchFacade facade = null )
            : base( searchSession, imageRequestor, facade, factory, timeRange, targetDevices, searchBase )
        {
            if (k_numberOfResultsCap == 0)
            {
                k_numberOfResultsCap = 100;
            }

            m_sourceDetectionBoxId = sourceDetectionBoxId;
            m_sourceTime = sourceTime;
            m_starredThumbnails = new List<IStarringResultItem>();
            m_sourceDeviceGid = sourceDevice;
            // When no facet options are passed in, options bound to this provider are created, so
            // m_facetSearchOptions is never null after construction.
            m_facetSearchOptions = facetSearchOptions ?? new FacetSearchOptions( this );

            // These handlers are attached in the constructor, so any session passed in starts
            // reporting to this provider at once.
            m_searchSession.ResultsChanged += OnSearchSessionResultsChanged_;
            m_searchSession.Error += OnSearchSessionError_;
        }

        public override Task ResetSearch()
        {
            // Clearing the box id, the source and the references before StartSearch means the next
            // query falls back to the source-less or facet form in GetCurrentSearchParameters.
            m_sourceDetectionBoxId = 0;

            m_source.Clear();
            m_starredThumbnails.Clear();
            m_searchBase.StarredResultsChanged();

            return StartSearch();
        }

        public override Task StarredThumbnailsChanged( IEnumerable<IStarringResultItem> addedItems,
                                                       IEnumerable<IStarringResultItem> removedItems )
        {
            // Devices are taken off the timeline first and added back once the reference
            // list is updated or left as it is.
            m_searchBase.RemoveDevicesFromTimeline();

            // With nothing added or removed, the devices go back on the timeline and no search
            // runs.
            if (!addedItems.Any() && !removedItems.Any())
            {
                m_searchBase.AddDevicesToTimeline();
                return Task.CompletedTask;
            }

            // Removing every reference would leave nothing to search on, so the user is asked to
            // confirm a reset. SequenceEqual checks order, so removing the same items in a
            // different order falls through to the ordinary update below. The timeline is restored
            // even when the user declines.
            if (!addedItems.Any() && removedItems.SequenceEqual( ReferenceResults ))
            {
                var resetTask = m_searchFacade.UserConfirmedAction() ? ResetSearch() : Task.CompletedTask;
                m_searchBase.AddDevicesToTimeline();
                return resetTask;
            }

            foreach (IStarringResultItem itemToRemove in removedItems)
            {
                m_starredThumbnails.Remove( itemToRemove );
            }

            foreach (IStarringResultItem itemToAdd in addedItems)
            {
                m_starredThumbnails.Add( itemToAdd );
            }

            m_searchBase.StarredResultsChanged();
            m_searchBase.AddDevicesToTimeline();

            return StartSearch();
        }

        protected override void SelectResult_()
        {
            // The newest starred item in the current results is preferred; when none is starred,
            // the first thumbnail in the source is selected.
            if (!Results.IsEmpty)
            {
                var itemToSelect = StarredThumbnailsInRange.LastOrDefault() ??
                                   (IResultItem) m_source.OfType<IResultItem>().FirstOrDefault();

                m_searchBase.ThumbnailSelectedChanged( itemToSelect );
            }
        }

        protected override bool IsValidSourceResult_( ISearchResultAppearance result )
        {
            // we only check if the source is in the time range
            if (result.IsSourceResult && !result.IsFromImage)
            {
                return result.EndTime >= StartTime && result.StartTime <= EndTime;
            }
            
            return !m_deletedThumbnails.Contains( result );
        }

        protected override IBaseResultItem CreateThumbnail_( ISearchResultAppearance result )
        {
            // Looks for the old thumbnail of the same appearance in m_source. This must happen
            // before HandleResults_ disposes the old items, so that the loaded image and face
            // image can be passed on instead of requested again.
            var oldThumbnail = LoadThumbnailFromSource_( m_source.OfType<IAppearanceResultItem>(), result );

            var image = oldThumbnail?.Image;

            var newThumbnail = ResultItemFactory.CreateResultItem( m_searchFacade, result, m_imageRequestor, image );

            if (newThumbnail is IAppearanceResultItem newAppearanceThumbnail && oldThumbnail != null)
            {
                newAppearanceThumbnail.FaceImage = oldThumbnail.FaceImage;

                // The starred list may still point at the old instance, so the matching entry is
                // replaced with the new one.
                ReplaceItemInStarredThumbnails_( newAppearanceThumbnail );

                return newAppearanceThumbnail;
            }

            ReplaceItemInStarredThumbnails_( newThumbnail );

            return newThumbnail;
        }

        private void ReplaceItemInStarredThumbnails_( IBaseResultItem newThumbnail )
        {
            if (newThumbnail is IAppearanceResultItem thumbnailWithFace && thumbnailWithFace.IsStarred)
            {
                // Finds the entry that Equals the new thumbnail and overwrites it in place, which
                // keeps the order of the references; thumbnails that are not starred or have no
                // matching entry leave the list unchanged.
                var indexInStarrsOfSame = m_starredThumbnails.FindIndex( item => item.Equals( newThumbnail ) );

                if (indexInStarrsOfSame != -1)
                {
                    m_starredThumbnails[indexInStarrsOfSame] = thumbnailWithFace;
                }
            }
        }

        public IEnumerable<IStarringResultItem> StarredThumbnailsInRange =>
            m_source.OfType<IStarringResultItem>().Where( item => item.IsStarred );

        public override IEnumerable<IResultItem> ReferenceResults =>
            m_starredThumbnails;

        public override bool RemoveGroupWithId( object id )
        {
            // Returns false, removing nothing, when the id is not a DeviceGid or when any
            // thumbnail from that device is starred, because those items are search references.
            var deviceId = id as DeviceGid;

            if (deviceId == null)
            {
                return false;
            }

            var resultsToRemove = m_source.OfType<IAppearanceResultItem>()
                                          .Where( item => item.DeviceId == deviceId )
                                          .ToList();

            if (resultsToRemove.Any( item => item.IsStarred ))
            {
                return false;
            }

            // Each removed item is disposed after it leaves m_source, and Refresh rebuilds the
            // filtered view.
            foreach (var resultToRemove in resultsToRemove)
            {
                if (!resultToRemove.IsStarred)
                {
                    m_source.Remove( resultToRemove );
                    resultToRemove.Dispose();
                }
            }

            DeviceGids.Remove( deviceId );

            Results.Refresh();

            return true;
        }

        public bool ShouldShowOnlyStarredResults
        {
            get => m_bShouldShowOnlyStarredResults;
            set
            {
                m_bShouldShowOnlyStarredResults = value;
                // Changing the flag at once swaps the filter on Results, so the view updates
                // without a new search.
                RecreateResults_();
            }
        }

        public bool SourceIsNotVrlProcessed
        {
            get => m_bSourceIsNotVrlProcessed;
            set
            {
                var tempOldValue = m_bSourceIsNotVrlProcessed;
                m_bSourceIsNotVrlProcessed = value;
                // The event is raised only when the value changes, so setting the same value on
                // each batch of results is quiet.
                if (value != tempOldValue)
                {
                    SourceIsNotVrlProcessedUpdated?.Invoke();
                }
            }
        }

        public List<AppearanceSearchMatchInfo> SearchSources =>
            (GetCurrentSearchParameters() as AppearanceSearchParameters)?.SearchSources;

        public Task StartSearchFromOutsideSource( IList<IStarringResultItem> sourceItems )
        {
            // Items that are not appearance thumbnails are rebuilt as appearance results with
            // confidence 1 from their device, times, object id, generator and snapshots, keeping
            // their image; each item is then added to both the source and the references before
            // one search starts.
            foreach (var sourceItem in sourceItems)
            {
                IStarringResultItem itemToAdd = sourceItem;

                if (!(sourceItem is IAppearanceResultItem))
                {
                    var newResult = new SearchResultAppearance( sourceItem.DeviceId,
                                                                sourceItem.StartTime,
                                                                sourceItem.EndTime,
                                                                sourceItem.ObjectId,
                                                                1f,
                                                                true,
                                                                sourceItem.SearchResult.GeneratorId,
                                                                sourceItem.SearchResult.Snapshots );

                    itemToAdd = ResultItemFactory.CreateResultItem( m_searchFacade, newResult, m_imageRequestor, sourceItem.Image ) as IAppearanceResultItem;
                }

                m_source.Add( itemToAdd );
                m_starredThumbnails.Add( itemToAdd );
            }

            m_searchBase.StarredResultsChanged();

            return StartSearch();
        }

        public Task StartSearchFromImage( UploadedImageResultItem imageItem )
        {
            // The uploaded image has no real device, so a device id is generated from its cluster
            // id; the result gets confidence 100 and keeps the upload's face image, and is starred
            // as a reference.
            var newResult = new SearchResultAppearance( DeviceGid.Generate(imageItem.ClusterId),
                                                        imageItem.StartTime,
                                                        imageItem.EndTime,
                                                        imageItem.ObjectId,
                                                        100f,
                                                        true,
                                                        imageItem.GeneratorId,
                                                        imageItem.Snapshots,
                                                        true );

            var item = ResultItemFactory.CreateResultItem( m_searchFacade, newResult, m_imageRequestor, imageItem.Image ) as IAppearanceResultItem;
            item.FaceImage = imageItem.FaceImage;

            m_source.Add( item );
            m_starredThumbnails.Add( item );
            m_searchBase.StarredResultsChanged();

            return StartSearch();
        }

        public Task FacetTagsChanged()
        {
            // Facet tags are part of the query, so a change only needs the search base told and a
            // new search started.
            m_searchBase.StarredResultsChanged();

            return StartSearch();
        }

        private bool ShowOnlyStarredResults( object item )
        {
            return item is IAppearanceResultItem resultItem && resultItem.IsStarred;
        }

        private void RecreateResults_()
        {
            if (ShouldShowOnlyStarredResults)
            {
                Results.Filter = ShowOnlyStarredResults;
            }
            else
            {
                Results.Filter = null;
            }
        }

        public override bool CanRemoveGroupWithId( object id )
        {
            var deviceId = id as DeviceGid;

            // Mirrors the guard in RemoveGroupWithId: a device can be removed only if none of its
            // thumbnails are starred.
            return deviceId != null && !m_source.OfType<IAppearanceResultItem>()
                                                .Where( item => item.DeviceId == deviceId )
                                                .Any( item => item.IsStarred );
        }

        public override async Task<IBaseResultItem> LoadReferenceImage( DeviceGid sourceDevice, DateTime objectTime, IRoiGeometry roi )
        {
            var profile = new ProfileResultItem( sourceDevice, objectTime, roi );

            // ConfigureAwait(false) lets the rest of the method continue on any thread, so the
            // profile item is returned without going back to the caller's context.
            await profile.LoadImageAsync( m_imageRequestor ).ConfigureAwait( false );

            return profile;
        }

        public override ISearchParameters GetCurrentSearchParameters()
        {
            AppearanceSearchParameters searchParams;

            // Facet searches take tags, search type, reason, appearance info and image from the
            // facet options, with the starred results as sources when there are any.
            if (IsFacetSearch)
            {
                searchParams = !m_starredThumbnails.Any()
                                   ? new AppearanceSearchParameters()
                                   : new AppearanceSearchParameters( m_starredThumbnails.Select( starredItem => starredItem.SearchResult ) );

                searchParams.FacetTags          = FacetSearchOptions.FacetTags.Select( tag => tag.FacetTag ).ToList();
                searchParams.SelectedSearchType = FacetSearchOptions.SelectedSearchType;
                searchParams.ReasonForSearch    = FacetSearchOptions.ReasonForSearch;
                searchParams.AppearanceInfo     = FacetSearchOptions.AppearanceInfo;
                searchParams.Image              = FacetSearchOptions.Image;
            }
            else
            {
                // Without references, the query is anchored on the source device, source time and
                // detection box id; otherwise the starred results are the sources.
                searchParams = !m_starredThumbnails.Any()
                                   ? new AppearanceSearchParameters( m_sourceDeviceGid, m_sourceTime, m_sourceDetectionBoxId, 0 )
                                   : new AppearanceSearchParameters( m_starredThumbnails.Select( starredItem => starredItem.SearchResult ) );
            }

            // Time range, devices, minimum confidence and the result cap apply to both forms of
            // the query.
            searchParams.StartTime          = StartTime;
            searchParams.EndTime            = EndTime;
            searchParams.DeviceGids         = DeviceGids.OfType<DeviceGid>();
            searchParams.MinimumConfidence  = k_minimumConfidence;
            searchParams.NumResultsCap      = (uint)k_numberOfResultsCap;
            
            return searchParams;
        }

        public override bool UserConfirmedAction()
        {
            return DialogManager.ShowModal( new AppearanceSearchTaskModifyDescriptionDialogView() );
        }

        public override bool CanUnstarLastResult()
        {
            // Unstarring the last reference is allowed only in the Basic, TwoStep and Tattle
            // modes, and only when a facet search could take over.
            return (m_searchBase.Mode == AppearanceSearchMode.Basic ||
                    m_searchBase.Mode == AppearanceSearchMode.TwoStep ||
                    m_searchBase.Mode == AppearanceSearchMode.Tattle)
                    && IsFacetSearchAvailable_();
        }

        /// <summary>
        /// A facet search needs facet options and no anchoring detection box, plus either the
        /// uploaded-image search type or an empty reference list.
        /// </summary>
        private bool IsFacetSearch => FacetSearchOptions != null &&
                                      m_sourceDetectionBoxId == 0 &&
                                      (FacetSearchOptions.SelectedSearchType is SearchTypeUploadedImage ||
                                      !m_starredThumbnails.Any());

        private bool IsFacetSearchAvailable_()
        {
            // Builds the current parameters and checks only the first search source; with no
            // sources the answer is false, otherwise its cluster must support face data unless
            // configuration forces face support.
            var sourceInfo = ((AppearanceSearchParameters)GetCurrentSearchParameters()).SearchSources.FirstOrDefault();
            return sourceInfo != null && 
                (ClusterOps.CheckClusterSupportsSearchDataFlag( sourceInfo.SourceDevice.ToClusterGid, AppearanceDataTypeFlags.Faces, null ) || 
                GuiManager.Instance.ConfigItemManager.GetBoolConfigItem( ConfigItemNames.ForceSearchFaceSupport ));
        }

        protected override void UpdateSourceFromRawResults_( IEnumerable<ISearchResultAppearance> addedResults )
        {
            // All returns true for an empty sequence, so a batch with no results also marks the
            // source as not processed, and the batch is dropped.
            SourceIsNotVrlProcessed = addedResults.All( result => result.IsEmpty );
            addedResults = SourceIsNotVrlProcessed ? Enumerable.Empty<ISearchResultAppearance>() : addedResults;
            var unfinalizedResults = addedResults.ToList();

            // Starred items that came from an image are added back to the raw results, so they
            // stay among the results even though the server batch does not hold them.
            unfinalizedResults.AddRange(from item in m_source
                                        let myResultItem = item as AppearanceResultItem
                                        where myResultItem != null && myResultItem.SearchResult.IsFromImage && myResultItem.IsStarred
                                        select (item as IStarringResultItem).SearchResult);

            // Results are ranked by confidence and cut to the cap before Distinct, so duplicates
            // can leave fewer than the cap; e.g. cap 100 and 150 results keep the 100 most
            // confident, then invalid ones are dropped and each remaining one becomes a thumbnail.
            var newThumbnails = ( from result in unfinalizedResults.OrderByDescending( res => res.Confidence )
                                           .Take( k_numberOfResultsCap ).ToList().Distinct()
                                  where IsValidSourceResult_( result )
                                  select CreateThumbnail_( result ) ).ToList();

            // Old items are disposed here, after the new thumbnails have taken their images and
            // before m_source is replaced.
            HandleResults_( newThumbnails );

            m_source.Clear();
            m_source.AddRange( newThumbnails );
        }

        private void HandleResults_( List<IBaseResultItem> newResults )
        {
            // Only when there are no references yet are the starred items in the new batch adopted
            // as references, so existing references are not doubled.
            if (!m_starredThumbnails.Any())
            {
                var starredResults = newResults.OfType<IStarringResultItem>().Where( item => item.IsStarred ).ToList();
                m_starredThumbnails.AddRange( starredResults );
            }

            // Every old source item that is not a reference is disposed; references survive
            // because the new thumbnails have already replaced them in m_starredThumbnails.
            foreach (var item in m_source.Where( thumb => !m_starredThumbnails.Contains( thumb ) ).ToList())
            {
                item.Dispose();
            }
        }

        protected IBaseResultItem LoadThumbnailFromSource_( IEnumerable<IAppearanceResultItem> thumbnailsSource,
                                                            ISearchResultAppearance result )
        {
            // Returns the first item that matches the same appearance result, or null when none
            // does.
            return thumbnailsSource.FirstOrDefault( item => item.SameSearchResultAppearance( result ) );
        }

        public override void Dispose()
        {
            // Starred items are disposed here because they are owned by the reference list; the
            // base class disposes the rest.
            m_facetSearchOptions.Dispose();
           
            foreach (IDisposable starredResult in m_starredThumbnails)
            {
                starredResult.Dispose();
            }

            base.Dispose();
        }

        public IFacetSearchOptions FacetSearchOptions
        {
            get => m_facetSearchOptions;
            set => m_facetSearchOptions = value;
        }

        public bool IsFacetSearchAvailable  => IsFacetSearchAvailable_();
    }
}
