// Stand-in for the native client engine's access-control requests (the engine is a host program that
// is not rebuilt here; see README): the native half of GuiClr.App.AccessControlManager. No
// access-control system is reachable without it, so each request answers NotSupported through its
// handler, on the caller's thread. A cluster is logged in through an access-control system when
// its login brought in a connected access-control root.
namespace GuiClr.App
{
    public partial class AccessControlManager
    {
        public virtual void GrantDoorAccess(AccessControlGid doorGid, global::EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported);
        }

        public virtual void GetGroups(AccessControlGid rootGid, global::EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported);
        }

        public virtual void UpdateConnectionInfo(ClusterGid clusterGid, IAccessControlConnectionInfo connectionInfo, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bEnabled, ConnectionInfoUpdateRspFn rspCb)
        {
            rspCb?.Invoke(global::EagleClr.Error.NotSupported, null, null);
        }

        public virtual void SubscribeDoorEvents(AccessControlGid doorGid, global::EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported);
        }

        public virtual void UnsubscribeDoorEvents(AccessControlGid doorGid, global::EagleClr.ErrorHandler resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported);
        }

        public virtual void GetIdentityPhoto(AccessControlGid identityGid, uint width, uint height, GetIdentityPhotoRspFn resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported, null);
        }

        public virtual void QueryIdentities(ClusterGid clusterGid, string queryString, uint pageNumber, uint pageSize, IdentitiesHandlerRspFn resultHandler)
        {
            resultHandler?.Invoke(global::EagleClr.Error.NotSupported, null);
        }

        /// <summary>
        /// Whether the cluster is logged in to an access-control system: whether its login brought
        /// in a connected access-control root (the site file's door controllers, ClusterManager.Doors.cs).
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsLoginAccessControl(ClusterGid clusterGid)
        {
            return global::System.Linq.Enumerable.Any(GuiManagerBase.Instance.SystemCatalog.GetAccessControlRootStatuses(clusterGid), r => r.IsConnected);
        }
    }
}
