/*
 * Reports discovery changes, with added devices as full info and removed ones only by device id.
 */
using System.Collections.Generic;

namespace GuiClr.App {
    public delegate void DeviceDiscoveryInfoListHandler(IEnumerable<DeviceDiscoveryInfo> addedDeviceDiscovories, IEnumerable<DeviceGid> removedDeviceDiscovories);
}
