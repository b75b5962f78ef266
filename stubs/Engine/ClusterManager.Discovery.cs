// Stand-in for the native client engine's device discovery behind GuiClr.App.ClusterManager (the
// engine is a host program that is not rebuilt here; see README): the engine kept, per universal
// device id, the devices each server found on its networks and reported the list's and each
// discovery's changes. No server here reports discovered devices, so a device has no discoveries
// and no change is reported.
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    public partial class ClusterManager
    {
        public virtual IEnumerable<DeviceDiscoveryInfo> GetUniversalDeviceDiscoveries(DeviceGid universalDeviceGid)
        {
            return Enumerable.Empty<DeviceDiscoveryInfo>();
        }

        public WeakDelegateMap<DeviceGid, DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>>
            UniversalDeviceDiscoveryChanged { get; } = new WeakDelegateMap<DeviceGid, DeviceDiscoveryInfoListHandler, IEnumerable<DeviceDiscoveryInfo>, IEnumerable<DeviceGid>>();

        public WeakDelegateMap<DeviceGid, DeviceDiscoveryInfoHandler, DeviceDiscoveryInfo>
            DeviceDiscoveryChanged { get; } = new WeakDelegateMap<DeviceGid, DeviceDiscoveryInfoHandler, DeviceDiscoveryInfo>();
    }
}
