// Stand-in for the native half of 006 GuiClr.Client.SetupWindows.SetupPage (the native client engine
// is a host program that is not rebuilt here; see README). The engine kept the device the page was
// opened for and its server; this stand-in is given neither, so the page reports no selected
// device or server.
namespace NativeHandles
{
    public class NativeSetupPageImpl : System.IDisposable
    {
        public unsafe CmnSys.DeviceAddress* GetSelectedDevice()
        {
            return null;
        }

        public unsafe Eagle.Uuid* GetSelectedServer()
        {
            return null;
        }

        public void Dispose()
        {
        }
    }
}
