using System;

namespace GuiClr.App.FocusAttention
{
    /// <summary>
    /// A tracked-object event (ObjectEvent): the image panels zoom on the object by its id, and the
    /// live feed keeps different objects of one camera on separate cards.
    /// </summary>
    public interface IFocusAttentionObjectEvent : IFocusAttentionEvent
    {
        DateTime StartTime { get; }
        uint ObjectId { get; }
    }
}
