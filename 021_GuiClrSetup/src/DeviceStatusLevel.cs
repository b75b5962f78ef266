/*
 * Levels a device status can take, covering connection security, warning and error.
 */
namespace GuiClr.Setup
{
    public enum DeviceStatusLevel
    {
        None,
        SecureConnection,
        InsecureConnection,
        Warning,
        Error,
    }
}
