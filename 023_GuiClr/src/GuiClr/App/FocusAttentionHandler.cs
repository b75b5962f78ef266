/*
 * Callback invoked with one focus-of-attention event's information.
 */
using EagleClr;


namespace GuiClr.App
{
    public delegate void FocusAttentionHandler(IFocusAttentionEventInfo focusAttentionEventInfo);
}
