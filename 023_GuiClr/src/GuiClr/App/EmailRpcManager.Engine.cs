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
