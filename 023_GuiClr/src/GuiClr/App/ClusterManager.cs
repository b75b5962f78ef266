using System.Collections.Generic;

namespace GuiClr.App
{
    /// <summary>
    /// The client's side of the cluster manager (servers added by hand, site view items, peer info).
    /// Its native glue is EagleClr.NativeHandleGuard. Adding a server by address and placing site
    /// view items are the engine stand-in's (stubs/Engine/ClusterManager.cs, .Maps.cs), and so is
    /// keeping the servers so added (SaveLocalPeerInfo, .Peers.cs); of the
    /// other requests, those with a handler answer NotSupported, the others do nothing.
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

        public virtual void SaveSharedPeerInfo(EagleClr.ErrorHandler resultHandler)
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

        /// <summary>
        /// Moves a server into a site (021 cluster management: a server dropped on a site).
        /// </summary>
        public virtual void JoinServer(ServerGid serverGid, ClusterGid clusterGid, EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(EagleClr.Error.NotSupported);
        }

        /// <summary>
        /// Takes a server out of its site into a site of its own (021 cluster management).
        /// </summary>
        public virtual void DetachServer(ServerGid serverGid, EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(EagleClr.Error.NotSupported);
        }

        /// <summary>
        /// Whether the site may take the server; when not, error holds the text to show (021
        /// cluster management checks it before a join). With no cluster to reach, no join can go
        /// ahead.
        /// </summary>
        public virtual bool CheckClusterSize(ClusterInfo cluster, IServerInfo server, out string error)
        {
            error = EagleClr.Error.NotSupported.ToString();
            return false;
        }

        /// <summary>
        /// Makes a site the child of another at the given rank, reaching the parent at the given
        /// addresses when they are known (021 cluster management); options is passed on as given.
        /// </summary>
        public virtual void JoinParentSite(ClusterInfo childCluster, ClusterInfo parentCluster, RankProxy rank,
            List<System.Net.DnsEndPoint> addresses, object options, EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(EagleClr.Error.NotSupported);
        }

        /// <summary>
        /// Ends a site's membership of its parent site (021 cluster management).
        /// </summary>
        public virtual void LeaveParentSite(ClusterGid childClusterGid, ClusterGid parentClusterGid, EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(EagleClr.Error.NotSupported);
        }

        /// <summary>
        /// Has a server check its devices' certificates and hands back the devices that fail (021
        /// security settings' report).
        /// </summary>
        public virtual void ValidateDeviceCertificates(ServerGid serverGid, System.Action<EagleClr.Error, List<DeviceGid>> resultHandler)
        {
            resultHandler?.Invoke(EagleClr.Error.NotSupported, new List<DeviceGid>());
        }
    }
}
