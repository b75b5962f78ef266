/*
 * Observable, disposable tracking context that also exposes the cluster data collection ids.
 */
using System;
using System.Collections.Generic;

namespace GuiClr.App.DataTracking
{
    public interface IDataTrackingContext : IDataTrackingObservable, IDisposable
    {
        IEnumerable<DataCollectionGid> ClusterDataCollectionIds { get; }
    }
}
