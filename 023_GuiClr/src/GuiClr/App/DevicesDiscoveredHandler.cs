/*
 * Reports the discovered devices as one list.
 */
using EagleClr;
using System.Collections.Generic;

namespace GuiClr.App {
    public delegate void DevicesDiscoveredHandler(List<DeviceDiscoveryInfo> devices);
}
