using System.Collections.Generic;

namespace GuiClr.App
{
    /// <summary>
    /// The client's side of the cluster manager (servers added by hand, site view items, peer info).
    /// Its native glue is EagleClr.NativeHandleGuard. Adding a server by address is the engine
    /// stand-in's (stubs/Engine/ClusterManager.cs); of the other requests, those with a handler
    /// answer NotSupported, the others do nothing.
    /// </summary>
    public partial class ClusterManager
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

        /// <summary>
        /// Places new items (saved views, maps, web links) in the cluster's site view (018
        /// GuiManager and ViewPanelSynchronizer, 005 map editor).
        /// </summary>
        public virtual void AddSiteViewItem(ClusterGid clusterGid, IEnumerable<AddSiteViewItem_t> items, EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(EagleClr.Error.NotSupported);
        }

        /// <summary>
        /// The server a user typed in (018 FindServerForm): the same request, without its peers.
        /// </summary>
        public virtual void AddManualServer(System.Net.DnsEndPoint endPoint, EagleClr.ErrorHandler resultHandler)
        {
            AddServer(endPoint, false, resultHandler);
        }

        /// <summary>
        /// Forgets a cluster that was added by hand (018 SiteNetworkingSetupPanel).
        /// </summary>
        public virtual void ForgetManualCluster(ClusterGid clusterGid, EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(EagleClr.Error.NotSupported);
        }
    }
}
