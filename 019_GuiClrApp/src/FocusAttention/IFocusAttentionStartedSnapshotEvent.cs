using System;
using System.Windows;

using EagleClr;

namespace GuiClr.App.FocusAttention
{
    /// <summary>
    /// Snapshot event interface for handling events that require ranges
    /// </summary>
    public interface IFocusAttentionStartedSnapshotEvent : IFocusAttentionSnapshotEvent, IFocusAttentionTimedEvent
    {
        /// <summary>
        /// Start of the range; EndTime on IFocusAttentionEvent closes it.
        /// </summary>
        DateTime StartTime { get; }
    }
}
