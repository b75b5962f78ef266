/*
 * Read-only key of an entity to remove, plus a settable flag named IsLastRemoveFromDirectory.
 */
using GuiClr.App;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsEntityRemove
    {
        string FeatureDirectoryPathName { get; }
        DeviceGid DeviceId { get; }
        int StreamOrdinal { get; }
        ulong Id { get; }
        bool IsLastRemoveFromDirectory { get; set; }
    }
}
