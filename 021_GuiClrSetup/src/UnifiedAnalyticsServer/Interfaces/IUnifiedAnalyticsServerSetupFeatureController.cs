/*
 * Services that the feature and entity view models are given by the factory: refreshing loadbars,
 * reading available percentages per resource kind, and writing entity enabled changes to the
 * directory.
 */
using System.Collections.Generic;
using EagleClr;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsServerSetupFeatureController
    {        
        void RefreshLoadbars();
        Dictionary<ResourceType, float> GetAvailableLoadbarPercentages();
        void UpdateDirectoryOnEntityEnabledChange(IEnumerable<IUnifiedAnalyticsEntityViewModel> entityViewModels);
    }
}
