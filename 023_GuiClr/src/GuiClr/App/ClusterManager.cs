using System.Collections.Generic;

namespace GuiClr.App
{
    /// <summary>
    /// The client's side of the cluster manager (servers added by hand, site view items, peer info).
    /// Its native glue is EagleClr.NativeHandleGuard. Without the native engine there is no cluster
    /// to reach: requests with a handler answer NotSupported, the others do nothing.
    /// GuiManagerBase.ClusterManager returns null until the engine stand-in provides one.
    /// </summary>
    public class ClusterManager
    {
        /// <summary>
        /// Raised while a join, merge or leave request is being handled (true) and when it ends.
        /// </summary>
        public event BoolClusterRequestActionHandler HandlingClusterRequest;

        protected void RaiseHandlingClusterRequest_(ClusterRequestAction action, bool bIsProcessing)
        {
            HandlingClusterRequest?.Invoke(action, bIsProcessing);
        }

        /// <summary>
        /// Broadcasting to all node services lets other clusters ping this one over broadcast.
        /// </summary>
        public virtual void SetNodeServiceBroadcastMode(bool bEnabled)
        {
        }

        /// <summary>
        /// Runs the macro with this logical id on the logged-in sites.
        /// </summary>
        public virtual void TriggerMacro(uint logicalId)
        {
        }

        public virtual void SaveLocalPeerInfo()
        {
        }

        public virtual void SaveSharedPeerInfo(EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(EagleClr.Error.NotSupported);
        }

        public virtual void RemoveSiteViewItem(ClusterGid clusterGid, IEnumerable<Gid> items)
        {
        }
    }
}
