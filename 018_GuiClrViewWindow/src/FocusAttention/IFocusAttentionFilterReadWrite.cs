/*
 * Disposable store that reports whether a focus attention filter exists, reads it, and writes one,
 * returning a bool.
 */
using System;
using GuiClr.App.FocusAttention;

namespace GuiClr.ViewWindow.FocusAttention
{
    public interface IFocusAttentionFilterReadWrite : IDisposable
    {
        bool HasFilter { get; }
        IFocusAttentionFilter Read();
        bool Write(IFocusAttentionFilter filter);
    }
}
