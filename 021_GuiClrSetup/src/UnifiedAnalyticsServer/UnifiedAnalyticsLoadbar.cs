/*
 * Holds the raw loadbar state for one resource type: visibility, the two capacity flags and the
 * available percentage. The loadbar view model reads and writes every value through this object.
 */
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;

namespace GuiClr.Setup.UnifiedAnalyticsServer
{
    /// <summary>
    /// Unified Analytics Loadbar Plain Object class.
    /// </summary>    
    public class UnifiedAnalyticsLoadbar : IUnifiedAnalyticsLoadbar
    {
        public bool IsVisible { get; set; }
        public bool IsOverCapacity { get; set; }
        public bool IsAtCapacity { get; set; }
        public float AvailableLoadPercentage { get; set; }
        public ResourceType LoadbarType { get; set; }
    }
}
