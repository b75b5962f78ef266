using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using EagleClr;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// One license plate watch list match, as the LPR match event reports it.
    /// </summary>
    public class LicensePlateMatchDetails
    {
        public DateTime Time { get; set; }
        public string DetectedPlate { get; set; }
        public string MatchedPlate { get; set; }
        public string MatchedWatchlist { get; set; }
        public float Confidence { get; set; }
        public DeviceGid DeviceGid { get; set; }

        public string Server
        {
            get
            {
                var cluster = DeviceGid == null ? null : GuiManager.Instance.SystemCatalog.GetCluster(DeviceGid.ToClusterGid);
                return cluster != null ? cluster.Name : string.Empty;
            }
        }

        public string Device
        {
            get
            {
                var entity = DeviceGid == null ? null : GuiManager.Instance.SystemCatalog.GetEntity(DeviceGid);
                return entity != null ? entity.Name : string.Empty;
            }
        }
    }

    /// <summary>
    /// The modeless window content that lists the license plate matches of this session. The
    /// GuiManager keeps one instance, stores every match in Matches and shows it as a singleton.
    /// </summary>
    public class LicensePlateMatch : UserControl
    {
        public LicensePlateMatch()
        {
            Matches = new MatchTable(Refresh_);
            MinWidth = 640;
            MinHeight = 240;

            var grid = new GridView();
            foreach (LicensePlateMatchesSortType column in Enum.GetValues(typeof(LicensePlateMatchesSortType)))
            {
                var header = new GridViewColumnHeader { Content = Localization.GetString("LicensePlateMatches" + column), Tag = column };
                header.Click += (sender, e) => Sort_((LicensePlateMatchesSortType)((GridViewColumnHeader)sender).Tag);
                grid.Columns.Add(new GridViewColumn { Header = header, DisplayMemberBinding = new Binding(column.ToString()) });
            }
            m_list = new ListView { View = grid };
            Content = m_list;
        }

        /// <summary>
        /// Matches keyed on time and watch list; setting an entry refreshes the list.
        /// </summary>
        public MatchTable Matches { get; }

        /// <summary>
        /// A second click on the same column reverses the order.
        /// </summary>
        private void Sort_(LicensePlateMatchesSortType sortType)
        {
            m_bDescending = sortType == m_sortType && !m_bDescending;
            m_sortType = sortType;
            Refresh_();
        }

        private void Refresh_()
        {
            Func<LicensePlateMatchDetails, object> key;
            switch (m_sortType)
            {
                case LicensePlateMatchesSortType.DetectedPlate: key = m => m.DetectedPlate; break;
                case LicensePlateMatchesSortType.MatchedPlate: key = m => m.MatchedPlate; break;
                case LicensePlateMatchesSortType.Confidence: key = m => m.Confidence; break;
                case LicensePlateMatchesSortType.Server: key = m => m.Server; break;
                case LicensePlateMatchesSortType.Device: key = m => m.Device; break;
                case LicensePlateMatchesSortType.MatchedWatchlist: key = m => m.MatchedWatchlist; break;
                default: key = m => m.Time; break;
            }
            m_list.ItemsSource = (m_bDescending ? Matches.Values.OrderByDescending(key) : Matches.Values.OrderBy(key)).ToList();
        }

        /// <summary>
        /// The match store: an indexer that replaces an entry under the same key.
        /// </summary>
        public class MatchTable
        {
            internal MatchTable(Action changed)
            {
                m_changed = changed;
            }

            public LicensePlateMatchDetails this[Tuple<DateTime, string> key]
            {
                get { return m_matches[key]; }
                set
                {
                    m_matches[key] = value;
                    m_changed();
                }
            }

            public IEnumerable<LicensePlateMatchDetails> Values
            {
                get { return m_matches.Values; }
            }

            private readonly Dictionary<Tuple<DateTime, string>, LicensePlateMatchDetails> m_matches = new Dictionary<Tuple<DateTime, string>, LicensePlateMatchDetails>();
            private readonly Action m_changed;
        }

        private readonly ListView m_list;
        private LicensePlateMatchesSortType m_sortType = LicensePlateMatchesSortType.Time;
        private bool m_bDescending = true;
    }
}
