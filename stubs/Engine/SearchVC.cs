// Stand-in for the native client engine's half of GuiClr.Search.SearchVC (the engine is a host
// program that is not rebuilt here; see README). The engine ran event, pixel, object, plate, alarm and POS
// searches over the servers' recordings and transactions; this stand-in has no recordings: an event, motion or
// detection-box search answers from the site file's "events" (stubs/Server/site.json: camera, kind, start, end),
// those on the chosen cameras, of the chosen kinds, overlapping the range, and an alarm search from the chosen
// alarms' activations there; each becomes a result through the search result factory. A plate search answers from
// the "LicensePlate" events (plate, read confidence), a POS search from the site's text-source "transactions" (lines),
// a pixel search from the motion events' "cells" that fall in the region drawn.
// It keeps the result list the panels page through, sorts it and exports it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GuiClr.App;
using Interop.Layouts;
using Newtonsoft.Json.Linq;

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
            EventSearchType kind;
            RunSearch_(SiteEvents_(devices, startTime, endTime)
                .Where(e => Enum.TryParse((string)e.Value["kind"], out kind) && (eventType & kind) != 0)
                .Select(e => EventResult_(e.Key, e.Value)));
        }

        /// <summary>
        /// The site's plate reads ("LicensePlate" events with their "plate" and read "confidence") on the
        /// chosen cameras in the range, read at least as surely as asked, whose plate holds the search
        /// text ('*' any run, '?' any one character; case and spaces ignored; no text: every plate).
        /// The search confidence is the share of the plate the text's own characters make up.
        /// </summary>
        public void StartLprSearch(List<DeviceGid> devices, string searchString, float confidence, DateTime startTime, DateTime endTime)
        {
            string text = Regex.Replace(searchString ?? string.Empty, @"\s", string.Empty);
            var pattern = new Regex(Regex.Escape(text).Replace(@"\*", ".*").Replace(@"\?", "."), RegexOptions.IgnoreCase);
            RunSearch_(from e in SiteEvents_(devices, startTime, endTime)
                       where (string)e.Value["kind"] == "LicensePlate" && (float)(e.Value["confidence"] ?? 1) >= confidence
                       let plate = Regex.Replace((string)e.Value["plate"], @"\s", string.Empty)
                       where pattern.IsMatch(plate)
                       select m_searchResultFactory.CreateSearchResultLpr(e.Key, (DateTime)e.Value["start"], (DateTime)e.Value["end"], (string)e.Value["plate"],
                           Math.Min(1f, (float)text.Count(char.IsLetterOrDigit) / plate.Length), (float)(e.Value["confidence"] ?? 1)));
        }

        /// <summary>
        /// Each activation of a chosen alarm in the range, at the server of the alarm's first camera.
        /// </summary>
        public void StartAlarmSearch(SortedSet<AlarmGid> alarms, DateTime startTime, DateTime endTime)
        {
            JObject site = ClusterManager.LoadSite_();
            RunSearch_(from alarmGid in alarms
                       from alarm in site["alarms"].Where(a => (Guid)a["id"] == Guid.Parse(alarmGid.GidAsString))
                       let camera = site["cameras"].First(c => (Guid)c["id"] == (Guid)alarm["cameras"][0])
                       from time in alarm["activated"].Select(t => (DateTime)t)
                       where InRange_(time, time, startTime, endTime)
                       select m_searchResultFactory.CreateSearchResultAlarm(alarmGid, alarmGid, new ServerGid(new EagleClr.Uuid((Guid)camera["server"]), alarmGid.ToClusterGid),
                           (string)alarm["name"], (string)alarm["name"], string.Empty, string.Empty, null, time));
        }

        /// <summary>
        /// The site's "transactions" (text source, start, end, lines) of the chosen text sources in the
        /// range with a line matching the search string as its type reads it (plain, '*'/'?' wildcards
        /// or a regular expression; by case and whole word as asked); the result names the first such line.
        /// </summary>
        public void StartPosSearch(List<TextSourceGid> textSources, SearchString searchString, DateTime startTime, DateTime endTime)
        {
            string text = searchString.Type == SearchStringType.REGEX ? searchString.Text : Regex.Escape(searchString.Text);
            if (searchString.Type == SearchStringType.WILDCARD)
                text = text.Replace(@"\*", ".*").Replace(@"\?", ".");
            if (searchString.MatchType.HasFlag(SearchMatchType.WHOLE_WORD))
                text = @"\b" + text + @"\b";
            Regex pattern;
            try
            {
                pattern = new Regex(text, searchString.MatchType.HasFlag(SearchMatchType.CASE) ? RegexOptions.None : RegexOptions.IgnoreCase);
            }
            catch (ArgumentException)
            {
                // A regular expression that does not parse: each chosen source's server answers InvalidArgument.
                RunSearch_();
                foreach (TextSourceGid source in textSources)
                    raise_Error(new EagleClr.Uuid(Guid.Parse(source.ToServerGid.GidAsString)), (int)EagleClr.Error.InvalidArgument);
                return;
            }
            JObject site = ClusterManager.LoadSite_();
            RunSearch_(from source in textSources
                       from t in site["transactions"] ?? new JArray()
                       where (Guid)t["textSource"] == Guid.Parse(source.GidAsString) && InRange_((DateTime)t["start"], (DateTime)t["end"], startTime, endTime)
                       let line = t["lines"].Select(l => (string)l).ToList().FindIndex(pattern.IsMatch)
                       where line >= 0
                       select m_searchResultFactory.CreateSearchResultPos(source.ToServerGid, source,
                           (string)site["textSources"].First(s => (Guid)s["id"] == (Guid)t["textSource"])["name"], (DateTime)t["start"], (DateTime)t["end"], new Transaction(), line));
        }

        /// <summary>
        /// With no frames to compare, the camera's motion events in the range stand for the pixel
        /// changes: an event is found when it moved in the region (the feature vector's blocks) and
        /// the share of the region's blocks it moved in reaches the threshold.
        /// </summary>
        public void StartPixelSearch(DeviceGid device, ImagePanel.FeatureVector featureVector, float threshold, TimeSpan joinThreshold, DateTime startTime, DateTime endTime)
        {
            RunSearch_(SiteEvents_(new[] { device }, startTime, endTime).Where(e => (string)e.Value["kind"] == nameof(EventSearchType.CameraEvent))
                .Select(e => new { Event = e.Value, Share = featureVector.GetMotionAmount(Motion_(e.Value["cells"])) })
                .Where(e => e.Share > 0 && e.Share >= threshold)
                .Select(e => m_searchResultFactory.CreateSearchResultPixel(device, (DateTime)e.Event["start"], (DateTime)e.Event["end"])));
        }

        /// <summary>
        /// A motion event's "cells" ([column, row] of the camera frame's 16-pixel blocks, the grid the
        /// pixel search's region editor draws on) as the blocks of a feature vector.
        /// </summary>
        private static ImagePanel.FeatureVector Motion_(JToken cells)
        {
            var blocks = (cells ?? new JArray()).Select(c => new { X = (int)c[0], Y = (int)c[1] }).ToList();
            var motion = new ImagePanel.FeatureVector(blocks.Select(b => b.X + 1).DefaultIfEmpty().Max(), blocks.Select(b => b.Y + 1).DefaultIfEmpty().Max(), 0, 0, 16);
            blocks.ForEach(b => motion.SetRect(b.X, b.Y, 1, 1, true));
            return motion;
        }

        /// <summary>
        /// The camera's objects in the range (events whose kind is a detection class) of the chosen
        /// classes and at least the certainty asked for; the object id is the event's place in the file.
        /// </summary>
        public void StartDetectionBoxSearch(DeviceGid device, DateTime startTime, DateTime endTime, ImagePanel.AnalyticROI region, uint dwellTime, float certainty,
            DetectionClasses detectionClasses, DetectionSubclasses detectionSubclasses, bool joinResults, uint joinThreshold)
        {
            DetectionClass objectClass;
            RunSearch_(SiteEvents_(new[] { device }, startTime, endTime)
                .Where(e => Enum.TryParse((string)e.Value["kind"], out objectClass) && detectionClasses[objectClass] && (float)(e.Value["confidence"] ?? 1) >= certainty)
                .Select(e => m_searchResultFactory.CreateSearchResultDetectionBox(device, (DateTime)e.Value["start"], (DateTime)e.Value["end"],
                    (uint)((JArray)e.Value.Parent).IndexOf(e.Value), (string)e.Value["kind"], (float)(e.Value["confidence"] ?? 1))));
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
        /// A new search drops the last one's results; it ends at once with the ones found, sorted.
        /// </summary>
        private void RunSearch_(IEnumerable<ISearchResult> found = null)
        {
            SetSearching_(true);
            m_results.Clear();
            if (found != null)
                m_results.AddRange(found.Where(r => r != null));
            Sort_();
            raise_ResultsChanged();
            SetSearching_(false);
        }

        /// <summary>
        /// The site file's events on the given cameras overlapping the range, each with its camera.
        /// </summary>
        internal static IEnumerable<KeyValuePair<DeviceGid, JToken>> SiteEvents_(IEnumerable<DeviceGid> devices, DateTime startTime, DateTime endTime)
        {
            JObject site = ClusterManager.LoadSite_();
            return from device in devices
                   from e in site["events"]
                   where (Guid)e["camera"] == Guid.Parse(device.GidAsString) && (Guid)site["cluster"]["id"] == Guid.Parse(device.ToClusterGid.GidAsString)
                       && InRange_((DateTime)e["start"], (DateTime)e["end"], startTime, endTime)
                   select new KeyValuePair<DeviceGid, JToken>(device, e);
        }

        private static bool InRange_(DateTime start, DateTime end, DateTime rangeStart, DateTime rangeEnd)
        {
            return start.ToUniversalTime() <= rangeEnd.ToUniversalTime() && end.ToUniversalTime() >= rangeStart.ToUniversalTime();
        }

        /// <summary>
        /// An event search's result for a site event by its kind; a kind with no result of its own gives none.
        /// </summary>
        private ISearchResult EventResult_(DeviceGid device, JToken e)
        {
            DateTime start = (DateTime)e["start"], end = (DateTime)e["end"];
            switch ((string)e["kind"])
            {
                case nameof(EventSearchType.CameraEvent): return m_searchResultFactory.CreateSearchResultMotion(device, start, end);
                case nameof(EventSearchType.ExternalEvent): return m_searchResultFactory.CreateSearchResultDigitalInput(device, start, end, device);
                case nameof(EventSearchType.Presence): return m_searchResultFactory.CreateSearchResultPresence(device, start, end);
                case nameof(EventSearchType.PresenceDwell): return m_searchResultFactory.CreateSearchResultPresenceDwell(device, start, end);
                case nameof(EventSearchType.Tampering): return m_searchResultFactory.CreateSearchResultTampering(device, start, end);
                case nameof(EventSearchType.UnusualMotion): return m_searchResultFactory.CreateSearchResultAnomalyEvent(device, start, end);
                case nameof(EventSearchType.ArbitraryEvent): return m_searchResultFactory.CreateSearchResultArbitraryEvent(device, start, end, (string)e["name"]);
                default: return null;
            }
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
