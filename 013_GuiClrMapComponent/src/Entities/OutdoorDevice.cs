using GuiClr.App;

namespace GuiClr.MapComponent.Entities
{
    /// <summary>
    /// Model object for an outdoor device.
    /// </summary>
    public class OutdoorDevice : IOutdoorDevice
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OutdoorDevice(DeviceGid device)
        {
            // Stores the given id as is; null is not rejected.
            DeviceGid = device;
        }

        /// <summary>
        /// DeviceId of the device.
        /// </summary>
        public DeviceGid DeviceGid { get; }
    }
}
