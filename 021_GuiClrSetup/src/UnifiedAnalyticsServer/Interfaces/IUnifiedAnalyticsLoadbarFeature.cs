/*
 * A feature's part of a loadbar; the visual percentage, unlike the actual one, is set from a total
 * load.
 */
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsLoadbarFeature
    {
        string Name { get; }
        float ActualLoadPercentage { get; }
        float VisualLoadPercentage { get; }
        FeatureType FeatureType { get; }
        void SetVisualLoadPercentage(float totalLoad);
    }
}
