using System;

namespace GuiClr.App.FocusAttention
{
    /// <summary>
    /// A facet snapshot of a tracked object (FacetEvent): the snapshot's time is EventTime, the
    /// track's start StartTime.
    /// </summary>
    public interface IFocusAttentionFacetEvent : IFocusAttentionSnapshotEvent
    {
        DateTime StartTime { get; }
        uint ObjectId { get; }
    }
}
