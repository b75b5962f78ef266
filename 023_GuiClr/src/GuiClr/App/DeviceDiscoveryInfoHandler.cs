/*
 * Callback invoked with one discovered device's information.
 */
namespace GuiClr.App {
    public delegate void DeviceDiscoveryInfoHandler(DeviceDiscoveryInfo deviceDiscoveryInfo);
}
