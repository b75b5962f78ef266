using GuiClr.App;

namespace GuiClr.Setup
{
    /// <summary>
    /// A discovered device dropped on a server row (DeviceConnectionServerProxy): the server and
    /// the device's discovery record, whose connection is asked for.
    /// </summary>
    public delegate void ServerDeviceDiscoveryHandler(IServerInfo server, DeviceDiscoveryInfo discoveryInfo);
}
