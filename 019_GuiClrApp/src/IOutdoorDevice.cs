
using GuiClr.App.Maps;

namespace GuiClr.App
{
  /// <summary>
  /// Represents a user added device in VAS.
  /// </summary>
  public interface IOutdoorDevice
  {
    /// <summary>
    /// Gets the GID of the device.
    /// </summary>
    DeviceGid DeviceGid { get; }
  }
}
