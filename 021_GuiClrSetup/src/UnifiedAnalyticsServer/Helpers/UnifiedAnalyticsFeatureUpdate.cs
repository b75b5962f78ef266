/*
 * Pairs a feature with the kind of directory update applied to it; both are fixed at construction,
 * while IsLastUpdateFromDirectory can be set afterwards to flag the final update from the
 * directory.
 */
using GuiClr.App;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Helpers
{
    public class UnifiedAnalyticsFeatureUpdate : IUnifiedAnalyticsFeatureUpdate
    {
        public UnifiedAnalyticsFeatureUpdate(IUnifiedAnalyticsFeature feature, DirectoryUpdateType type)
        {
            this.Feature = feature;
            this.Type = type;
        }

        public IUnifiedAnalyticsFeature Feature
        {
            get;
        }

        public DirectoryUpdateType Type
        {
            get;
        }

        public bool IsLastUpdateFromDirectory { get; set; }
    }
}
