/*
 * Runs a POS search over text sources and ties the chosen text source to its cameras. OnSearch_
 * builds a SearchString from the search text, the method label and the match-case and whole-word
 * flags, then starts the search through m_searchVC for the checked text sources over the panel's
 * time range. When the checked objects or the selected result change, SetActiveTextSource_ fills
 * m_activeDevices and m_textSourceDevices from the text source's filtered cameras. While the panel
 * is active, it also marks those devices active in Grid mode on the parent window's tracker.
 * Properties raise OnPropertyChanged_ so the bound PosSearchPanelUI stays in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr;
using GuiClr.Search;
using GuiClr.ImagePanel;
using EagleClr;
using EagleCs;

using Enums = GuiClr.App.Enums;

using Exception = System.Exception;

namespace GuiClr.Search
{
    public class PosSearchPanel : SearchPanel
    {
        /// <summary>
        /// OnSearch_ maps SearchMethod back to a SearchStringType by comparing it with these
        /// localized labels, so any other value ends up as NORMAL.
        /// </summary>
        private static readonly string k_searchMethodNormal = Localization.GetString("SearchPosMethodNormal");
        private static readonly string k_searchMethodWildcards = Localization.GetString("SearchPosMethodWildCards");
        private static readonly string k_searchMethodRegex = Localization.GetString("SearchPosMethodRegex");

        private string m_searchString = "";
        private string m_searchMethod = k_searchMethodWildcards;
        /// <summary>
        /// Static and shared by every panel instance; SearchMethods hands it to the UI as the list
        /// of choices.
        /// </summary>
        private static List<string> m_searchMethods = new List<string>{k_searchMethodNormal, k_searchMethodWildcards, k_searchMethodRegex};

        ActiveObjectTracker m_activeObjectTracker;
        /// <summary>
        /// Devices this panel has set active on the tracker, kept so they can be switched off again
        /// when the text source, parent window or Active state changes; the set holds no
        /// duplicates.
        /// </summary>
        SortedSet<DeviceGid> m_activeDevices = new SortedSet<DeviceGid>();
        bool m_matchcase;
        bool m_wholeword;

        TextSourceInfo m_activeTextSource;
        /// <summary>
        /// Holds only camera entities, ordered by Name through the Comparison set in the
        /// constructor.
        /// </summary>
        ObservableMap<DeviceGid, EntityInfo> m_textSourceDevices = new ObservableMap<DeviceGid, EntityInfo>();
        bool m_bShowTextSourceDevices;
        PosSearchPanelUI m_ui;

        public PosSearchPanel(TimeRange? selection = null) : base(selection)
        {
            Text = Localization.GetString("SearchPanelPosTitle");
            SearchContext = Enums.ExportEntryPoint.POS;
            Category = Enums.DataTrackingCategories.PosSearch;
            m_textSourceDevices.Comparison = (e1, e2) => e1.Name.CompareTo(e2.Name);

            m_ui = new PosSearchPanelUI();
            // Makes the public properties below the binding source for the XAML view.
            m_ui.DataContext = this;

            // A search the server refuses (a pattern that does not parse) shows the warning.
            m_searchVC.Error += HandleError_;

            // The tracker may be null until a parent window exists; OnParentViewWindowChanged_
            // fetches it later.
            if(ParentViewWindow != null)
                m_activeObjectTracker = ParentViewWindow.ActiveObjectTracker;
        }

        // we display a result pane and a section to run the search
        public override System.Windows.FrameworkElement TabContent
        {
            get
            {
                return m_ui;
            }
        }

        /// <summary>
        /// Devices are switched off on the old tracker before the new one is taken; otherwise the
        /// previous window would keep them active. On the new tracker they follow the panel's
        /// current Active value.
        /// </summary>
        protected override void OnParentViewWindowChanged_()
        {
            base.OnParentViewWindowChanged_();
            if (m_activeObjectTracker != null)
            {
                foreach (var device in m_activeDevices)
                {
                    m_activeObjectTracker.SetActive(device, StreamMode.Grid, false);
                }
            }
            if (ParentViewWindow != null)
            {
                m_activeObjectTracker = ParentViewWindow.ActiveObjectTracker;
                if (m_activeObjectTracker != null)
                {
                    foreach (var device in m_activeDevices)
                    {
                        m_activeObjectTracker.SetActive(device, StreamMode.Grid, Active);
                    }
                }
            }
        }

        protected override void OnActiveChanged_()
        {
            base.OnActiveChanged_();

            // Activate m_activeDevices
            foreach (var device in m_activeDevices)
            {
                // Passes the panel's new Active value on to every device of the active text
                // source.
                m_activeObjectTracker.SetActive(device, StreamMode.Grid, Active);
            }
        }

        protected override void OnSearchResultChanged_()
        {
            DeviceGid hilightingDevice = null;

            // If the result resolves to a text source, that source becomes active, and the
            // highlight goes on its first linked camera, which comes from the unfiltered list.
            // Otherwise the timeline highlight is cleared.
            var result = SelectedSearchResult as SearchResultPos;
            if (result != null)
            {
                var info = GuiManager.Instance.SystemCatalog.GetTextSource(result.TextSourceId);
                if (info != null)
                {
                    SetActiveTextSource_(info);
                    hilightingDevice = info.LinkedCameras.FirstOrDefault();
                }
            }

            if(hilightingDevice != null)
            {
                // result is non-null here, because hilightingDevice is only set inside the result
                // check.
                Playback.SetHilight(new TimelineHilightDevice(hilightingDevice, result.StartTime, result.EndTime), true);
            }
            else
            {
                Playback.SetHilight(null, false);
            }

            base.OnSearchResultChanged_();
        }

        /// <summary>
        /// Selecting a text source with the same id returns early, so picking another result from
        /// the same source keeps the device lists. A null info clears the lists and the active
        /// device.
        /// </summary>
        private void SetActiveTextSource_(TextSourceInfo info)
        {
            // check for dups
            if(m_activeTextSource != null && info != null && m_activeTextSource.Id == info.Id)
            {
                return;
            }

            // Only an active panel has switched its devices on, so only then do they need
            // switching off.
            if (Active && m_activeObjectTracker != null)
            {
                foreach (var device in m_activeDevices)
                {
                    m_activeObjectTracker.SetActive(device, StreamMode.Grid, false);
                }
            }
            m_activeDevices.Clear();

            m_activeTextSource = info;
            OnPropertyChanged_("ActiveTextSource");

            m_textSourceDevices.Clear();

            if (info != null)
            {
                DeviceGid defaultDevice = null;
                
                // Use the filtered camera list rather than the linked cameras list.
                var deviceList =
                    DeviceOps.GetFilteredCamerasFromSystemCatalog(info.Id.ToClusterGid, info.LinkedCameras)
                    .ToList();
                // Every filtered device is tracked and, if the panel is active, switched on, but
                // only entities that resolve as cameras join the visible list. Example: for
                // filtered devices [A, B] where A is not a camera, both are tracked, B is listed
                // and B becomes ActiveDevice.
                foreach (var device in deviceList)
                {
                    m_activeDevices.Add(device);
                    if (Active)
                    {
                        ParentViewWindow.ActiveObjectTracker.SetActive(device, StreamMode.Grid, true);
                    }

                    var deviceInfo = GuiManager.Instance.SystemCatalog.GetEntity(device) as EntityInfoCamera;
                    if (deviceInfo != null && deviceInfo.EntityType == EntityInfoType.Camera)
                    {
                        if (defaultDevice == null)
                            defaultDevice = deviceInfo.Id;

                        m_textSourceDevices.Add(deviceInfo.Id, deviceInfo);
                    }
                }
                // The device list is shown only when at least one camera was found.
                ShowTextSourceDevices = m_textSourceDevices.Count > 0;
                ActiveDevice = defaultDevice;
            }
            else
            {
                ShowTextSourceDevices = false;
                ActiveDevice = null;
            }
        }

        protected override void OnSearch_()
        {
            // With nothing checked, no search is started and any earlier results stay as they are.
            if(CheckedObjects == null || CheckedObjects.Count == 0)
            {
                return;
            }

            List<TextSourceGid> textSources = new List<TextSourceGid>();

            // Only text source gids are searched; other checked objects are skipped.
            foreach(Gid gid in CheckedObjects)
            {
                if(gid.Type == GidType.TextSource)
                {
                    textSources.Add(gid as TextSourceGid);
                }
            }

            var searchMethod = SearchStringType.NORMAL;
            if(m_searchMethod == k_searchMethodWildcards)
            {
                searchMethod = SearchStringType.WILDCARD;
            }
            else if (m_searchMethod == k_searchMethodRegex)
            {
                searchMethod = SearchStringType.REGEX;
            }

            // The flags combine: with both set the type is CASE | WHOLE_WORD, with neither it
            // stays NONE.
            var matchType = SearchMatchType.NONE;
            if (m_matchcase)
            {
                matchType = matchType | SearchMatchType.CASE;
            }
            if(m_wholeword)
            {
                matchType = matchType | SearchMatchType.WHOLE_WORD;
            }

            var searchString = new SearchString(m_searchString, searchMethod, matchType);
            // Clears any earlier warning; HandleError_ sets it again if this search fails.
            ErrorText = null;
            m_searchVC.StartPosSearch(textSources, searchString, TimeRange.StartTime, TimeRange.EndTime);
        }

        /// <summary>
        /// Takes the last checked text source. If none is checked, Last throws, and the empty catch
        /// turns that into a null info, which clears the active source.
        /// </summary>
        protected override void OnCheckedObjectsChanged_()
        {
            TextSourceGid textSourceId = null;
            TextSourceInfo info = null;
            try
            {
                textSourceId = CheckedObjects.Last(gid => gid.Type == GidType.TextSource) as TextSourceGid;
                info = GuiManager.Instance.SystemCatalog.GetTextSource(textSourceId);
            }
            catch (Exception) { }

            SetActiveTextSource_(info);
        }

        /// <summary>
        /// The id and error code are not used; every error shows the same incomplete-results
        /// warning.
        /// </summary>
        void HandleError_(EagleClr.Uuid id, int err)
        {
            ErrorText = Localization.GetString("SearchResultIncompleteWarning");
        }

        public override bool IsDescriptionPanelResizable
        {
            get { return true; }
        }

        /// <summary>
        /// Setters only store the value and notify the UI, even when it is unchanged; OnSearch_
        /// reads the values when the search runs.
        /// </summary>
        public string SearchString
        {
            get
            {
                return m_searchString;
            }
            set
            {
                m_searchString = value;
                OnPropertyChanged_("SearchString");
            }
        }

        public bool IsMatchCase
        {
            get
            {
                return m_matchcase;
            }
            set
            {
                m_matchcase = value;
                OnPropertyChanged_("IsMatchCase");
            }
        }

        public bool IsWholeWord
        {
            get
            {
                return m_wholeword;
            }
            set
            {
                m_wholeword = value;
                OnPropertyChanged_("IsWholeWord");
            }
        }

        public string SearchMethod
        {
            get
            {
                return m_searchMethod;
            }
            set
            {
                m_searchMethod = value;
                OnPropertyChanged_("SearchMethod");
            }
        }

        public TextSourceInfo ActiveTextSource
        {
            get
            {
                return m_activeTextSource;
            }
        }

        /// <summary>
        /// Gives the map to the binding as a non-generic sequence.
        /// </summary>
        public IEnumerable TextSourceDevices
        {
            get
            {
                return m_textSourceDevices;
            }
        }

        public bool ShowTextSourceDevices
        {
            get
            {
                return m_bShowTextSourceDevices;
            }
            set
            {
                m_bShowTextSourceDevices = value;
                OnPropertyChanged_("ShowTextSourceDevices");
            }
        }

        public List<string> SearchMethods
        {
            get
            {
                return m_searchMethods;
            }
        }

        /// <summary>
        /// After the base class handles the sync change, the image panel is told that playback
        /// changed.
        /// </summary>
        protected override void OnGlobalSyncChanged_(bool bIsGloballySynced)
        {
            base.OnGlobalSyncChanged_(bIsGloballySynced);

            var panel = GetImagePanel_();
            if (panel != null)
                panel.PlaybackChanged();
        }
    }
}
