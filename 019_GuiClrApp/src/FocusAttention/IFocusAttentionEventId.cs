namespace GuiClr.App.FocusAttention
{
    /// <summary>
    /// The identity of a focus-of-attention event (an alarm, or a device's event number); the
    /// views key their active events by it.
    /// </summary>
    public interface IFocusAttentionEventId
    {
    }
}
