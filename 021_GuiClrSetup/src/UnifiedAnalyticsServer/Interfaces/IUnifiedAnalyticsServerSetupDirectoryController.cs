/*
 * Accepts directory results: batches of feature updates, single entity removals, data source state
 * changes, and commit completion reported with an id and a result.
 */
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsServerSetupDirectoryController
    {
        void AddFeatureInfo(IEnumerable<IUnifiedAnalyticsFeatureUpdate> featureUpdate);
        void RemoveFeatureEntityInfo(IUnifiedAnalyticsEntityRemove removeItem);
        void SetSetupDataSourceState(SetupDataSourceState state);
        void RaiseCommitDone(string id, Result result);
    }
}
