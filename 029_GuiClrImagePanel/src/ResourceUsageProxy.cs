using System;
using GuiClr.App;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// The model behind a tile's resource usage overlay (ResourceUsageUI) for one device: the image
    /// panel makes it while the RasData overlay is on and disposes of it when the overlay goes off
    /// or the device changes. It holds nothing to release.
    /// </summary>
    public class ResourceUsageProxy : ProxyBase, IDisposable
    {
        public ResourceUsageProxy(DeviceGid device)
        {
            Device = device;
        }

        public DeviceGid Device { get; }

        public void Dispose()
        {
        }
    }
}
