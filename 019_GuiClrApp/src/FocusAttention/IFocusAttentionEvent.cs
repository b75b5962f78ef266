using System;

namespace GuiClr.App.FocusAttention
{
    /// <summary>
    /// An event in the focus attention feed; EndTime is null while it is still ongoing.
    /// </summary>
    public interface IFocusAttentionEvent : IDisposable
    {
        IFocusAttentionEventId Id { get; }

        DateTime EventTime { get; }

        DateTime? EndTime { get; set; }

        string Details { get; }

        DeviceGid DeviceId { get; }

        /// <summary>
        /// Settable so the feed can order and escalate events.
        /// </summary>
        uint Priority { get; set; }

        /// <summary>
        /// Filter test deciding whether the event is shown.
        /// </summary>
        bool ShouldShowEvent(IFocusAttentionFilter filter);

        bool IsActive { get; set; }

        /// <remarks>
        /// Not all events are the same (e.g. overwhelming # of LPR matching events might be easier on system by using AnomalyTimelineEvents)
        /// </remarks>
        bool CanBeSpam { get; }

        bool IsInFocusedPanel { get; set; }

        string GetEventName();

        /// <summary>
        /// A separate copy, so changing it does not affect the feed's original.
        /// </summary>
        IFocusAttentionEvent Clone();

        /// <summary>
        /// Moves the event to another device, for example when the card's device changes.
        /// </summary>
        void UpdateDevice(DeviceGid deviceId);
    }
}
