/*
 * Gives loadbar view models read access to the feature view model collection.
 */
using System.Collections.ObjectModel;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsServerSetupLoadbarController
    {        
        ObservableCollection<IUnifiedAnalyticsFeatureViewModel> FeatureViewModels { get; }
    }
}
