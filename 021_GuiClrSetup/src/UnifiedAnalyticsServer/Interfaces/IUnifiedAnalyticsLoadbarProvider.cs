/*
 * Answers, per resource kind, whether a source has it and its load.
 */
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsLoadbarProvider
    {
        float LoadPerResource(ResourceType resourceType);
        bool HasResource(ResourceType resourceType);
    }
}
