/*
 * Pairs a resource kind with a float load; both are settable.
 */
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsFeatureResource
    {
        ResourceType Name { get; set; }
        float Load { get; set; }
    }
}
