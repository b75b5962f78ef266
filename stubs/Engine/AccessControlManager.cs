// Stand-in for the native client engine's access-control requests (the engine is a host program that
// is not rebuilt here; see README): the native half of GuiClr.App.AccessControlManager. No
// access-control system is reachable without it, so each request answers NotSupported through its
// handler, on the caller's thread, and no cluster logs in through an access-control system.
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
        /// False: no cluster logs in through an access-control system here.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsLoginAccessControl(ClusterGid clusterGid)
        {
            return false;
        }
    }
}
