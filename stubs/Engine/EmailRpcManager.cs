// Stand-in for the native client engine's e-mail requests (the engine is a host program that is not
// rebuilt here; see README): the native half of GuiClr.App.EmailRpcManager. The central-station test
// needs the engine, so its handler hears NotSupported at once.
namespace GuiClr.App
{
    public partial class EmailRpcManager
    {
        /// <summary>
        /// The central-station test goes through the native engine; without it the handler hears
        /// NotSupported at once, with no server.
        /// </summary>
        private void SendCentralStationTestMessage_(ClusterGid clusterGid, GuiClr.Iotas.IotaExtended testValues, CentralStationTestMessageResponseHandler resultHandler)
        {
            resultHandler?.Invoke(EagleClr.Error.NotSupported, null);
        }
    }

    /// <summary>
    /// Native-to-managed conversions EmailRpcManager names as Convert.ToManaged.
    /// </summary>
    internal static class NativeConvert
    {
        public static unsafe ServerGid ToManaged(CmnSys.ServerGidInterop* id)
        {
            return new ServerGid(id);
        }
    }
}
