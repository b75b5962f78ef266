/*
 * Reports an error together with the list of device ids that a cluster request returned.
 */
using EagleClr;
using System.Collections.Generic;

namespace GuiClr.App
{
    public delegate void ClusterMgmtDeviceGidsRequestHandler(Error error, List<DeviceGid> devices);
}
