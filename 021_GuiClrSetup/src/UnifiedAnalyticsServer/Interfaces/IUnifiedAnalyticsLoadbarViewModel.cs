/*
 * Loadbar view model for one resource kind: read-only flags and type, a settable available
 * percentage with string forms for it and for over-capacity, an observable list of per-feature
 * shares, and an Update method.
 */
using System.Collections.ObjectModel;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsLoadbarViewModel
    {
        bool IsVisible { get; }
        bool IsOverCapacity { get; }
        bool IsAtCapacity { get; }
        float AvailableLoadPercentage { get; set; }
        string AvailableLoadPercentageString { get; }
        string OverCapacityLoadPercentageString { get; }
        ResourceType LoadbarType { get; }
        ObservableCollection<IUnifiedAnalyticsLoadbarFeature> LoadbarFeatures { get; }
        void Update();
    }
}
