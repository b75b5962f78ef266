/*
 * Disposable format option base that reacts to clip and device changes and can save.
 */
using GuiClr.App.Clips;
using System;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public interface IFormatOptions : IDisposable
    {
        void OnClipChanged(IExportClip clip);
        void OnDeviceChanged();
        void Save();
    }
}
