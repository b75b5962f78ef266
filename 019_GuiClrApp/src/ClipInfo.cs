using System.Collections.Generic;
using EagleCs;

namespace GuiClr.App
{
    /// <summary>
    /// One clip to export: its devices, its time range and, when the user gave one, its name.
    /// </summary>
    public class ClipInfo
    {
        public ClipInfo(IList<DeviceGid> devices, TimeRange timeRange, string name = null)
        {
            Devices = devices;
            TimeRange = timeRange;
            Name = name;
        }

        public IList<DeviceGid> Devices { get; }
        public TimeRange TimeRange { get; }
        public string Name { get; }
    }
}
