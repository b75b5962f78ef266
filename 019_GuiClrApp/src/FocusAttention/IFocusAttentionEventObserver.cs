/*
 * Observer of focus attention events that also takes child cards, shows live events and highlights
 * a device.
 */
using System;

namespace GuiClr.App.FocusAttention
{
    public interface IFocusAttentionEventObserver : IObserver<IFocusAttentionEvent>
    {
        void AttachChild(IFocusAttentionCard child);

        void ShowLiveEvent(IFocusAttentionEvent focusAttentionEvent);
        
        void HighlightItem(DeviceGid deviceGid, bool isSelected);
    }
}
