/*
 * Represents a licence-plate watch-list match as a snapshot event. The matched rectangle is
 * wrapped in a rectilinear ROI geometry, and EndTime is computed from the start time plus
 * Duration. Clone rebuilds the event from the ROI's bounding rectangle.
 */
using System.Windows;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
    public class LprMatchEvent : SnapshotEvent, App.FocusAttention.IFocusAttentionLprMatchEvent
    {
        public LprMatchEvent(App.FocusAttention.IFocusAttentionEventId id, System.DateTime startTime, string watchListName, string referencePlateString, Rect roi, App.DeviceGid device, string details, uint priority)
            : base(id, startTime, new App.RectilinearRoiGeometry(roi), device, details, priority)
        {
            ReferencePlateString = referencePlateString;
            WatchListName = watchListName;

            // The end is fixed at construction; with a Duration of 30 seconds, a start of T gives
            // an end of T plus 30 seconds.
            EndTime = startTime + Duration;
        }

        public override bool CanBeSpam { get { return false; } }
        /// <summary>
        /// Defaults to true and, unlike the other flags here, can be changed after construction.
        /// </summary>
        public override bool CanExpire { get; set; } = true;

        public string ReferencePlateString { get; set; }
        public string WatchListName { get; set; }

        public override App.FocusAttention.IFocusAttentionEvent Clone()
        {
            return new LprMatchEvent(Id, EventTime, WatchListName, ReferencePlateString, Roi.BoundingRectangle, DeviceId, Details, Priority);
        }

        public override string GetEventName()
        {
            return (string)EagleClr.Localization.GetString("EventDeviceLprMatchName");
        }

        public override bool ShouldShowEvent(App.FocusAttention.IFocusAttentionFilter filter)
        {
            if (filter == null)
            {
                return false;
            }

            // Needs filter support, the user's LPR switch and a device outside the exclusion list.
            return filter.CanShowLprMatches && filter.ShowLprMatches && !filter.GidsToExclude.Contains(DeviceId);
        }
    }
}
