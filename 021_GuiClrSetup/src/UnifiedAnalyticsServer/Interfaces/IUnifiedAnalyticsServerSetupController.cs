/*
 * Top-level disposable setup data source for a server; it holds the feature and loadbar view model
 * collections and is opened with a server id and an error callback.
 */
using System;
using System.Collections.ObjectModel;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsServerSetupController : ISetupDataSource, IDisposable
    {
        ObservableCollection<IUnifiedAnalyticsFeatureViewModel> FeatureViewModels { get; set; }
        ObservableCollection<IUnifiedAnalyticsLoadbarViewModel> LoadbarViewModels { get; }
        void Open(ServerGid serverId, Action<object, Error> errorCallback);
    }
}
