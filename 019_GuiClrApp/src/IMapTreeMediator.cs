/*
 * A disposable map-action source that starts and finishes cluster editing and announces entering
 * or leaving creation mode.
 */
using System;

namespace GuiClr.App
{
  public interface IMapTreeMediator : IDisposable, IMapActionsObservable
  {
    void EditCluster(ClusterGid clusterId);

    void FinishEditing();

    void NotifyEnterCreationMode(ClusterGid clusterGid);

    void NotifyExitCreationMode();
  }
}
