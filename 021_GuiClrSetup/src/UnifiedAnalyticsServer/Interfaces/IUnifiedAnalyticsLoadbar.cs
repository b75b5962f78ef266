/*
 * Settable state of one loadbar for a resource kind: visibility, the over- and at-capacity flags,
 * and the available load percentage.
 */
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsLoadbar
    {
        bool IsVisible { get; set; }
        bool IsOverCapacity { get; set; }
        bool IsAtCapacity { get; set; }
        float AvailableLoadPercentage { get; set; }
        ResourceType LoadbarType { get; set; }
    }
}
