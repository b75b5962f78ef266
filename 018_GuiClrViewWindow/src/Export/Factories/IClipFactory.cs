/*
 * Builds export clips for a given export from several kinds of input: a device list with start and
 * end times or a time range, one device with a start time, the current selection in a view window,
 * or a sequence of clip info records, which yields a list.
 */
using EagleCs;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Export;

using System;
using System.Collections.Generic;

namespace GuiClr.ViewWindow.Export.Factories
{
    public interface IClipFactory
    {
        IExportClip Create(IExport export, IList<DeviceGid> devices, DateTime startTime, DateTime endTime);
        IExportClip Create(IExport export, IList<DeviceGid> devices, TimeRange timeRange);
        IExportClip Create(IExport export, DeviceGid device, DateTime startTime);
        IExportClip Create(IExport export, ISelectionManager selectionManager, IViewWindow activeWindow);
        IList<IExportClip> Create(IExport export, IEnumerable<ClipInfo> clipInfoList);
    }
}
