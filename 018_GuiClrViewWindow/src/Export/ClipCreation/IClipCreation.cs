/*
 * Contract for adding clips built from a set of devices over a time range, tied to an origin tab
 * and an active object tracker.
 */
using GuiClr.App;
using System.Collections.Generic;
using EagleCs;

namespace GuiClr.ViewWindow.Export.ClipCreation
{
    public interface IClipCreation
    {
        void AddClip(IEnumerable<DeviceGid> devices, TimeRange timeRange);
        void AttachTab(ITabPanel originTab);
        ActiveObjectTracker ActiveObjectTracker { get; set; }
    }
}
