/*
 * Connection states numbered 0 to 4. NotConnected is only another name for Disconnected (0).
 */
namespace GuiClr.App
{
    public enum ConnectionState
    {
        Disconnected = 0,
        Initializing = 1,
        Connected = 2,
        LongFailed = 3,
        FactoryDefault = 4,
        // The device connection page's (021) name.
        NotConnected = Disconnected
    }
}
