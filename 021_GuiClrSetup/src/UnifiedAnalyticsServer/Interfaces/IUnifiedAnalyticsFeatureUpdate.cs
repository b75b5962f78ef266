/*
 * Carries a feature and its kind of directory change, plus a settable IsLastUpdateFromDirectory
 * flag.
 */
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsFeatureUpdate
    {
        IUnifiedAnalyticsFeature Feature { get; }
        DirectoryUpdateType Type { get; }
        bool IsLastUpdateFromDirectory { get; set; }
    }
}
