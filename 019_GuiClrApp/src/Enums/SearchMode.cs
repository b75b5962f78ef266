namespace GuiClr.App.Enums
{
    /// <summary>
    /// An enumeration of all searching and filtering enumerations for SearchesTab
    /// </summary>
    public enum SearchMode
    {
        /// <summary>
        /// Used for closing search panel
        /// </summary>
        none,

        /// <summary>
        /// Used for MotionSearch panel
        /// </summary>
        eventQuery,

        /// <summary>
        /// Used for Visual Search panel
        /// </summary>
        pixelQuery,

        /// <summary>
        /// Used for License Plate Search panel
        /// </summary>
        lprQuery,

        /// <summary>
        /// Used for Thumbnail Search panel
        /// </summary>
        thumbnailQuery,

        /// <summary>
        /// Used for POS Search panel
        /// </summary>
        posQuery,

        /// <summary>
        /// Used for Alarm Search panel
        /// </summary>
        alarmQuery,

        /// <summary>
        /// Used for Bookmark Search panel
        /// </summary>
        bookmarkQuery,

        /// <summary>
        /// Used for Appearance Search panel
        /// </summary>
        appearanceSearch,

        /// <summary>
        /// The names the New Task Menu and the search options menu (018) open searches by.
        /// </summary>
        Event = eventQuery,
        Pixel = pixelQuery,
        Black = pixelQuery,
        Lpr = lprQuery,
        Thumbnail = thumbnailQuery,
        Pos = posQuery,
        Alarm = alarmQuery,
        Bookmark = bookmarkQuery
    }
}
