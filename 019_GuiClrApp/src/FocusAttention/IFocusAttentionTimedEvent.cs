/*
 * Gives focus-attention events a duration, a settable expiry switch and disposal.
 */
using System;

namespace GuiClr.App.FocusAttention
{
    public interface IFocusAttentionTimedEvent : IFocusAttentionEvent, IDisposable
    {
        TimeSpan Duration { get; }
        bool CanExpire { get; set; }
    }
}
