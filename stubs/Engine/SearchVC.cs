// Stand-in for the native client engine's half of GuiClr.Search.SearchVC (the engine is a host
// program that is not rebuilt here; see README). The engine ran event, pixel, object, plate, alarm and POS
// searches over the servers' recordings and transactions; this stand-in has no recordings, so a search reports
// that it runs and ends with no results. It keeps the result list the panels page through, sorts it and exports it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GuiClr.App;
using Interop.Layouts;

namespace GuiClr.Search
{
    public partial class SearchVC
    {
        /// <summary>
        /// The error ExportResults reports when the file cannot be written.
        /// </summary>
        private const int k_exportWriteError = 1;

        private readonly List<ISearchResult> m_results = new List<ISearchResult>();
        private SearchSort m_sort = SearchSort.TimeAscend;
        private bool m_bSortAscending;
        private bool m_bSearching;

        protected override unsafe NativeBsqBlock* CreateModel_(NativeBsqBlock* pBlock)
        {
            return pBlock;
        }

        protected override void AttachCbs_()
        {
        }

        private void Destruct_()
        {
            m_results.Clear();
        }

        public int ResultCount
        {
            get { return m_results.Count; }
        }

        /// <summary>
        /// Up to count results from startIndex on, clipped to what the search found.
        /// </summary>
        public List<ISearchResult> GetResults(int startIndex, int count)
        {
            if (startIndex < 0 || startIndex >= m_results.Count || count <= 0)
                return new List<ISearchResult>();
            return m_results.GetRange(startIndex, Math.Min(count, m_results.Count - startIndex));
        }

        public void StartEventSearch(List<DeviceGid> devices, EventSearchType eventType, DateTime startTime, DateTime endTime)
        {
            RunSearch_();
        }

        public void StartLprSearch(List<DeviceGid> devices, string searchString, float confidence, DateTime startTime, DateTime endTime)
        {
            RunSearch_();
        }

        public void StartAlarmSearch(SortedSet<AlarmGid> alarms, DateTime startTime, DateTime endTime)
        {
            RunSearch_();
        }

        public void StartPosSearch(List<TextSourceGid> textSources, SearchString searchString, DateTime startTime, DateTime endTime)
        {
            RunSearch_();
        }

        public void StartPixelSearch(DeviceGid device, ImagePanel.FeatureVector featureVector, float threshold, TimeSpan joinThreshold, DateTime startTime, DateTime endTime)
        {
            RunSearch_();
        }

        public void StartDetectionBoxSearch(DeviceGid device, DateTime startTime, DateTime endTime, ImagePanel.AnalyticROI region, uint dwellTime, float certainty,
            DetectionClasses detectionClasses, DetectionSubclasses detectionSubclasses, bool joinResults, uint joinThreshold)
        {
            RunSearch_();
        }

        public void CancelSearch()
        {
            SetSearching_(false);
        }

        public void SetSort(SearchSort sort, bool isAscending)
        {
            m_sort = sort;
            m_bSortAscending = isAscending;
            Sort_();
            raise_ResultsChanged();
        }

        /// <summary>
        /// Writes one line per result: start, end, device, event name and description, tab separated.
        /// </summary>
        public void ExportResults(string fileName)
        {
            try
            {
                File.WriteAllLines(fileName, m_results.Select(r => string.Join("\t",
                    r.StartTime.ToString("o"), r.EndTime.ToString("o"), r.DeviceId, r.EventName, r.Description)));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                raise_ExportError(k_exportWriteError);
            }
        }

        /// <summary>
        /// A new search drops the last one's results; with no recordings to search, it ends at once.
        /// </summary>
        private void RunSearch_()
        {
            SetSearching_(true);
            m_results.Clear();
            raise_ResultsChanged();
            SetSearching_(false);
        }

        private void SetSearching_(bool bSearching)
        {
            if (m_bSearching == bSearching)
                return;
            m_bSearching = bSearching;
            raise_Searching(bSearching);
        }

        private void Sort_()
        {
            Func<ISearchResult, object> key;
            if (m_sort == SearchSort.Description)
                key = r => r.Description ?? string.Empty;
            else
                key = r => r.StartTime;
            var sorted = (m_bSortAscending ? m_results.OrderBy(key) : m_results.OrderByDescending(key)).ToList();
            m_results.Clear();
            m_results.AddRange(sorted);
        }
    }
}

/// <summary>
/// The engine's start values for the native globals that 002 initializes (Module1.csk and the
/// others); the stand-in engine starts them at zero.
/// </summary>
internal partial class Module1
{
    internal static int kna() => 0;

    internal static int knb() => 0;
}
