/*
 * Declares a disposable manager that sends raw image bytes to a cluster and reports an error plus
 * per-appearance errors to a callback.
 */
namespace GuiClr.App
{
    public delegate void GenerateAppearanceInfoResultHandler(EagleClr.Error error, System.Collections.Generic.List<GuiClr.Directory.ProtoBufAppearanceInfoError> appearanceInfoErrors);

    public interface IExternalAnalyticsManager : System.IDisposable
    {
        void GenerateAppearanceInfo(byte[] rawImageData, ClusterGid clusterGid, GenerateAppearanceInfoResultHandler callback);
    }
}
