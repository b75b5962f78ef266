namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Options that determine the specific requirements of an export configuration panel
    /// e.g. whether to make available the "time" properties (StartTime, EndTime) etc.
    /// </summary>
    [System.Flags]
    public enum ExportOptions
    {
        /// <summary>
        /// No options will be presented to the user
        /// </summary>
        None = 0,
        /// <summary>
        /// Whether the MultiClip option is allowed or not
        /// </summary>
        MultiClip = 1 << 0,
        /// <summary>
        /// Whether the exported clip file should include a ControlCenter Player or not
        /// </summary>
        ExportControlCenterPlayer = 1 << 1,
        /// <summary>
        /// Whether the export progress can be split over several files or not
        /// </summary>
        SplitFile = 1 << 2,
        /// <summary>
        /// Whether to skip data gaps or not
        /// </summary>
        SkipGaps = 1 << 3,
        /// <summary>
        /// Whether the time properties are relevant or not
        /// </summary>
        Time = 1 << 4,
        /// <summary>
        /// Whether the time range properties are relevant or not
        /// </summary>
        TimeRange = 1 << 5,
        /// <summary>
        /// Whether the image rate property is relevant or not
        /// </summary>
        ImageRate = 1 << 6,
        // 1 << 7 has been deprecated
        /// <summary>
        /// Whether we are fulfilling a true encoder specific request or not
        /// </summary>
        Encoder = 1 << 8,
        /// <summary>
        /// Whether the encode of the data should be configurable in terms of quality or not
        /// </summary>
        Quality = 1 << 9,
        /// <summary>
        /// Whether the export wants to be configured in terms of its resolution or not
        /// </summary>
        Resolution = 1 << 10,
        /// <summary>
        /// Whether to export specific overlays or not
        /// </summary>
        Overlays = 1 << 11,
        /// <summary>
        /// Whether the number of exported images can be capped or not
        /// </summary>
        ImageCountCap = 1 << 12,
        /// <summary>
        /// Whether the PrinterSettings dialog should be available or not
        /// </summary>
        PrinterSettings = 1 << 13,
        /// <summary>
        /// Whether the export is of Notes from a incident or not
        /// </summary>
        ExportNotes = 1 << 14,
        /// <summary>
        /// Whether the export is of images with a specified region from a clip or not
        /// </summary>
        ImageRegion =1<<15,
        /// <summary>
        /// Whether the export is of images with a specified brightness, contrast, saturation, color invert, color map or black&amp;white from a clip or not
        /// </summary>
        ImageProperties =1<<16,
        /// <summary>
        /// Whether the export is of a clip to be burned to disc or not
        /// </summary>
        BurnToDisc=1<<17,
        /// <summary>
        /// Whether the export is of a clip with analytics data overlaid to disc or not
        /// </summary>
        CanExportAnalytics = 1 << 18,
        /// <summary>
        /// Whether the export export's to multiple devices at once
        /// </summary>
        MultiDevice = 1 << 19,
        /// <summary>
        /// Whether the export has a password protect option for the flexnet export or not
        /// </summary>
        PasswordProtect = 1 << 20,
        /// <summary>
        /// Whether the export has a blurred export option for the Digital export
        /// </summary>
        BlurredExport = 1 << 21,
        /// <summary>
        /// Whether one or more of the export options are configured
        /// </summary>
        AnyOptions = ImageRate | Resolution | Encoder | Quality | Overlays | SkipGaps | SplitFile | ExportControlCenterPlayer | ImageCountCap | PrinterSettings | ExportNotes | ImageRegion | ImageProperties
    }
}
