namespace GuiClr.App.Enums
{
    /// <summary>
    /// Call-sites for ExportManager.AddToExportTabPanel.
    /// </summary>
    public enum ExportEntryPoint
    {
        /// <summary>
        /// The value is kept so that errors can name where an export came from, and the two
        /// QuickExport points are separate from the generic ones.
        /// </summary>
        Timeline,
        RecordedSnapshot,
        ExportAdd,
        Bookmark,
        Alarm,
        AppearanceSearch,
        IdentitySearch,
        EventSearchResult,
        MotionSearchResult,
        ThumbnailSearchResult,
        POSSearchResult,
        LPRSearchResult,
        History,
        ExportDefaultFileName,
        LiveSnapshot,
        FaceSearch,
        QuickExportTimeline,
        QuickExportImagePanel,
        RightClickMenu,
        EventsMenu,
        SearchResultsMenu,
        Toolbar,
        Unknown,

        // The short names the export's default-name factory uses.
        Timebar = Timeline,
        Snapshot = RecordedSnapshot,
        Event = EventSearchResult,
        Motion = MotionSearchResult,
        Thumbnail = ThumbnailSearchResult,
        POS = POSSearchResult,
        LPR = LPRSearchResult,
        FileName = ExportDefaultFileName,

        /// <summary>
        /// The names the export views, items and focus-of-attention cards (018) start exports from.
        /// </summary>
        FromTimeline = Timeline,
        ContextMenu = RightClickMenu,
        Export = ExportAdd,
        VideoMenu = ExportAdd,
        ClipsMenu = ExportAdd,
        DrawingTool = LiveSnapshot,
        FocusAndAttention = Alarm,
        KeyFrameTimelineExport = QuickExportTimeline,
        KeyframeExport = QuickExportImagePanel,
        // The name 029's focus-of-attention export uses.
        ExportFromFocus_Attention = Alarm,
        // The names 034's search panels and tasks start exports from.
        Alarms = Alarm,
        AlarmResult = Alarm,
        SearchResults = SearchResultsMenu,
        BookmarkSearch = Bookmark,
        EventSearch = EventSearchResult,
        LprSearch = LPRSearchResult,
        eExportSearchResult = MotionSearchResult,
        Other = Unknown
    }
}
