using System;
using System.Collections.Generic;

using EagleCs;

namespace GuiClr.App
{
  /// <summary>
  /// Visual state of a rectangle: normal, pressed or hover.
  /// </summary>
  public enum RectangleState
  {
    Normal,
    Pressed,
    Hover,
  }

  /// <summary>
  /// The values are lower case, so any text produced from them is lower case too.
  /// </summary>
  public enum TrackingType
  {
    general,
    live,
    playback,
    // The names 034's search tasks mark a device active under.
    Device = general,
    DeviceReport = general,
    // The teach page (021) marks its camera active under this name.
    DeviceAnalytics = general,
    // The older export task's (018 ExportTask) selected devices: no counterpart here.
    Selection = 5
  }

  // This sort order is significant, and is from highest precendence (first) to lowest precedence (last)
  [Flags]
  public enum SavedViewContentType
  {
    /// <summary>
    /// The value is 0, so a flag test on it always fails. Compare it directly instead.
    /// </summary>
    LayoutAndChildren = 0,
    /// <summary>
    /// No value is defined for 0x1.
    /// </summary>
    Name = 0x2,
    LogicalId = 0x4,
    Creator = 0x8,
    /// <summary>
    /// Covers every bit in the low byte, including bits not yet named.
    /// </summary>
    All = 0xFF,
  }

  /// <summary>
  /// A span the timeline shows hilighted: a device's time range, a bookmark or a teach marker.
  /// </summary>
  public interface ITimelineHilight
  {
  }

  /// <summary>
  /// Reports a time range, or null when there is none.
  /// </summary>
  public delegate void NullableTimeRangeHandler(TimeRange? range);

  /// <summary>
  /// Reports a marker together with a bool value.
  /// </summary>
  public delegate void MarkerBoolHandler(BaseMarker marker, bool bValue);

  /// <summary>
  /// A marker that spans a start time and an end time.
  /// </summary>
  public interface ITimeRangeMarker
  {
    DateTime StartTime { get; set; }
    DateTime EndTime { get; set; }
  }

  /// <summary>
  /// Timeline model. Range is the full extent of the data, and View is the portion that is shown.
  /// In the calls that take bZoom, it controls whether the view is changed to fit the range.
  /// </summary>
  public interface ITimeline
  {
    TimeRange Range { get; }
    TimeRange View { get; set; }
    // 034's searches call it with the range alone: no zoom.
    void SetView(TimeRange range, bool bZoom = false);

    TimeRange? Selection { get; set; }
    // 018's export view gives the range alone: zoomed, as the Selection setter sets it.
    void SetSelection(TimeRange? range, bool bZoom = true);
    TimeRange? DefaultSelection { get; }
    event NullableTimeRangeHandler SelectionChanged;
    event NullableTimeRangeHandler ViewChanged;

    /// <summary>
    /// Zooms by a percentage.
    /// </summary>
    void Zoom(float pct);
    /// <summary>
    /// Pans by a percentage of the view.
    /// </summary>
    void Pan(float pct);
    /// <summary>
    /// Pans to the start of the bounds when bStart is true, and to the end otherwise.
    /// </summary>
    void PanToBounds(bool bStart);
    void AddBookmark(TimeRange timeRange, IEnumerable<DeviceGid> devices);
    void EditBookmark(BookmarkGid id);

    void SetHilight(ITimelineHilight hilight, bool bZoom = false);
    void SetMarkers(IEnumerable<BaseMarker> markers);

    bool IsScrubbing { get; }
    bool IsSelectionChanging { get; }

    bool ShowBookmarks { get; set; }
    bool ShowMarkers { get; set; }
    bool ShowMotionBars { get; set; }
    bool ShowUnusualBars { get; set; }
    bool ShowArchiveData { get; set; }
    bool ShowFailoverData { get; set; }
    bool SortByMarkers { get; set; }
    
    /// <summary>
    /// Whether Filter may be used.
    /// </summary>
    bool AllowTimelineFilters { get; set; }
    ITimelineFilterParams Filter { get; set; }
  }

  /// <summary>
  /// A timeline filter whose parameters take effect only when ApplyFilter is called.
  /// </summary>
  public interface ITimelineFilter : ITimelineFilterParams, IDisposable
  {
    void ApplyFilter();
  }

  /// <summary>
  /// Filter for unusual activity. It selects UAD or UMD and one anomaly from the ones available.
  /// </summary>
  public interface IUnusualTimelineFilter: IUnusualTimelineFilterParams, ITimelineFilterParams, ITimelineFilter
  {
    bool IsUadSelected { get; set; }
    bool IsUmdSelected { get; set; }
    string SelectedAnomaly { get; set; }
    IEnumerable<string> AvailableAnomalies { get; }
  }

  /// <summary>
  /// View model of the timeline filter modes for the active timeline.
  /// </summary>
  public interface ITimelineFiltersViewModel : IDisposable
  {
    List<ITimelineFilter> TimelineModes { get; }
    bool AreFiltersAllowed { get; }
    ITimelineFilter SelectedTimelineMode { get; set; }
    IWindowTimeline ActiveTimeline { get; }
    bool IsUadSelected { get; set; }
    bool IsUmdSelected { get; set; }
    bool IsTabActive { get; set; }
  }

  /// <summary>
  /// Raised with the new panel name.
  /// </summary>
  public delegate void PanelNameChangedHandler(string name);
}
