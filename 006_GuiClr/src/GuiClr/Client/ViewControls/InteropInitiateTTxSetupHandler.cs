using Dev;
using Eagle;

namespace GuiClr.Client.ViewControls
{
    /// <summary>
    /// A callback from native code that occurs after calling InitiateTTxSetup, and there is sufficient information to show the TTx setup window.
    /// </summary>
    /// <param name="error">A status code for if the setup couldn't be initiated.</param>
    /// <param name="deviceId">The device for which the window is being shown</param>
    public unsafe delegate void InteropInitiateTTxSetupHandler( Uuid* textSourceId, int error, DeviceId* deviceId, uint setupResultFlags );
}
