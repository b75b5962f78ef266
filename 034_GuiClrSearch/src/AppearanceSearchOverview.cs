/*
 * Maintains a time-bar overview of appearance search results around a chosen moment or visible
 * range, with commands that step the window earlier or later. Each search clears the previous
 * results and starts the session with parameters built from the current period. It also starts a
 * timer that moves the status from Loading to LongLoading and then to TimedOut. When a session
 * batch reports completion, results are bucketed by rounded object time, reduced to the highest
 * confidence per bucket, and padded with zero-height columns. Star markers show each search source
 * that falls inside the period. Period and visible bounds, rounding granularity and the loading
 * buffer are shared state, so a new search discards any batch still being processed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.Commands;
using GuiClr.Configs;
using GuiClr.Utils;
using DateTimeOps = GuiClr.Utils.DateTimeOps;
using ms_logger = EagleClr.Logger;
using Uuid = EagleClr.Uuid;
namespace GuiClr.Search
{
    public class AppearanceSearchOverview : ProxyBase, IAppearanceSearchOverview, IDisposable
    {
        #region Constructors

        /// <summary>
        /// Width in hours of the Before and After windows. k_minHourPeriod is the smallest visible
        /// span the None case keeps; shorter spans are widened to this many hours around their
        /// midpoint.
        /// </summary>
        const double k_hourPeriod = 6f;
        const double k_hourVisiblePeriod = 6f;
        const double k_minHourPeriod = 6f;
        static ms_logger ms_logger = new ms_logger("GuiClr.Search.AppearanceSearchOverview");

        /// <summary>
        ///     Creates a object that bundles all parameters for the  overview search
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="visibleTimeRange"></param>
        /// <param name="searchTimeRangeType"></param>
        /// <param name="searchSession"></param>
        /// <param name="observer"></param>
        public AppearanceSearchOverview(ISearchParameters parameters, TimeRange visibleTimeRange,
            SearchTimeRangeType searchTimeRangeType, ISearchSession<ISearchResultAppearance> searchSession = null,
            IAppearanceSearchNotifier observer = null)
        {
            // The parameters are first used to place the period, then copied, so later changes to
            // the caller's object do not reach this search.
            var appearanceParams = parameters as AppearanceSearchParameters;

            UpdateSearchRange_(appearanceParams, visibleTimeRange, searchTimeRangeType);

            m_searchParameters = new AppearanceSearchParameters(appearanceParams);

            // Results and errors are subscribed before any search starts, so the first batch is
            // not missed.
            m_searchSession = searchSession ?? new AppearanceSearchSession();
            m_searchSession.ResultsChanged += OnSearchSessionResultsChanged_;
            m_searchSession.Error += SearchSessionOnError_;

            m_nextCommand = new DelegateCommand(NextPeriod_, CanGoNext_);
            m_previousCommand = new DelegateCommand(PreviousPeriod_, CanGoPrevious_);

            // The configured cap is stored here and later sent as NumResultsCap on every overview
            // query.
            m_resultsCountCap = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.AppearanceSearchResultsCap);
            m_source = new List<AppearanceSearchOverviewItem>();
            // The default view wraps a plain List, which raises no change notifications, so
            // Results.Refresh must be called after m_source changes.
            m_resultsMax = CollectionViewSource.GetDefaultView(m_source);

            m_starredResults = new ObservableCollection<AppearanceSearchOverviewItem>();
            m_loadingResults = new List<ISearchResultAppearance>();
            // Starting as NotInitialized makes SearchParametersEqual_ return false, so the first
            // RefreshResults always searches.
            Status = AppearanceSearchOverviewStatus.NotInitialized;

            m_minValue = 0f;

            m_overviewTimer = new AppearanceSearchOverviewTimer();
            m_overviewTimer.LongLoadingElapsed += LongLoadingElapsed_;
            m_overviewTimer.TimedOutElapsed += TimedOutElapsed_;

            m_observer = observer;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     This is the start time that is used when user clicks earlier
        /// </summary>
        public DateTime PeriodStart
        {
            get => m_periodStart;
            set
            {
                // Starts are rounded down and ends rounded up, so the window never shrinks. With
                // 5-minute rounding, 10:03 becomes 10:00 and 13:58 becomes 14:00.
                value = DateTimeOps.RoundDown(value, m_roundingTime);
                SetValue_(ref m_periodStart, value, () => PeriodStart);
            }
        }

        /// <summary>
        ///     This is the end time that is used when the user clicks Later.
        /// </summary>
        public DateTime PeriodEnd
        {
            get => m_periodEnd;
            set
            {
                value = DateTimeOps.RoundUp(value, m_roundingTime);
                SetValue_(ref m_periodEnd, value, () => PeriodEnd);
            }
        }

        public DateTime VisiblePeriodStart
        {
            get => m_visiblePeriodStart;
            set
            {
                value = DateTimeOps.RoundDown(value, m_roundingTime);
                SetValue_(ref m_visiblePeriodStart, value, () => VisiblePeriodStart);
            }
        }

        public DateTime VisiblePeriodEnd
        {
            get => m_visiblePeriodEnd;
            set
            {
                value = DateTimeOps.RoundUp(value, m_roundingTime);
                SetValue_(ref m_visiblePeriodEnd, value, () => VisiblePeriodEnd);
            }
        }

        /// <summary>
        /// A view over m_source, which holds the max-confidence columns, including the zero-height
        /// filler columns.
        /// </summary>
        public ICollectionView Results => m_resultsMax;

        public AppearanceSearchOverviewStatus Status
        {
            get => m_status;
            set => SetValue_(ref m_status, value, () => Status);
        }

        public ObservableCollection<AppearanceSearchOverviewItem> StarredResults => m_starredResults;

        public ICommand NextCommand => m_nextCommand;

        public ICommand PreviousCommand => m_previousCommand;

        public double MinValue => m_minValue;

        /// <summary>
        /// m_totalTime is the visible span set in UpdateSearchRange_, rounded to whole hours here;
        /// a 5.6-hour span shows as 6.
        /// </summary>
        public double DurationHours => Math.Round(m_totalTime.TotalHours);

        public double MaxValue => m_maxValue;

        public bool IsLongTimeRange
        {
            get => m_isLongTimeRange;
            private set => SetValue_(ref m_isLongTimeRange, value, () => IsLongTimeRange);
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Searching for results with given parameters in the given time range
        /// </summary>
        public void UpdateTimeRange(AppearanceSearchParameters parameters, TimeRange timeRange)
        {
            // Setting NotInitialized first stops SearchParametersEqual_ from skipping the search,
            // because that check ignores start and end times.
            Status = AppearanceSearchOverviewStatus.NotInitialized;
            UpdateSearchRange_(GetUpdatedSearchParameters_(parameters), timeRange);

            // The caller's parameters are passed as given; RefreshResults rebuilds them with the
            // period that UpdateSearchRange_ has just set.
            RefreshResults(parameters);
        }

        /// <summary>
        ///     Searching for results with given parameters in the given time range
        /// </summary>
        public void RefreshResults(AppearanceSearchParameters updateSearchParameters)
        {
            // A call is skipped when the parameters are unchanged and a search has already run or
            // is running in a usable state.
            if (m_searchParameters == null && updateSearchParameters == null)
            {
                return;
            }

            if (SearchParametersEqual_(updateSearchParameters))
            {
                return;
            }

            // An in-flight query is cancelled with status Canceled, then status is set straight to
            // Loading for the new one.
            if (Status == AppearanceSearchOverviewStatus.Loading || Status == AppearanceSearchOverviewStatus.LongLoading)
            {
                CancelSearch(AppearanceSearchOverviewStatus.Canceled);
            }

            Status = AppearanceSearchOverviewStatus.Loading;

            // A new buffer instance lets a pending completion handler see that the reference
            // changed and drop its stale results.
            m_loadingResults = new List<ISearchResultAppearance>();
            m_source.Clear();
            // This must run before the parameters are built, because it can change the rounding
            // step used for IntervalTime. On ranges of 7 days or more it also moves status from
            // Loading to LongLoading at once.
            RefreshLongTimeRange_();

            m_searchParameters = GetUpdatedSearchParameters_(updateSearchParameters);
            m_searchSession.StartSearch(m_searchParameters);
            // The timer starts only after the query is sent; its elapsed handlers act only when
            // status is still Loading or LongLoading.
            m_overviewTimer.Start();
        }

        public virtual void CancelSearch(AppearanceSearchOverviewStatus reasonToCancel)
        {
            // The status is set before the session is cancelled, so any notification it raises
            // already carries the reason.
            Status = reasonToCancel;
            m_overviewTimer.Stop();
            m_searchSession.CancelSearch();
        }

        public void Reset()
        {
            m_overviewTimer.Stop();
            Status = AppearanceSearchOverviewStatus.NotInitialized;
            m_searchSession.CancelSearch();
        }

        public void Dispose()
        {
            m_observer = null;
            // The observer is cleared first so no period notification goes out during teardown.
            m_overviewTimer.Dispose();

            if (m_searchSession == null)
            {
                return;
            }

            m_searchSession.CancelSearch();
            m_searchSession.Dispose();
        }

        /// <summary>
        ///     Returns true if the source paramters took for the search are the same as current ones.
        /// </summary>
        bool SearchParametersEqual_(AppearanceSearchParameters updateSearchParameters)
        {
            // Only search sources, device ids and facet tags are compared, in order. Time bounds
            // are not compared, so callers that move the window reset status to NotInitialized
            // first.
            return !(Status == AppearanceSearchOverviewStatus.NotInitialized ||
                     Status == AppearanceSearchOverviewStatus.ServerUnavailable) &&
                   m_searchParameters.SearchSources.SequenceEqual(updateSearchParameters.SearchSources) &&
                   m_searchParameters.DeviceGids.SequenceEqual(updateSearchParameters.DeviceGids) &&
                   m_searchParameters.FacetTags.SequenceEqual(updateSearchParameters.FacetTags);
        }

        #endregion

        #region Privates

        void SearchSessionOnError_(Uuid id, int error)
        {
            Status = AppearanceSearchOverviewStatus.Error;
        }

        /// <summary>
        /// A timeout ends the search only after it has reached LongLoading; a search still in plain
        /// Loading is left alone.
        /// </summary>
        void TimedOutElapsed_()
        {
            if (Status == AppearanceSearchOverviewStatus.LongLoading)
            {
                CancelSearch(AppearanceSearchOverviewStatus.TimedOut);
            }
        }

        void LongLoadingElapsed_()
        {
            if (Status == AppearanceSearchOverviewStatus.Loading)
            {
                Status = AppearanceSearchOverviewStatus.LongLoading;
            }
        }

        /// <summary>
        ///     This stores the what user have input when on what the search was done.
        /// </summary>
        void UpdateSearchRange_(AppearanceSearchParameters parameters, TimeRange visibleTimeRange,
            SearchTimeRangeType searchTimeRangeType = SearchTimeRangeType.None)
        {
            // The central time is the last search source's timestamp when it lies inside the
            // parameter range. Otherwise it is the midpoint: 10:00 to 12:00 gives 11:00.
            var source = parameters.SearchSources.LastOrDefault();
            var centralTime = source != null && source.TimeStamp >= parameters.StartTime &&
                              source.TimeStamp <= parameters.EndTime
                ? source.TimeStamp
                : parameters.StartTime.AddMinutes((parameters.EndTime - parameters.StartTime).TotalMinutes / 2);

            var visibleDuration = visibleTimeRange.Duration;

            switch (searchTimeRangeType)
            {
                case SearchTimeRangeType.After:
                    PeriodStart = centralTime;
                    PeriodEnd = centralTime.AddHours(k_hourPeriod);
                    VisiblePeriodStart = centralTime;
                    VisiblePeriodEnd = centralTime.AddHours(k_hourVisiblePeriod);
                    break;
                case SearchTimeRangeType.Before:
                    PeriodStart = centralTime.AddHours(-k_hourPeriod);
                    PeriodEnd = centralTime;
                    VisiblePeriodStart = centralTime.AddHours(-k_hourVisiblePeriod);
                    VisiblePeriodEnd = centralTime;
                    break;
                case SearchTimeRangeType.None:
                    // Visible spans shorter than k_minHourPeriod are widened to that length around
                    // their midpoint. For 10:00 to 12:00, the start is 10:00 + 60 min − 180 min =
                    // 08:00 and the end is 12:00 − 60 min + 180 min = 14:00.
                    var periodStart = visibleDuration.TotalHours < k_minHourPeriod
                        ? visibleTimeRange.StartTime.AddMinutes(visibleDuration.TotalMinutes / 2)
                            .AddMinutes(-k_minHourPeriod * 30)
                        : visibleTimeRange.StartTime;
                    var periodEnd = visibleDuration.TotalHours < k_minHourPeriod
                        ? visibleTimeRange.EndTime.AddMinutes(-visibleDuration.TotalMinutes / 2)
                            .AddMinutes(k_minHourPeriod * 30)
                        : visibleTimeRange.EndTime;
                    PeriodStart = periodStart;
                    PeriodEnd = periodEnd;
                    VisiblePeriodStart = periodStart;
                    VisiblePeriodEnd = periodEnd;
                    break;
            }

            // The step used by Previous and Next is taken from the rounded visible bounds, not
            // from the requested range.
            m_totalTime = new TimeSpan((m_visiblePeriodEnd - m_visiblePeriodStart).Ticks);
            RaisePropertyChanged_(() => DurationHours);
        }

        void PreviousPeriod_()
        {
            UserChangedTimeRangePeriod_(SearchTimeRangeType.Before);
        }

        void UserChangedTimeRangePeriod_(SearchTimeRangeType rangeType)
        {
            // NotInitialized forces the refresh below to run, even though only the times changed.
            Status = AppearanceSearchOverviewStatus.NotInitialized;
            if (rangeType == SearchTimeRangeType.Before)
            {
                // All four bounds move by one visible span. With 08:00–14:00 and a 6-hour span,
                // Before gives 02:00–08:00.
                PeriodEnd = PeriodEnd.Subtract(m_totalTime);
                PeriodStart = PeriodStart.Subtract(m_totalTime);
                VisiblePeriodStart = VisiblePeriodStart.Subtract(m_totalTime);
                VisiblePeriodEnd = VisiblePeriodEnd.Subtract(m_totalTime);
            }
            else
            {
                PeriodEnd = PeriodEnd.Add(m_totalTime);
                PeriodStart = PeriodStart.Add(m_totalTime);
                VisiblePeriodStart = VisiblePeriodStart.Add(m_totalTime);
                VisiblePeriodEnd = VisiblePeriodEnd.Add(m_totalTime);
            }

            // The parameters are rebuilt so that StartTime and EndTime take the shifted period.
            RefreshResults(GetUpdatedSearchParameters_(m_searchParameters));
            m_observer?.NotifyPeriodChanged();
        }

        bool CanGoPrevious_()
        {
            return true;
        }

        bool CanGoNext_()
        {
            // Next is allowed only while the period end, in local time, is not later than now.
            return PeriodEnd.ToLocalTime().CompareTo(DateTime.Now) <= 0;
        }

        void NextPeriod_()
        {
            UserChangedTimeRangePeriod_(SearchTimeRangeType.After);
        }

        void RefreshLongTimeRange_()
        {
            // Ranges of 7 days or more use 30-minute buckets with 15-minute columns; shorter
            // ranges use 5-minute buckets with 2.5-minute columns.
            if (PeriodEnd - PeriodStart >= TimeSpan.FromDays(7))
            {
                IsLongTimeRange = true;
                m_roundingTime = TimeSpan.FromMinutes(30);
                m_roundingHalfTime = TimeSpan.FromMinutes(15);
                LongLoadingElapsed_();
            }
            else
            {
                IsLongTimeRange = false;
                m_roundingTime = TimeSpan.FromMinutes(5);
                m_roundingHalfTime = TimeSpan.FromMinutes(2.5);
            }

            // Assigning each bound to itself runs its setter again, so the bound is rounded to the
            // rounding step just chosen.
            PeriodStart = PeriodStart;
            PeriodEnd = PeriodEnd;
            VisiblePeriodEnd = VisiblePeriodEnd;
            VisiblePeriodStart = VisiblePeriodStart;
        }

        async void OnSearchSessionResultsChanged_(IEnumerable<ISearchResultAppearance> addedResults, uint queryId,
            bool isComplete)
        {
            // All returns true on an empty batch, so an empty batch and an all-empty batch are
            // both treated as adding nothing.
            if (addedResults.All(result => result.IsEmpty))
            {
                addedResults = Enumerable.Empty<ISearchResultAppearance>();
            }

            m_loadingResults.AddRange(addedResults);
            // Source results are removed from the buffer, so only found appearances are counted;
            // sources appear only as starred markers.
            m_loadingResults.RemoveAll(item => item.IsSourceResult);

            // Star markers are rebuilt on every batch from the sources whose timestamps lie inside
            // the current period, each with height 1.
            var searchSources = m_searchParameters.SearchSources.Where(s => new TimeRange(PeriodStart, PeriodEnd).ContainsTime(s.TimeStamp)).ToList();
            if (searchSources.Any())
            {
                m_starredResults = AddEdgesToResults_(searchSources.Select(item =>
                    new AppearanceSearchOverviewItem(item.TimeStamp, 1)));
            }
            else
            {
                m_starredResults = new ObservableCollection<AppearanceSearchOverviewItem>();
            }

            // Columns are built only once the query is complete and has results; partial batches
            // only update stars and status.
            if (isComplete && m_loadingResults.Any())
            {
                var groupedResults = GetOrderedResultsGroupedByDate_(m_loadingResults);
                var filteredResultsByMax = FilterGroupedResults_(groupedResults, CalculateMax_);
                // The lower bound is 5% below the smallest bucket value; a minimum of 0.8 gives
                // 0.76.
                m_minValue = filteredResultsByMax.Min(item => item.Y) * 0.95;
                m_maxValue = filteredResultsByMax.Max(item => item.Y);

                var loadingResults = m_loadingResults;
                // Filling columns runs on a worker thread; ConfigureAwait(true) resumes on the
                // captured context so m_source is changed there.
                var newResults = await Task.Run(() => AddEmptyColumnsToResults_(filteredResultsByMax)).ConfigureAwait(true);

                // A newer query replaced the buffer while this batch was processed, so it is dropped.
                if (!ReferenceEquals(loadingResults, m_loadingResults))
                {
                    return;
                }

                m_source.AddRange(newResults);
            }

            // The view must be refreshed by hand because m_source is a plain List.
            Results.Refresh();

            // Every batch sets Done and stops the timer, complete or not, unless the server was
            // marked unavailable.
            if (Status != AppearanceSearchOverviewStatus.ServerUnavailable)
            {
                Status = AppearanceSearchOverviewStatus.Done;
            }

            m_overviewTimer.Stop();
            RaisePropertyChanged_(() => MinValue);
            RaisePropertyChanged_(() => MaxValue);
            RaisePropertyChanged_(() => StarredResults);

            if (isComplete)
            {
                ms_logger.Debug("Timebar results finished Query {0} at time: {1} ", queryId,
                    DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss.fff"));
            }
        }

        /// <summary>
        ///     Copies the <see cref="source" /> but surrounds it with two default instances, before beginning and after end.
        /// </summary>
        ObservableCollection<AppearanceSearchOverviewItem> AddEdgesToResults_(
            IEnumerable<AppearanceSearchOverviewItem> source)
        {
            // Zero-height points at PeriodStart and PeriodEnd bracket the stars; after ordering by
            // X, each star stands alone between the edges.
            var result = new List<AppearanceSearchOverviewItem>
            {
                new AppearanceSearchOverviewItem(PeriodStart, 0)
            };

            result.AddRange(source);
            result.Add(new AppearanceSearchOverviewItem(PeriodEnd, 0));

            return new ObservableCollection<AppearanceSearchOverviewItem>(result.OrderBy(item => item.X));
        }

        /// <summary>
        ///     Adds empty columns to the results when there are columns missing
        /// </summary>
        IEnumerable<AppearanceSearchOverviewItem> AddEmptyColumnsToResults_(IEnumerable<AppearanceSearchOverviewItem> source)
        {
            var searchResultList = source.ToList();
            var emptyList = new List<AppearanceSearchOverviewItem>();

            emptyList.AddRange(searchResultList);

            // Steps run in half-bucket increments from PeriodStart to PeriodEnd inclusive. Each
            // step with no matching bucket key gets a zero column, so a 6-hour period with
            // 2.5-minute steps has 145 positions.
            for (var sTime = PeriodStart; sTime <= PeriodEnd; sTime += m_roundingHalfTime)
            {
                // Both sides are compared in local time, because X returns a local value.
                if (!searchResultList.Any(item => item.X == sTime.ToLocalTime()))
                {
                    emptyList.Add(new AppearanceSearchOverviewItem(sTime, 0f));
                }
            }

            return emptyList.OrderBy(item => item.X);
        }

        double CalculateMax_(IEnumerable<ISearchResultAppearance> group)
            => group.Max(item => item.Confidence);

        List<IGrouping<DateTime, ISearchResultAppearance>> GetOrderedResultsGroupedByDate_(
            IEnumerable<ISearchResultAppearance> loadingResults)
        {
            // Each bucket key is the middle of its rounding slot. With 5-minute rounding, 10:03
            // rounds up to 10:05, and 10:05 − 2.5 min gives 10:02:30.
            return loadingResults.OrderBy(item => item.ObjectTime)
                                 .GroupBy(item =>
                                     DateTimeOps.RoundUp(item.ObjectTime, m_roundingTime) - m_roundingHalfTime)
                                 .ToList();
        }

        /// <summary>
        /// Turns each time bucket into one point, with the bucket key as X and the given function's
        /// value over the bucket's results as Y.
        /// </summary>
        static List<AppearanceSearchOverviewItem> FilterGroupedResults_(
            IEnumerable<IGrouping<DateTime, ISearchResultAppearance>> groupedResults,
            Func<IEnumerable<ISearchResultAppearance>, double> calculateRelevance)
        {
            return groupedResults.Select(
                                     item => new AppearanceSearchOverviewItem(item.Key, calculateRelevance(item)))
                                 .ToList();
        }

        AppearanceSearchParameters GetUpdatedSearchParameters_(AppearanceSearchParameters updateSearchParameters)
        {
            // The copy keeps sources, devices and tags but takes its time bounds from the current
            // period, so the period must be set before this is called.
            return new AppearanceSearchParameters(updateSearchParameters)
            {
                // These are constants for overview-type searches
                MinimumConfidence = 0f,
                NumResultsCap = (uint)m_resultsCountCap,

                StartTime = PeriodStart,
                EndTime = PeriodEnd,

                SearchType = AppearanceSearchType.Search,
                IntervalTime = m_roundingHalfTime
            };
        }

        readonly ICommand m_nextCommand;
        readonly ICommand m_previousCommand;
        readonly ICollectionView m_resultsMax;
        readonly ISearchSession<ISearchResultAppearance> m_searchSession;
        readonly List<AppearanceSearchOverviewItem> m_source;
        readonly int m_resultsCountCap;
        double m_maxValue;
        ObservableCollection<AppearanceSearchOverviewItem> m_starredResults;
        DateTime m_periodStart;
        DateTime m_periodEnd;
        DateTime m_visiblePeriodEnd;
        DateTime m_visiblePeriodStart;
        bool m_isLongTimeRange;
        TimeSpan m_totalTime;
        AppearanceSearchOverviewStatus m_status;
        List<ISearchResultAppearance> m_loadingResults;
        AppearanceSearchParameters m_searchParameters;
        TimeSpan m_roundingTime = TimeSpan.FromMinutes(5);
        TimeSpan m_roundingHalfTime = TimeSpan.FromMinutes(2.5);
        double m_minValue;
        readonly AppearanceSearchOverviewTimer m_overviewTimer;
        IAppearanceSearchNotifier m_observer;

        #endregion
    }
}
